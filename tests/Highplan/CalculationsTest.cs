using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Highplan;
using Xunit;

namespace Tests.Highplan
{
    /// <summary>
    /// The calculations share static tables and state, so every test stays in this one class and
    /// runs in turn. The exhibit tables are loaded as LoadAllTables does, from the .par files
    /// beside the assembly (LoadAllTables itself looks beside the test host).
    /// </summary>
    public class CalculationsTest
    {
        static readonly Type Tables = typeof(CalcsCommon).Assembly.GetType("ExhibitTables");

        static CalculationsTest()
        {
            string dir = Path.GetDirectoryName(typeof(CalcsCommon).Assembly.Location);
            foreach (string name in new[] { "InitializeCoverageFactorsAC", "InitializeCoverageFactorsBD", "InitializeDecayAndSurvivalRates", "InitializeLimitsAndFactors" })
                Tables.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Tables.GetMethod("LoadRateFile").Invoke(null, new object[] { Path.Combine(dir, "Exhibit20_19.par") });
            Tables.GetMethod("SmoothRateTable").Invoke(null, null);
            Tables.GetMethod("LoadPercentileFile").Invoke(null, new object[] { Path.Combine(dir, "Exhibit20_20.par") });
        }

        static ProjectData Project(AnalysisType type, int hwyClass)
        {
            return new ProjectData { AnalType = type, Class = hwyClass, Area = AreaType.RuralUndeveloped };
        }

        /// <summary>
        /// Class 1, level, FFS 60, 10 miles, 40% no-passing, 600 and 400 veh/h, PHF 1, 10% heavy
        /// vehicles, location factor 1.
        /// </summary>
        static SegmentData TwoLane(ProjectData project, HighwayData highway)
        {
            highway.PHF = 1.0;
            highway.PctHeavyVeh = 10;
            highway.LocAdjFactor = 1.0;
            return new SegmentData(AnalysisType.TwoLaneSegment, project.Area, 0.1, 0.6) { FFSpeed = 60, Length = 10, PctNoPassZone = 40, PkHrVol = 600, OffPkHrVol = 400 };
        }

        [Fact]
        public void TwoLaneSegment()
        {
            ProjectData project = Project(AnalysisType.TwoLaneSegment, 1);
            HighwayData highway = new HighwayData(project.AnalType, project.Area, 60);
            SegmentData seg = TwoLane(project, highway);

            CalcsCommon.CalcResults(project, highway, seg, null, null);

            // ATS flows: ET 1.1 at 600 and 1.3 at 400 give 600 × 1.01 = 606 and 400 × 1.03 = 412.
            // v/c = max(606 / 1700, 1018 / 3200) = 0.3565.
            Assert.Equal(0.3565, seg.Results.vcRatio, 4);
            // fnp (FFS 60, 40%) at 412: rows 400 (2.0) and 500 (mean of 2.0 and 1.3 = 1.65):
            // 2.0 − 0.35 × 0.12 = 1.958. ATS = 60 − 0.00776 × 1018 − 1.958 = 50.142.
            Assert.Equal(50.142, seg.Results.AvgSpeed, 3);
            // PTSF flows: ET 1.0 at 600, 1.1 at 400: vd 600, vo 404. a = −0.0022 − 4 × 0.00055 /
            // 100 = −0.002222, b = 0.923 − 4 × 0.0265 / 100 = 0.92194; 600^b = 364.157, base
            // 100 × (1 − e^−0.80916) = 55.477. fnp at 1004 pc/h, 40%: 50/50 40.4 − 204 × 16.6 / 600
            // = 34.756, 60/40 33.4 − 204 × 11.3 / 600 = 29.558; split 600 / 1004 = 0.59761 gives
            // 34.756 − 0.9761 × 5.198 = 29.682. PTSF = 55.477 + 29.682 × 0.59761 = 73.215.
            Assert.Equal(73.215, seg.Results.PTSF, 3);
            // 100 × 50.142 / 60 = 83.57; (10 / 50.142 − 10 / 60) × 3600 = 117.96 s; the rural
            // threshold is LOS C's 45 mi/h, under the speed, so no threshold delay.
            Assert.Equal(83.57, seg.Results.PctFFS, 2);
            Assert.Equal(117.96, seg.Results.FFSdelay, 2);
            Assert.Equal(0, seg.Results.ThreshDelay);
            // ATS 50.1 is B; PTSF 73.2 (over 65) is D, the worse, so D by PTSF.
            Assert.Equal("D", seg.Results.LOS);
            Assert.Equal(ServiceMeasure.PTSF, seg.LOSMOE);
        }

        [Fact]
        public void TwoLaneSegmentWithPassingLaneWhenNotConstrained()
        {
            ProjectData project = Project(AnalysisType.TwoLaneSegment, 1);
            project.PassLaneConstraint = false;
            HighwayData highway = new HighwayData(project.AnalType, project.Area, 60);
            SegmentData seg = TwoLane(project, highway);
            seg.IsPassingLane = true;
            seg.PassLaneLength = 1;

            CalcsCommon.CalcResults(project, highway, seg, null, null);

            // At 600 pc/h: fpl PTSF 0.61 and Lde 6.5 mi; at 606: fpl ATS 1.11 and Lde 1.7 mi.
            // PTSF 73.215 × (9 − 6.5 + 0.61 × 1 + 1.61 / 2 × 6.5) / 10 = 73.215 × 0.83425 = 61.080.
            // ATS 50.142 × 10 / (9 − 1.7 + 1 / 1.11 + 3.4 / 2.11) = 50.142 × 10 / 9.81228 = 51.101.
            Assert.Equal(61.080, seg.Results.PTSF, 2);
            Assert.Equal(51.101, seg.Results.AvgSpeed, 2);
            Assert.Equal("C", seg.Results.LOS);
        }

        [Fact]
        public void LevelOfServiceByClass()
        {
            // Class 1 takes the worse measure: PTSF 40 is B, ATS 44 is D.
            Assert.Equal(new[] { "D", "ATS" }, CalcsTwoLaneSegment.LOS(1, 40, 44, 70, 0.5));
            // Class 2 reads PTSF alone against 40/55/70/85: 56 is C.
            Assert.Equal(new[] { "C", "PTSF" }, CalcsTwoLaneSegment.LOS(2, 56, 30, 50, 0.5));
            // Class 3 reads percent of FFS against 91.67/83.33/75/66.67: 80 is C, 60 is E.
            Assert.Equal(new[] { "C", "PctFFS" }, CalcsTwoLaneSegment.LOS(3, 90, 30, 80, 0.5));
            Assert.Equal(new[] { "E", "PctFFS" }, CalcsTwoLaneSegment.LOS(3, 90, 30, 60, 0.5));
            // Demand over capacity is F whatever the class.
            Assert.Equal(new[] { "F", "vcRatio" }, CalcsTwoLaneSegment.LOS(1, 10, 60, 100, 1.01));
        }

        [Fact]
        public void MultilaneSegment()
        {
            ProjectData project = Project(AnalysisType.MultilaneSegment, 1);
            HighwayData highway = new HighwayData(project.AnalType, project.Area, 60) { Kfactor = 0.09, Dfactor = 0.55, PHF = 0.95, PctHeavyVeh = 10, LocAdjFactor = 1.0 };
            SegmentData seg = new SegmentData(AnalysisType.MultilaneSegment, project.Area, 0.09, 0.55) { AADT = 40000, FFSpeed = 60, Length = 5 };

            CalcsCommon.CalcResults(project, highway, seg, null, null);

            // 40000 × 0.09 × 0.55 = 1980 / (0.95 × 2 × 1 / 1.05 × 0.95 (no median)) = 1151.8 per lane,
            // under 1401, so the speed is the FFS 60; v/c 1151.8 / 2200 = 0.5235; density 19.20.
            Assert.Equal(0.5235, seg.Results.vcRatio, 4);
            Assert.Equal(60, seg.Results.AvgSpeed);
            Assert.Equal(19.20, seg.Results.Density, 2);
            Assert.Equal(0, seg.Results.ThreshDelay);
            // Rural limits 6/14/22: C by density.
            Assert.Equal("C", seg.Results.LOS);
            Assert.Equal(ServiceMeasure.Density, seg.LOSMOE);
        }

        [Fact]
        public void TwoLaneFacilityWithOneSignal()
        {
            ProjectData project = Project(AnalysisType.TwoLaneFacility, 1);
            HighwayData highway = new HighwayData(project.AnalType, project.Area, 60) { Kfactor = 0.1, Dfactor = 0.6, PHF = 1.0, PctHeavyVeh = 0, LocAdjFactor = 1.0 };
            HighwayData.TotalSegs = 2;
            HighwayData.TotalInts = 1;
            var segs = new List<SegmentData>();
            for (int i = 0; i < 2; i++)
                segs.Add(new SegmentData { AADT = 10000, Length = 15840, FFSpeed = 60, PctNoPassZone = 40 });
            var ints = new List<IntersectionData>
            {
                new IntersectionData { CycleLen = -1 },
                new IntersectionData("Cross", 90, 0.4, 3, false, false, 10, 10),
                new IntersectionData { CycleLen = -1 }
            };

            CalcsCommon.CalcResults(project, highway, null, segs, ints);

            // Each segment: 10000 × 0.1 × 0.6 = 600 and 400 veh/h, no heavy vehicles; ATS = 60 −
            // 0.00776 × 1000 − 2.0 = 50.24, so 3600 × (1 / 50.24 − 1 / 60) = 11.656 s per mile.
            Assert.Equal(50.24, segs[1].Results.AvgSpeed, 2);
            // Signal: saturation 1900 × (1 − 0.15 × 0.1) = 1871.5, capacity × 0.4 = 748.6, v/c 0.80;
            // uniform delay 23.845 + incremental 5.788 = 29.633 s, rural E.
            Assert.Equal(0.80, ints[1].Results.vcRatio);
            Assert.Equal(29.633, ints[1].Results.CtrlDelay, 3);
            Assert.Equal("E", ints[1].Results.LOS);
            // Effective lengths 283.82 ft upstream and 1546.99 ft downstream; running parts
            // (15840 − 283.82) / 5280 = 2.94625 and (15840 − 1546.99) / 5280 = 2.70701 mi give
            // 5.65326 × 11.656 = 65.895 s, plus the signal: 95.528 s, 26.535% of 360 s free-flow time.
            Assert.Equal(95.528, highway.Results.FFSdelay, 3);
            Assert.Equal(26.535, highway.Results.PctDelay, 3);
            // 6 mi / (455.528 s / 3600) = 47.418 mi/h; class 1 delay 20.5 to 30% is D.
            Assert.Equal(47.418, highway.Results.AvgSpeed, 3);
            Assert.Equal("D", highway.Results.LOS);
        }

        [Fact]
        public void TwoLaneServiceVolumesRiseFromAtoE()
        {
            ProjectData project = Project(AnalysisType.TwoLaneSegment, 1);
            HighwayData highway = new HighwayData(project.AnalType, project.Area, 60);
            SegmentData seg = TwoLane(project, highway);
            var serVol = new ServiceVolumes();

            typeof(CalcsCommon).Assembly.GetType("PassingLaneVolumes").GetMethod("ComputePassingLaneVolumes").Invoke(null, new object[] { project, highway, seg, serVol });

            for (int los = 1; los <= 5; los++)
                Assert.True(serVol.PkDirVol[1, los] > (los == 1 ? 0 : serVol.PkDirVol[1, los - 1]), "LOS " + los);
            // E ends at the directional capacity: above 900 veh/h ET is 1.0, so 1710 veh/h is
            // 1710 pc/h, v/c over 1 and F.
            Assert.Equal(1700, serVol.PkDirVol[1, 5]);
        }

        [Fact]
        public void MultilaneServiceVolumesRiseFromAtoE()
        {
            ProjectData project = Project(AnalysisType.MultilaneSegment, 1);
            HighwayData highway = new HighwayData(project.AnalType, project.Area, 60);
            SegmentData seg = new SegmentData(AnalysisType.MultilaneSegment, project.Area, 0.09, 0.55) { FFSpeed = 60 };
            var serVol = new ServiceVolumes();

            CalcsMultiLane.CalcServiceVols(project, highway, seg, ref serVol);

            for (int lanes = 2; lanes <= 4; lanes++)
                for (int los = 1; los <= 5; los++)
                    Assert.True(serVol.PkDirVol[lanes, los] > (los == 1 ? 0 : serVol.PkDirVol[lanes, los - 1]), lanes + " lanes, LOS " + los);
        }
    }
}
