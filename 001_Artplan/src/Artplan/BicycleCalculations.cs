using System;
using System.Collections.Generic;

namespace Artplan
{
    /// <summary>
    /// Bicycle level-of-service scores of the Highway Capacity Manual 2010 urban street method
    /// (link, signalized intersection and segment), their length-weighted arterial totals, and the
    /// bicycle service volumes.
    /// </summary>
    public class BicycleCalculations
    {
        /// <summary>
        /// Counts the links scored with a side path since CalcResults last reset it. When it equals
        /// the number of segments, the side path runs the whole arterial.
        /// </summary>
        public static int NumSidePathSegments;

        // Width of a bicycle lane (ft), and the largest hourly volume tried by the service volume
        // search, which is the largest directional hourly volume the segment screen accepts.
        internal const double BikeLaneWidth = 5.0;
        private const int MaxSearchVolume = 10000;

        /// <summary>
        /// Link score I_b,link = 0.760 + F_w + F_v + F_s + F_p, with volume the mid-segment flow
        /// rate (veh/h) and runSpeed the motorized running speed (mi/h).
        /// </summary>
        public static double BicycleLinkLOSpoints(double volume, double pctHeavyVeh, int numLanes, MedianType median,
            double runSpeed, bool bikeLane, OutLaneWidth outsideLaneWidth, int numOutsideLaneWidth,
            PavementCondition pavement, bool onStreetParking, ParkingActivityLevel parkingActivity)
        {
            double flow = Math.Max(volume, 4.0 * numLanes);
            double propParking = CalculationsMM.PropOnStreetParkingOccupied(onStreetParking, parkingActivity);
            double widthOutsideLane = CalculationsMM.WidthOutsideLane(outsideLaneWidth, numOutsideLaneWidth);
            double widthBikeLane = bikeLane ? BikeLaneWidth : 0.0;
            double widthTotal = CalculationsMM.WidthTotal(propParking, widthOutsideLane, widthBikeLane, CalculationsMM.WidthShoulder(onStreetParking));
            // The shoulder counts only where WidthTotal counted it, that is without occupied parking.
            double widthShoulder = widthTotal - widthOutsideLane - widthBikeLane;
            double widthVolume = CalculationsMM.WidthEffectiveTotal(flow, median, widthTotal);
            // Bike lane and shoulder narrower than 4 ft together do not add to the effective width.
            double widthEffective;
            if (widthBikeLane + widthShoulder < 4.0)
                widthEffective = Math.Max(widthVolume - 10.0 * propParking, 0.0);
            else
                widthEffective = Math.Max(widthVolume + widthBikeLane + widthShoulder - 20.0 * propParking, 0.0);

            // Above 50% heavy vehicles on a lightly used lane the model is capped at 50%.
            double pctHeavyVehAdj = pctHeavyVeh;
            if (flow * (1.0 - 0.01 * pctHeavyVeh) < 200.0 && pctHeavyVeh > 50.0)
                pctHeavyVehAdj = 50.0;

            double fWidth = -0.005 * widthEffective * widthEffective;
            double fVolume = 0.507 * Math.Log(flow / (4.0 * numLanes));
            double fSpeed = 0.199 * (1.1199 * Math.Log(Math.Max(runSpeed, 21.0) - 20.0) + 0.8103)
                            * Math.Pow(1.0 + 0.1038 * pctHeavyVehAdj, 2);
            double fPavement = 7.066 / Math.Pow(PavementRating(pavement), 2);
            return 0.760 + fWidth + fVolume + fSpeed + fPavement;
        }

        /// <summary>
        /// Signalized intersection score I_b,int = 4.1324 + 0.0153 W_cd - 0.2144 W_t + 0.0066 v15 / N,
        /// with W_cd the cross street width, W_t the outside lane, bike lane and (without parking)
        /// shoulder width, and v15 the approach volume in 15 minutes.
        /// </summary>
        public static double BicycleIntLOSpoints(double volume, double ffSpeed, int pctRT, double gC, int cycle,
            int intersectionWidth, double numThruLanes, AreaType area, OutLaneWidth outsideLaneWidth,
            int numOutsideLaneWidth, bool bikeLane, bool onStreetParking)
        {
            double widthTotal = CalculationsMM.WidthOutsideLane(outsideLaneWidth, numOutsideLaneWidth) + (bikeLane ? BikeLaneWidth : 0.0);
            if (!onStreetParking)
                widthTotal += CalculationsMM.WidthShoulder(false);
            return 4.1324 + 0.0153 * intersectionWidth - 0.2144 * widthTotal + 0.0066 * (volume / 4.0) / numThruLanes;
        }

        /// <summary>
        /// Segment score I_b,seg = 0.160 I_b,link + 0.011 e^(I_b,int) + 0.035 access points per
        /// mile + 2.85, for a segment ending at a signal.
        /// </summary>
        public static double BicycleSegLOSpoints(double linkPoints, double intPoints, double segLength, int intersectionWidth)
        {
            double miles = (segLength + intersectionWidth) / CONVERSION.FT_PER_MILE;
            return 0.160 * linkPoints + 0.011 * Math.Exp(intPoints) + 0.035 * Calculations.AccessPoints(segLength) / miles + 2.85;
        }

        /// <summary>
        /// Scores a side path along the link: the link model's speed term, lessened by the width
        /// between path and roadway as the link model's width term does. A link without a side path
        /// gets the not-applicable value and is not counted. Only the path along the link is scored,
        /// so crossing (false from every caller) changes nothing.
        /// </summary>
        public static double BicycleSidePathSegLOSPoints(bool crossing, double runSpeed, bool sidePathExists, double sidePathSeparation)
        {
            if (!sidePathExists)
                return ConstantTable.GetDouble(7);
            NumSidePathSegments++;
            double fSpeed = 0.199 * (1.1199 * Math.Log(Math.Max(runSpeed, 21.0) - 20.0) + 0.8103);
            return 0.760 - 0.005 * sidePathSeparation * sidePathSeparation + fSpeed;
        }

        public static string SidePathLOS(double points)
        {
            if (points == ConstantTable.GetDouble(7))
                return "NA";
            return CalculationsMM.MultimodalLOS(points);
        }

        /// <summary>
        /// scores[0] sums points times length and scores[1] sums length.
        /// </summary>
        public static void AccumulateBikeScores(ref double[] scores, double points, double length)
        {
            scores[0] += points * length;
            scores[1] += length;
        }

        /// <summary>
        /// Links without a side path are left out.
        /// </summary>
        public static void AccumulateSidePathScores(ref double[] scores, double points, double length)
        {
            if (points != ConstantTable.GetDouble(7))
                AccumulateBikeScores(ref scores, points, length);
        }

        public static double ArterialBikeLOSScore(double[] scores)
        {
            return scores[0] / scores[1];
        }

        public static double ArterialBikeSidePathLOSScore(double[] scores)
        {
            return ArterialBikeLOSScore(scores);
        }

        /// <summary>
        /// Bicycle service volumes: the length-weighted link score at each peak-direction volume.
        /// </summary>
        public static void CalcMMServiceVols(ProjectData project, List<IntersectionData> Int, List<SegmentData> Seg,
            List<SegmentDataMM> SegMM, ArterialData[] Art, ref ServiceVolumesMM SerVol)
        {
            SearchServiceVolumes(project, Art[0], SerVol.BikePkDirVol, SerVol.BikeBothDirVol, SerVol.BikeAADT, (volume, g) =>
            {
                double[] scores = new double[2];
                for (int i = 1; i <= Art[0].TotalSegs; i++)
                {
                    int numLanes = (g != 5) ? g : Seg[i].NumLanes;
                    double runSpeed = RunningSpeed(Art[0], Int, Seg, i, volume, numLanes);
                    AccumulateBikeScores(ref scores, BicycleLinkLOSpoints(volume / Art[0].PHF, Art[0].PctHeavyVeh, numLanes,
                        Seg[i].MedType, runSpeed, SegMM[i].BikeLaneExists, SegMM[i].OutsideLaneWidth, SegMM[i].NumOutsideLaneWidth,
                        SegMM[i].PaveCond, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity), Seg[i].Length);
                }
                return ArterialBikeLOSScore(scores);
            });
        }

        /// <summary>
        /// Running speed (mi/h) of segment i at the given peak-direction hourly volume, as
        /// CalcResults computes it.
        /// </summary>
        internal static double RunningSpeed(ArterialData art, List<IntersectionData> Int, List<SegmentData> Seg, int i, double volume, int numLanes)
        {
            double runTime = Calculations.RunningTime(art.Area, Seg[i].FFSpeed, volume / art.PHF, numLanes, Seg[i].Length,
                                                      Int[i].Width, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity);
            return (Seg[i].Length + Int[i].Width) / runTime * ConstantTable.GetDouble(3);
        }

        /// <summary>
        /// Rows 1 to 4 give every segment that many lanes, row 5 each segment's own. For grades A
        /// to E the volume rises in steps of 10 from where the previous grade stopped, and the last
        /// volume whose arterial score stays within ThreshBikePed is kept. A grade that no volume
        /// reaches gets the GetInt(21) marker; one that still holds at the largest volume, or
        /// ends where the previous grade ended, gets the GetInt(19) marker.
        /// </summary>
        internal static void SearchServiceVolumes(ProjectData project, ArterialData art, int[,] pkDirVol, int[,] bothDirVol,
            int[,] aadt, Func<double, int, double> arterialScore)
        {
            for (int g = 1; g <= 5; g++)
            {
                int h = 10;
                for (int losIdx = 1; losIdx <= 5; losIdx++)
                {
                    while (h <= MaxSearchVolume && arterialScore(h, g) <= ParmRanges.ThreshBikePed[losIdx])
                        h += 10;
                    int volume = h - 10;
                    bothDirVol[g, losIdx] = 0;
                    aadt[g, losIdx] = 0;
                    if (h > MaxSearchVolume)
                        pkDirVol[g, losIdx] = ConstantTable.GetInt(19);
                    else if (volume < 10)
                        pkDirVol[g, losIdx] = ConstantTable.GetInt(21);
                    else if (volume == pkDirVol[g, losIdx - 1])
                        pkDirVol[g, losIdx] = ConstantTable.GetInt(19);
                    else
                    {
                        pkDirVol[g, losIdx] = volume;
                        if (project.Period != StudyPeriod.PeakHour)
                        {
                            bothDirVol[g, losIdx] = Convert.ToInt32(volume / art.Dfactor / 10.0 + 0.5) * 10;
                            aadt[g, losIdx] = Convert.ToInt32(volume / (art.Dfactor * art.Kfactor) / 100.0 + 0.5) * 100;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pavement condition rating on the manual's 1 (very poor) to 5 (excellent) scale.
        /// </summary>
        private static double PavementRating(PavementCondition pavement)
        {
            if (pavement == PavementCondition.Desirable)
                return 4.0;
            if (pavement == PavementCondition.Typical)
                return 3.0;
            return 2.0;
        }
    }
}
