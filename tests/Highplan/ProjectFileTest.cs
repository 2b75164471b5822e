using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Xsl;
using Highplan;
using Xunit;

namespace Tests.Highplan
{
    /// <summary>
    /// New data sets, project files and the print view. The program's data counts and flags are
    /// static, so these tests run one after another in one class.
    /// </summary>
    public class ProjectFileTest
    {
        static ProjectFileTest()
        {
            // The exhibit tables are loaded by the calculation tests' class constructor.
            RuntimeHelpers.RunClassConstructor(typeof(CalculationsTest).TypeHandle);
        }

        HighwayData highway;
        SegmentData seg;
        List<SegmentData> segs;
        List<IntersectionData> ints;

        /// <summary>
        /// A new project of the given type, as File > New and the first data screen build it.
        /// </summary>
        ProjectData NewProject(AnalysisType type)
        {
            ProjectData project = new ProjectData { AnalType = type };
            DataSetInitializer.CreateHighwayData(project, ref highway, ref seg, ref segs, ref ints);
            return project;
        }

        [Fact]
        public void NewProjectForEachAnalysisType()
        {
            // Transitioning area: AADT 10000, K 0.09, D 0.57 give 10000 × 0.09 × 0.57 = 513 peak and
            // 10000 × 0.09 × 0.43 = 387 off-peak.
            NewProject(AnalysisType.TwoLaneSegment);
            Assert.Equal(1, HighwayData.TotalSegs);
            Assert.Equal(2, seg.NumLanesTot);
            Assert.Equal(513, seg.PkHrVol, 6);
            Assert.Equal(387, seg.OffPkHrVol, 6);
            Assert.Equal(1700, highway.BaseCapacity);

            NewProject(AnalysisType.MultilaneSegment);
            Assert.Equal(4, seg.NumLanesTot);
            Assert.Equal(0.88, highway.LocAdjFactor);

            // Two segments of 15840 ft (3 mi) joined by one 90 s signal; Ints holds both ends.
            ProjectData project = NewProject(AnalysisType.TwoLaneFacility);
            Assert.Equal(2, HighwayData.TotalSegs);
            Assert.Equal(1, HighwayData.TotalInts);
            Assert.Equal(3, ints.Count);
            Assert.Equal(90, ints[1].CycleLen);
            Assert.Equal(0, ints[2].CycleLen);
            CalcsCommon.CalcResults(project, highway, seg, segs, ints);
            Assert.Equal(6, highway.Length, 6);
            Assert.NotNull(ints[1].Results.LOS);
            Assert.NotNull(highway.Results.LOS);
        }

        /// <summary>
        /// A facility of three segments and two signals with changed entries, saved and opened again
        /// as the main window does, gives back the same data and, recalculated, the same results.
        /// </summary>
        [Theory]
        [InlineData(AnalysisType.TwoLaneSegment, "")]
        [InlineData(AnalysisType.MultilaneSegment, "")]
        [InlineData(AnalysisType.TwoLaneFacility, "")]
        // de-DE writes a decimal comma.
        [InlineData(AnalysisType.TwoLaneSegment, "de-DE")]
        [InlineData(AnalysisType.TwoLaneFacility, "de-DE")]
        public void SaveThenOpenGivesBackTheSameDataAndResults(AnalysisType type, string culture)
        {
            Culture.Run(culture, () => SaveThenOpen(type));
        }

        void SaveThenOpen(AnalysisType type)
        {
            ProjectData project = NewProject(type);
            project.HwyName = "SR 20";
            project.Class = 2;
            project.PassLaneConstraint = false;
            seg.LtImpact = true;
            // Only a two-lane segment has a passing lane.
            seg.IsPassingLane = type == AnalysisType.TwoLaneSegment;
            seg.PassLaneLength = 1.5;
            if (type == AnalysisType.TwoLaneFacility)
            {
                DataSetInitializer.AddFacilitySegment(project.Area, highway, segs, ints);
                segs[1].LtImpact = true;
                segs[2].AADT = 9000;
                ints[2].CrossRdName = "Main St";
                ints[2].CycleLen = 120;
                ints[2].IsLTbay = true;
            }
            CalcsCommon.CalcResults(project, highway, seg, segs, ints);
            string file = Path.Combine(Path.GetTempPath(), "highplan-roundtrip.xhp");
            new HighplanXmlFile().WriteProjectFile(file, false, project, highway, seg, segs, ints, new ServiceVolumes());

            ProjectData project2 = new ProjectData();
            HighwayData highway2 = new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault,
                ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]);
            SegmentData seg2 = new SegmentData();
            List<SegmentData> segs2 = new List<SegmentData>();
            List<IntersectionData> ints2 = new List<IntersectionData>();
            new HighplanXmlFile().ReadProjectFile(file, ref project2, ref highway2, seg2, segs2, ints2);
            File.Delete(file);

            AssertSame(project, project2, "HwyName", "Dir", "Area", "Class", "AnalType", "Period", "PassLaneConstraint");
            AssertSame(highway, highway2, "Kfactor", "Dfactor", "PHF", "PctHeavyVeh", "LocAdjFactor", "BaseCapacity");
            // A facility keeps its segment data in the lists alone.
            if (type != AnalysisType.TwoLaneFacility)
                AssertSame(seg, seg2, "NumLanesTot", "NumLanesDir", "Terrain", "FFSpeed", "Length", "LtImpact", "AADT", "PctNoPassZone", "IsPassingLane");
            Assert.Equal(segs.Count, segs2.Count);
            Assert.Equal(ints.Count, ints2.Count);
            for (int i = 0; i < segs.Count; i++)
                AssertSame(segs[i], segs2[i], "Length", "AADT", "FFSpeed", "Terrain", "LtImpact", "IsPassingLane", "PctNoPassZone");
            for (int i = 1; i < segs.Count; i++)
                AssertSame(ints[i], ints2[i], "CrossRdName", "CycleLen", "gCthru", "ArvType", "PctLT", "PctRT", "IsLTbay");

            CalcsCommon.CalcResults(project2, highway2, seg2, segs2, ints2);
            AssertSame(seg.Results, seg2.Results, "LOS", "vcRatio", "AvgSpeed", "PTSF", "Density");
            AssertSame(highway.Results, highway2.Results, "LOS", "AvgSpeed", "PctDelay");
            for (int i = 1; i < segs.Count; i++)
                AssertSame(ints[i].Results, ints2[i].Results, "LOS", "CtrlDelay");
        }

        static void AssertSame(object expected, object actual, params string[] properties)
        {
            foreach (string name in properties)
            {
                object e = expected.GetType().GetProperty(name).GetValue(expected);
                object a = actual.GetType().GetProperty(name).GetValue(actual);
                // Volumes are written without their last binary digits, so results agree to 6 places.
                if (e is double)
                    Assert.Equal((double)e, (double)a, 6);
                else
                    Assert.Equal(e, a);
            }
        }

        /// <summary>
        /// The print-preview file names its stylesheet; that stylesheet turns it into tables.
        /// </summary>
        [Fact]
        public void PrintPreviewFileTransformsWithItsStylesheet()
        {
            ProjectData project = NewProject(AnalysisType.TwoLaneFacility);
            ints[1].CrossRdName = "Main St";
            CalcsCommon.CalcResults(project, highway, seg, segs, ints);
            string file = Path.Combine(Path.GetTempPath(), "highplan-preview.xml");
            mdiMain.WriteResultsToXMLfile = true;
            try
            {
                new HighplanXmlFile().WriteProjectFile(file, true, project, highway, seg, segs, ints, new ServiceVolumes());
            }
            finally
            {
                mdiMain.WriteResultsToXMLfile = false;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            string href = Regex.Match(doc.SelectSingleNode("/processing-instruction('xml-stylesheet')").Value, "href=\"([^\"]*)\"").Groups[1].Value;
            Assert.EndsWith("HPTwoLaneFacility.xsl", href);
            XslCompiledTransform view = new XslCompiledTransform();
            // The href names the program's folder, which under the test host is the host's own: the
            // stylesheet is taken from beside Highplan.exe.
            view.Load(Path.Combine(Path.GetDirectoryName(typeof(mdiMain).Assembly.Location), Path.GetFileName(href.Replace('\\', '/'))));
            StringWriter html = new StringWriter();
            view.Transform(file, null, html);
            File.Delete(file);

            string page = Regex.Replace(html.ToString(), @">\s+<", "><");
            Assert.Contains("<td>LOS_Facility</td><td>" + highway.Results.LOS + "</td>", page);
            Assert.Contains("<td>Main St</td>", page);
        }
    }
}
