using System;
using System.Collections.Generic;
using Artplan;

/// <summary>
/// Pedestrian level-of-service scores of the Highway Capacity Manual 2010 urban street method
/// (link, signalized crossing and segment), their arterial totals, and the pedestrian service
/// volumes.
/// </summary>
internal class LosCalculator3
{
    // Sidewalk width (ft) where a sidewalk exists, and the buffer between sidewalk and curb (ft)
    // for typical and wide separation.
    private const double SidewalkWidth = 5.0;
    private const double TypicalBuffer = 5.0;
    private const double WideBuffer = 10.0;

    /// <summary>
    /// Link score of one sub-segment, I_p,link = 6.0468 + F_w + F_v + F_s, with volume the
    /// mid-segment flow rate (veh/h) and runSpeed the motorized running speed (mi/h). The
    /// sub-segment's share of the link only weighs the score later.
    /// </summary>
    public static double ComputeSubSegmentPedLos(double volume, int numLanes, MedianType median, double runSpeed,
        OutLaneWidth outsideLaneWidth, int numOutsideLaneWidth, bool bikeLane, int subSegPct, bool sidewalk,
        SidewalkSeparation separation, bool barrier, bool onStreetParking, ParkingActivityLevel parkingActivity)
    {
        double propParking = CalculationsMM.PropOnStreetParkingOccupied(onStreetParking, parkingActivity);
        double widthBikeLane = bikeLane ? BicycleCalculations.BikeLaneWidth : 0.0;
        double widthShoulder = CalculationsMM.WidthShoulder(onStreetParking);
        double widthTotal = CalculationsMM.WidthTotal(propParking, CalculationsMM.WidthOutsideLane(outsideLaneWidth, numOutsideLaneWidth),
                                                      widthBikeLane, widthShoulder);
        double widthVolume = CalculationsMM.WidthEffectiveTotal(volume, median, widthTotal);
        // Parking occupied a quarter of the time or more counts as a 10 ft buffer lane.
        double widthLane = (propParking < 0.25) ? widthBikeLane + widthShoulder : 10.0;

        double buffer = 0.0;
        double widthSidewalk = 0.0;
        if (sidewalk)
        {
            widthSidewalk = SidewalkWidth;
            if (separation == SidewalkSeparation.Typical)
                buffer = TypicalBuffer;
            else if (separation == SidewalkSeparation.Wide)
                buffer = WideBuffer;
        }
        // A continuous barrier at least 3 ft high weighs the buffer 5.37 times.
        double barrierFactor = (sidewalk && barrier) ? 5.37 : 1.0;
        double sidewalkFactor = 6.0 - 0.3 * widthSidewalk;

        double fWidth = -1.2276 * Math.Log(widthVolume + 0.5 * widthLane + 50.0 * propParking + buffer * barrierFactor + widthSidewalk * sidewalkFactor);
        double fVolume = 0.0091 * volume / (4.0 * numLanes);
        double fSpeed = 4.0 * Math.Pow(runSpeed / 100.0, 2);
        return 6.0468 + fWidth + fVolume + fSpeed;
    }

    /// <summary>
    /// Weighs the three sub-segment scores by the length each covers.
    /// </summary>
    public static double ComputeWeightedLosPoints(double points1, double points2, double points3, int pct1, int pct2, int pct3, double length)
    {
        double length1 = length * pct1 / 100.0;
        double length2 = length * pct2 / 100.0;
        double length3 = length * pct3 / 100.0;
        return (points1 * length1 + points2 * length2 + points3 * length3) / (length1 + length2 + length3);
    }

    /// <summary>
    /// Signalized crossing score I_p,int = 0.5997 + F_w + F_v + F_s + F_delay for the crosswalk
    /// over the cross street, walked with the arterial's through green: F_w from the lanes crossed
    /// (intersection width / 12 ft), F_v from the right turns, F_s from the 15-minute volume and
    /// the speed, F_delay from the pedestrian wait (C - g)^2 / 2C.
    /// </summary>
    public static double ComputeCrossingDelayScore(double volume, int postSpeed, int pctRT, double gC, int cycle, int arvType,
        int intersectionWidth, AreaType area)
    {
        double lanesCrossed = intersectionWidth / 12.0;
        double turningVolume = volume * pctRT / 100.0;
        double pedDelay = Math.Pow(cycle - gC * cycle, 2) / (2.0 * cycle);

        double fWidth = 0.681 * Math.Pow(lanesCrossed, 0.514);
        double fVolume = 0.00569 * turningVolume / 4.0;
        double fSpeed = 0.00013 * (volume / 4.0) * postSpeed;
        double fDelay = 0.0401 * Math.Log(pedDelay);
        return 0.5997 + fWidth + fVolume + fSpeed + fDelay;
    }

    /// <summary>
    /// Segment score I_p,seg = 0.318 I_p,link + 0.220 I_p,int + 1.606, with no crossing
    /// difficulty adjustment.
    /// </summary>
    public static double ComputeLinearEstimate(double linkPoints, double intPoints)
    {
        return 0.318 * linkPoints + 0.220 * intPoints + 1.606;
    }

    public static void AccumulateSegmentTotals(ref double[] sums, double points, double length)
    {
        BicycleCalculations.AccumulateBikeScores(ref sums, points, length);
    }

    public static double ComputeMeanFromSums(ref double[] sums)
    {
        return BicycleCalculations.ArterialBikeLOSScore(sums);
    }

    /// <summary>
    /// Pedestrian service volumes: the length-weighted link score at each peak-direction volume.
    /// </summary>
    public static void FillPedestrianVolumes(ProjectData project, List<IntersectionData> Int, List<SegmentData> Seg,
        List<SegmentDataMM> SegMM, ArterialData[] Art, ref ServiceVolumesMM SerVol)
    {
        BicycleCalculations.SearchServiceVolumes(project, Art[0], SerVol.PedPkDirVol, SerVol.PedBothDirVol, SerVol.PedAADT, (volume, g) =>
        {
            double[] sums = new double[2];
            for (int i = 1; i <= Art[0].TotalSegs; i++)
            {
                int numLanes = (g != 5) ? g : Seg[i].NumLanes;
                double runSpeed = BicycleCalculations.RunningSpeed(Art[0], Int, Seg, i, volume, numLanes);
                double[] points = new double[3];
                for (int j = 0; j < 3; j++)
                {
                    PedSubSeg sub = SegMM[i].SubSeg[j];
                    points[j] = ComputeSubSegmentPedLos(volume / Art[0].PHF, numLanes, Seg[i].MedType, runSpeed, SegMM[i].OutsideLaneWidth,
                        SegMM[i].NumOutsideLaneWidth, SegMM[i].BikeLaneExists, sub.SubSegPct, sub.Sidewalk, sub.SidewalkSep,
                        sub.SidewalkBarrier, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity);
                }
                AccumulateSegmentTotals(ref sums, ComputeWeightedLosPoints(points[0], points[1], points[2], SegMM[i].SubSeg[0].SubSegPct,
                    SegMM[i].SubSeg[1].SubSegPct, SegMM[i].SubSeg[2].SubSegPct, Seg[i].Length), Seg[i].Length);
            }
            return ComputeMeanFromSums(ref sums);
        });
    }
}
