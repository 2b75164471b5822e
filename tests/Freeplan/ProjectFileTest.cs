/*
 * Checks that a project saved the way File > Save writes it, then run through the batch entry
 * point, gives back the results computed in memory. Segments come from the CalculationsTest
 * builders. Save writes them through an mdiMain with results writing turned off, and RunBatch
 * hands the file, or a list of files, to Batch.Processing. XPath queries then read the file the
 * batch rewrote. The static results flag and the fixed temp file names are shared between runs, so
 * the tests here rely on not running alongside others in their collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Freeplan;
using Xunit;

namespace Tests.Freeplan
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so the static flag set in
    /// Save and the fixed file names are not used by two of them at once.
    /// </summary>
    [Collection("Freeplan")]
    public class ProjectFileTest
    {
        /// <summary>
        /// The file names are fixed, so each run overwrites the file the previous run left.
        /// </summary>
        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "freeplan-tests");
            // CreateDirectory does nothing when the folder already exists, so every call can make
            // it.
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        // Saves the project as File > Save does, inputs only.
        static void Save(string path, ProjectData proj, FreewayData fwy, List<SegmentData> segs)
        {
            List<TollPlazaData> plazas = new List<TollPlazaData>();
            ServiceVolumes volumes = new ServiceVolumes();
            mdiMain main = new mdiMain(ref proj, ref fwy, ref segs, ref plazas, ref volumes);
            // The flag is static and set before SaveProject, so only inputs reach the file;
            // nothing here sets it back.
            mdiMain.WriteResultsToXMLfile = false;
            main.SaveProject(path);
            // The window was never shown; disposing it releases it once the file is written.
            main.Dispose();
        }

        // Runs the batch entry point with the objects AppLauncher.Main hands it.
        static void RunBatch(params string[] args)
        {
            FreewayData fwy = new FreewayData();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(CalculationsTest.NewSegment(SegmentType.Basic, fwy));
            Batch.Processing(args, new ProjectData(), fwy, segs, new List<TollPlazaData>(), new ServiceVolumes());
            // Under Mono the quit that the batch's Application.Exit posts would end this thread's
            // next message box at once; it is taken here.
            System.Windows.Forms.Application.DoEvents();
        }

        static XmlNodeList SavedSegments(XmlDocument doc)
        {
            // Only time period 1's segments are read, in the order the file lists them.
            return doc.SelectNodes("/TMML/FREEWAY/TIMEPERIODS/TimePeriod[@id='1']/SEGMENTS/SEGMENT");
        }

        // Basic, on-ramp, off-ramp with the signal at the ramp end, weaving, traditional toll
        // plaza, each as its Edit dialog leaves it.
        static List<SegmentData> FiveSegments(FreewayData fwy)
        {
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(CalculationsTest.NewSegment(SegmentType.Basic, fwy));
            segs.Add(CalculationsTest.NewSegment(SegmentType.OnRamp, fwy));
            // Ramp segments get 1500 ft here, with their ramp demands set as the Edit dialog would
            // leave them.
            segs[1].Length = 1500;
            segs[1].OnRamp[0].DemandVeh = 300;
            segs.Add(CalculationsTest.NewSegment(SegmentType.OffRamp, fwy));
            segs[2].Length = 1500;
            segs[2].OffRamp[0].DemandVeh = 400;
            segs[2].OffRamp[0].SignalCycle = 90;
            segs[2].OffRamp[0].SignalgC = 0.5;
            segs.Add(CalculationsTest.NewWeave(fwy, 300, 300));
            segs[3].WeaveInputs.RampToRampProp = 0.1;
            segs.Add(CalculationsTest.NewPlaza(fwy));
            fwy.TotalSegs = 5;
            // The facility length is in miles: 14280 ft / 5280 ≈ 2.7045.
            fwy.Length = 14280 / 5280d;
            fwy.DDHV = 2000;
            return segs;
        }

        // de-DE writes a decimal comma.
        [Theory]
        [InlineData("")]
        [InlineData("de-DE")]
        public void SavedAndReopenedProjectGivesTheSameResults(string culture)
        {
            // The expected strings are formatted inside the same culture, so under de-DE both the
            // file and the expected strings carry a comma.
            Culture.Run(culture, SaveReopenAndCompare);
        }

        static void SaveReopenAndCompare()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = new FreewayData();
            List<SegmentData> segs = FiveSegments(fwy);
            string path = TempFile("roundtrip.xfp");
            Save(path, proj, fwy, segs);

            // In the order the Results screen computes them.
            ServiceVolumes volumes = new ServiceVolumes();
            // These compute the expected values in memory on the very objects that were saved, so
            // the batch's rewritten file must match them.
            ServiceVolumes.ServiceVolumeCalcs(proj, fwy, segs, new List<TollPlazaData>(), ref volumes);
            Calculations.CalcResults(2, fwy.DDHV, ref proj, ref fwy, ref segs);
            // The batch run reopens the file, computes it and writes the results into it.
            RunBatch(path, "/R");

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList saved = SavedSegments(doc);
            Assert.Equal(5, saved.Count);
            for (int i = 0; i < 5; i++)
            {
                // The values are compared at one decimal, the precision the file holds.
                Assert.Equal(segs[i].Results.DensityPC.ToString("0.0"), saved[i]["Density"].InnerText);
                Assert.Equal(segs[i].Results.AvgSpeed.ToString("0.0"), saved[i]["AvgTravelSpeed"].InnerText);
                Assert.Equal(segs[i].Results.LOSdensity, saved[i]["LOS"].InnerText);
            }
            XmlNode moe = doc.SelectSingleNode("/TMML/FREEWAY/FREEWAYINFO/MOEGROUP");
            // Besides each segment, the freeway-wide density and LOS must match too.
            Assert.Equal(fwy.Density.ToString("0.0"), moe["Density"].InnerText);
            Assert.Equal(fwy.LOS, moe["FwyLOS"].InnerText);
        }

        [Fact]
        public void ResultRunWritesTheServiceVolumeTables()
        {
            // One default segment: large urbanized, 3 lanes, FFS 70, PHF 1, location factor 0.98,
            // 4 % trucks (level, 1 / 1.02), K 0.09, D 0.547.
            string path = TempFile("servicevolumes.xfp");
            FreewayData fwy = new FreewayData();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(CalculationsTest.NewSegment(SegmentType.Basic, fwy));
            Save(path, new ProjectData(), fwy, segs);

            RunBatch(path, "/R");

            // Two lanes a direction, LOS A (density 10): from 1000 veh/h, density
            // round(V / 0.98) * 1.02 / 2 / 70: 1000 -> 7.43 (steps of 100), 1100 -> 8.17 (then
            // 50), ..., 1300 -> 9.67, 1350 -> 10.04 > 10: V = 1350 - 50 + 25 = 1325;
            // peak direction (1325 / 10 + 0.5 -> 132) * 10 = 1320, both directions
            // 1325 / 0.547 = 2422 -> 2430, AADT 1325 / (0.547 * 0.09) = 26914 -> 27000.
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // Lanes counts both directions, so '4' is the two-lanes-a-direction table worked
            // above, and LOS '1' is LOS A.
            XmlNode cell = doc.SelectSingleNode("/TMML/FREEWAY/LOSTABLES/CROSSSECTION[@Lanes='4']/SERVICEVOL[@LOS='1']");
            Assert.Equal("1320", cell["PeakDirection"].InnerText);
            Assert.Equal("2430", cell["BothDirections"].InnerText);
            Assert.Equal("27000", cell["AADT"].InnerText);
            // The tables cover five cross sections in all.
            Assert.Equal(5, doc.SelectNodes("/TMML/FREEWAY/LOSTABLES/CROSSSECTION").Count);
        }

        [Fact]
        public void ListRunComputesEveryProject()
        {
            string first = TempFile("list1.xfp");
            string second = TempFile("list2.xfp");
            FreewayData fwy = new FreewayData();
            Save(first, new ProjectData(), fwy, CalculationsTest.SmallFacility(fwy));
            // Each project needs its own FreewayData, because FiveSegments sets TotalSegs, Length
            // and DDHV on the one it is given.
            fwy = new FreewayData();
            Save(second, new ProjectData(), fwy, FiveSegments(fwy));
            string list = TempFile("list.txt");
            // The list starts with the FREEPLAN_Batch line and then gives one project path per
            // line; RunBatch gets the list's path instead of a project's.
            File.WriteAllLines(list, new[] { "FREEPLAN_Batch", first, second });

            RunBatch(list);

            // The first project's DDHV is the area default (int)(60000 * 0.09 * 0.547) = 2953.
            XmlDocument doc = new XmlDocument();
            doc.Load(first);
            // SmallFacility builds three segments, and all three must come back with results.
            Assert.Equal(3, SavedSegments(doc).Count);
            Assert.NotNull(doc.SelectSingleNode("/TMML/FREEWAY/FREEWAYINFO/MOEGROUP/FwyLOS"));
            Assert.NotNull(doc.SelectSingleNode("/TMML/FREEWAY/LOSTABLES"));
            doc.Load(second);
            Assert.Equal(5, SavedSegments(doc).Count);
            Assert.NotNull(doc.SelectSingleNode("/TMML/FREEWAY/FREEWAYINFO/MOEGROUP/FwyLOS"));
            // The fifth segment, built by NewPlaza, is saved with the type text Toll Plaza.
            Assert.Equal("Toll Plaza", SavedSegments(doc)[4]["SegmentType"].InnerText);
        }
    }
}
