using System.Collections.Generic;
using Freeplan;
using Xunit;

namespace Tests.Freeplan
{
    // The calculation keeps its state in statics, so the Freeplan tests run one at a time.
    [Collection("Freeplan")]
    public class CalculationsTest
    {
        // A segment as the segment grid adds one (frmSegData.AddSegAtLocation): area defaults
        // (LargeUrbanized: 3 lanes, FFS 70, posted 65, level, 5280 ft) and empty ramp objects.
        internal static SegmentData NewSegment(SegmentType type, FreewayData fwy)
        {
            SegmentData seg = new SegmentData(type, fwy.Area);
            seg.OnRamp[0] = new RampData();
            seg.OffRamp[0] = new RampData();
            seg.BackOfQue[0] = new RampQueueOutput();
            return seg;
        }

        // A weaving row as the grid sets it (3000 ft, weaving length equal to it), with the
        // weaving dialog's ramp demands.
        internal static SegmentData NewWeave(FreewayData fwy, int onDemand, int offDemand)
        {
            SegmentData weave = NewSegment(SegmentType.Weaving, fwy);
            weave.Length = 3000;
            weave.WeaveInputs.WeaveDist = 3000;
            weave.OnRamp[0].DemandVeh = onDemand;
            weave.OffRamp[0].DemandVeh = offDemand;
            return weave;
        }

        // A toll plaza row as the grid and the toll plaza dialog leave it: 3000 ft, 3 manual and
        // 3 coin lanes (40 % / 60 % of payments, 5.5 s / 2.5 s), through lanes = traditional lanes.
        internal static SegmentData NewPlaza(FreewayData fwy)
        {
            SegmentData plaza = NewSegment(SegmentType.TollPlaza, fwy);
            plaza.Length = 3000;
            plaza.NumThruLanes = plaza.TollPlaza.TotTradLanes;
            plaza.SegTypeAnalysis = SegmentType.Toll_Trad;
            return plaza;
        }

        // PHF and location factor 1 and 10 % trucks (ramps too, as set below), so every flow in
        // pc/h is the vehicle flow * 1.05 (level, E 1.5).
        static FreewayData TenPercentTrucks()
        {
            FreewayData fwy = new FreewayData();
            fwy.LocAdjFact = 1.0;
            fwy.PctHeavyVeh = 10;
            return fwy;
        }

        // Basic, on-ramp (600 veh/h) and off-ramp (500 veh/h).
        internal static List<SegmentData> SmallFacility(FreewayData fwy)
        {
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            segs.Add(NewSegment(SegmentType.OnRamp, fwy));
            segs[1].OnRamp[0].DemandVeh = 600;
            segs[1].OnRamp[0].PctHV = 10;
            segs.Add(NewSegment(SegmentType.OffRamp, fwy));
            segs[2].OffRamp[0].DemandVeh = 500;
            segs[2].OffRamp[0].PctHV = 10;
            fwy.TotalSegs = 3;
            fwy.Length = 3;
            return segs;
        }

        [Fact]
        public void BasicOnRampOffRampDensitiesAndLos()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = SmallFacility(fwy);

            Calculations.CalcResults(2, 4000, ref proj, ref fwy, ref segs);

            // Basic: 4000 * 1.05 = 4200 pc/h, 1400 /ln; speed 70 - 1.16e-5 * 200^2 = 69.536;
            // density 1400 / 69.536 = 20.13 -> C (11 < D <= 26).
            Assert.Equal(4200, segs[0].AdjDemandPC, 6);
            Assert.Equal(20.13, segs[0].Results.DensityPC, 2);
            Assert.Equal("C", segs[0].Results.LOSdensity);
            // Merge: capacity 2400 + 2 * (7200 / 3 - 100) = 7000; ramp 630, mainline 4200,
            // 3 lanes, downstream off-ramp: pfm = 0.5775 + 2.8e-5 * 1000 = 0.6055, v12 = 2543.1,
            // outer 1657; ramp density 5.475 + 0.0073 * 630 + 0.0078 * 2543.1 - 6.27 = 23.640;
            // outer speed 70 - 0.0036 * 1157 = 65.835, density 1657 / 65.835 = 25.169;
            // (2 * 23.640 + 25.169) / 3 = 24.15 -> C (20 < D <= 28).
            Assert.Equal(7000, segs[1].CapacityPC);
            Assert.Equal(4830, segs[1].AdjDemandPC, 6);
            Assert.Equal(24.15, segs[1].Results.DensityPC, 2);
            Assert.Equal("C", segs[1].Results.LOSdensity);
            // Diverge: ramp 525, approach 4830, upstream on-ramp 630 at 10560 ft (equilibrium
            // 630 / 0.14219 = 4431 ft, shorter): pfd = 0.76 - 2.5e-5 * 4830 - 4.6e-5 * 525 = 0.6151;
            // v12 = 525 + 4305 * 0.6151 = 3173.0; ramp density 4.252 + 0.0086 * 3173.0 - 4.05 =
            // 27.490; outer 1657 at 1.097 * 70 - 0.0039 * 657 = 74.228, density 22.323;
            // (2 * 27.490 + 22.323) / 3 = 25.77 -> C.
            Assert.Equal(525, segs[2].OffRamp[0].AdjDemandPC, 6);
            Assert.Equal(25.77, segs[2].Results.DensityPC, 2);
            Assert.Equal("C", segs[2].Results.LOSdensity);
            // Facility: equal lane-miles, (20.13 + 24.15 + 25.77) / 3 = 23.35 -> C (17 < D <= 24).
            Assert.Equal(23.35, fwy.Density, 2);
            Assert.Equal("C", fwy.LOS);
        }

        [Fact]
        public void AuxiliaryLaneAddsAShareOfALanesCapacity()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            segs[0].NumAuxLanes = 1;
            fwy.TotalSegs = 1;
            fwy.Length = 1;

            Calculations.CalcResults(2, 4000, ref proj, ref fwy, ref segs);

            // 3 lanes at 2400 pc/h plus one auxiliary lane at 0.6 of 2400 (1 mi): 8640.
            Assert.Equal(8640, segs[0].CapacityPC);
        }

        [Fact]
        public void OffRampQueueAtSignalledRampEnd()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = SmallFacility(fwy);

            Calculations.CalcResults(2, 4000, ref proj, ref fwy, ref segs);

            // Ramp defaults: signal at the ramp end, pretimed, cycle 120, g/C 0.44, 1320 ft.
            // Capacity 1800 * 0.44 = 792, X = 500 / 792 = 0.6313; uniform queue
            // 500 * 120 / 3600 * 0.56 / (1 - 0.6313 * 0.44) = 12.92; k = 0.12 * 26.4^0.7 = 1.1866;
            // overflow 49.5 * (-0.3687 + (0.3687^2 + 8 * 1.1866 * 0.6313 / 198)^0.5) = 1.93;
            // queue (int)(12.92 + 1.93 + 0.5) = 15, storage (15 * 0.1 * 50 + 15 * 0.9 * 25) / 1320
            // = 31 %; percentile factor 1.6 + e^(-12.92 / 5) = 1.6754, 15 * 1.6754 = 25.1 -> 25,
            // storage (25.13 * 0.9 * 25 + 25.13 * 0.1 * 50) / 1320 = 52 %.
            RampQueueOutput q = segs[2].BackOfQue[0];
            Assert.Equal(15, q.AvgQueue);
            Assert.Equal(31, q.AvgQueStorageRatio);
            Assert.Equal(25, q.PctQueue);
            Assert.Equal(52, q.PctQueStorageRatio);
            Assert.False(q.SigEffect);
        }

        [Fact]
        public void WeavingSegment()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            SegmentData weave = NewWeave(fwy, 600, 500);
            weave.OnRamp[0].PctHV = 10;
            weave.OffRamp[0].PctHV = 10;
            segs.Add(weave);
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            fwy.TotalSegs = 3;
            fwy.Length = 13560 / 5280d;

            Calculations.CalcResults(2, 4000, ref proj, ref fwy, ref segs);

            // Flows (pc/h): ramp-ramp 0.05 * 630 = 31.5, ramp-fwy 598.5, fwy-ramp 525 - 31.5 =
            // 493.5, fwy-fwy 4200 - 493.5 = 3706.5; weaving 1092 of 4830, VR 0.2261.
            // Maximum length 5728 * (1 + 1092 / 4830)^1.6 - 1566 * 2 = 4805 ft > 3000: a weave.
            Assert.Equal(SegmentType.Weaving, segs[1].SegTypeAnalysis);
            // Capacity (2400 - 438.2 * 1.2261^1.6 + 0.0765 * 3000 + 119.8 * 2) * 3 = 6785.8 -> 6786.
            Assert.Equal(6786, segs[1].CapacityPC);
            // Interchange density 1 / 2.568 = 0.3894; lane changes 1092, VR 1092 + 0.39 * 2700^0.5
            // * 9 * 1.3894^0.8 = 1329.3; VC = 0.206 * 3738 + 0.542 * 3000 - 577.8 = 1818.2;
            // w = 0.226 * (3147.5 / 3000)^0.789 = 0.2347; weaving speed 15 + 55 / 1.2347 = 59.54;
            // non-weaving 70 - 0.0072 * 1092 - 0.0048 * 1610 = 54.41; speed 4830 / (1092 / 59.54
            // + 3738 / 54.41) = 55.49; density 4830 / 3 / 55.49 = 29.01 -> D (28 < D <= 35).
            Assert.Equal(55.49, segs[1].Results.AvgSpeed, 2);
            Assert.Equal(29.01, segs[1].Results.DensityPC, 2);
            Assert.Equal("D", segs[1].Results.LOSdensity);
            // Downstream the 500 veh/h leaving are gone: (4600 - 500) * 1.05 = 4305 pc/h.
            Assert.Equal(4305, segs[2].AdjDemandPC, 6);
            // 1435 pc/h/ln: 70 - 1.16e-5 * 235^2 = 69.359, density 20.69.
            Assert.Equal(20.69, segs[2].Results.DensityPC, 2);
            // Facility by lane-miles: (20.13 * 5280 + 29.01 * 3000 + 20.69 * 5280) / 13560 = 22.31.
            Assert.Equal(22.31, fwy.Density, 2);
            Assert.Equal("C", fwy.LOS);
        }

        [Fact]
        public void OffRampThenWeavingCarriesOnlyTheRemainingFlow()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            segs.Add(NewSegment(SegmentType.OffRamp, fwy));
            segs[1].OffRamp[0].DemandVeh = 500;
            segs[1].OffRamp[0].PctHV = 10;
            SegmentData weave = NewWeave(fwy, 600, 300);
            weave.OnRamp[0].PctHV = 10;
            weave.OffRamp[0].PctHV = 10;
            segs.Add(weave);
            fwy.TotalSegs = 3;
            fwy.Length = 13560 / 5280d;

            Calculations.CalcResults(2, 4000, ref proj, ref fwy, ref segs);

            // 4000 in, 500 off at the off-ramp, 600 on at the weave: 4100 veh/h, 4305 pc/h.
            Assert.Equal(4100, segs[2].AdjDemandVeh, 6);
            Assert.Equal(4305, segs[2].AdjDemandPC, 6);
        }

        [Fact]
        public void RampOverlapTakesTheDenserNeighbour()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            segs.Add(NewSegment(SegmentType.OnRamp, fwy));
            segs[1].Length = 1500;
            segs[1].OnRamp[0].DemandVeh = 600;
            segs.Add(NewSegment(SegmentType.RampOverlap, fwy));
            segs[2].Length = 500;
            segs.Add(NewSegment(SegmentType.OffRamp, fwy));
            segs[3].Length = 1500;
            segs[3].OffRamp[0].DemandVeh = 500;
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            fwy.TotalSegs = 5;
            fwy.Length = 14060 / 5280d;

            Calculations.CalcResults(2, 4000, ref proj, ref fwy, ref segs);

            // The overlap carries the merged flow and is given the results of the denser of the
            // merge upstream and the diverge downstream, graded on the basic-segment scale.
            Assert.Equal(segs[1].AdjDemandPC, segs[2].AdjDemandPC, 6);
            SegmentData denser = segs[1].Results.DensityPC > segs[3].Results.DensityPC ? segs[1] : segs[3];
            Assert.Equal(denser.Results.DensityPC, segs[2].Results.DensityPC, 6);
            Assert.Equal(denser.Results.AvgSpeed, segs[2].Results.AvgSpeed, 6);
            Assert.Equal(denser.AdjCapacityPC, segs[2].AdjCapacityPC, 6);
            Assert.Equal(segs[2].AdjDemandPC / denser.AdjCapacityPC, segs[2].Results.DemandCapRatio, 6);
        }

        [Fact]
        public void TraditionalTollPlaza()
        {
            ProjectData proj = new ProjectData();
            FreewayData fwy = TenPercentTrucks();
            List<SegmentData> segs = new List<SegmentData>();
            segs.Add(NewSegment(SegmentType.Basic, fwy));
            segs.Add(NewPlaza(fwy));
            fwy.TotalSegs = 2;
            fwy.Length = 8280 / 5280d;

            Calculations.CalcResults(2, 2000, ref proj, ref fwy, ref segs);

            // c = 3.5 + 0.015 * 10 = 3.65; manual 3630.24 * 3 / 9.15 - 2.357 * 3 * 10^0.5 = 1167.9
            // -> 1168; coin 3803.336 * 3 / 6.15 - 3.255 * 3 * 10^0.5 = 1824.4 -> 1824.
            Assert.Equal(new[] { 1168, 1824, 0 }, segs[1].TollPlazaCapacity);
            Assert.Equal(2992, segs[1].CapacityPC);
            // v/c manual 800 / 1168 = 0.6849, coin 1200 / 1824 = 0.6579; density e^(4.1402 *
            // 0.6849) + e^(3.3952 * 0.6579) - 49.2126 * 0.6849^3 + 4.5947 * 0.6579 = 13.587 veh,
            // 13.587 * 1.05 = 14.27 pc/mi/ln -> B (11 < D <= 18).
            Assert.Equal(14.27, segs[1].Results.DensityPC, 2);
            Assert.Equal("B", segs[1].Results.LOSdensity);
            // Delay 16.3418 + e^(4.8055 * 0.6849) + e^(3.016 * 0.6579) - 99.2775 * 0.6849^4
            // - 4.8725 * 0.6579 + 70 * 5280 / 36000 = 35.71 s -> B (32 < d <= 36).
            Assert.Equal(35.71, segs[1].Results.DelayTollRegular, 2);
            Assert.Equal("B", segs[1].Results.LosTollRegular);
            // Speed 2000 / 6 / 13.587 = 24.53.
            Assert.Equal(24.53, segs[1].Results.AvgSpeed, 2);

            // The results grid's plaza row opens this dialog; without ETC lanes each overall box
            // shows N/A.
            frmTollPlazaResults dialog = new frmTollPlazaResults(1, segs);
            Assert.Equal("B", dialog.Controls.Find("lblLOSRegular", true)[0].Text);
            Assert.Equal("N/A", dialog.Controls.Find("lblLOSOverall", true)[0].Text);
            dialog.Dispose();
            frmTollPlazaResults.IsOpen = false;
        }
    }
}
