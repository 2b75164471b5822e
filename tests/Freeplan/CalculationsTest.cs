using System.Collections.Generic;
using Freeplan;
using Xunit;

namespace Tests.Freeplan
{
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

        // Basic, on-ramp (600 veh/h) and off-ramp (500 veh/h), 10 % trucks everywhere, PHF and
        // location factor 1, so every flow in pc/h is the vehicle flow * 1.05 (level, E 1.5).
        internal static List<SegmentData> SmallFacility(FreewayData fwy)
        {
            fwy.LocAdjFact = 1.0;
            fwy.PctHeavyVeh = 10;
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
            FreewayData fwy = new FreewayData();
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
    }
}
