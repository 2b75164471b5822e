/*
 * Computes measures of effectiveness for a multilane highway segment and searches for the largest
 * peak-direction volumes that stay within each level of service. MultilaneMOEs turns AADT into an
 * adjusted hourly flow per lane using the heavy-vehicle, left-turn, median and location factors,
 * then derives speed, density and delays from it. The density and v/c thresholds live in static
 * arrays that GetDensityThresholds and GetvcRatios overwrite. LOS therefore gives a meaningful
 * letter only after GetDensityThresholds has run for the current area and free-flow speed.
 * CalcServiceVols steps a volume up in tens, reusing GetSpeed and LOS, until the grade passes each
 * target.
 */
using System;
using System.Windows.Forms;

namespace Highplan
{
    public class CalcsMultiLane
    {
        /// <summary>
        /// Returns an array whose slots 1 to 6 hold v/c ratio, density, average speed, percent of
        /// free-flow speed, delay against free-flow speed and delay against the threshold speed, in
        /// that order; slot 0 is left at zero. Example: AADT 40000, K 0.09 and D 0.55 give 1980.
        /// With PHF 0.95, two lanes, 10% heavy vehicles on level terrain (factor 0.952), a median,
        /// no left-turn impact and location factor 1.0, the flow is 1980 / 1.809 ≈ 1095 per lane.
        /// That is below 1401, so speed equals free-flow speed.
        /// </summary>
        public static double[] MultilaneMOEs(double AADT, double Kfact, double Dfact, double PHF, double HVPct, int DirNumLanes, int FreeFlowSpeed, double Length, TerrainCategory Terrain, double LocAdjFact, bool LeftTurnImpact, bool MedianYN, double FacAdjFact, AreaType  Area, AnalysisType AnalType, bool SerVolTest)
        {
            double[] results = new double[7];
            double demand_volume;
            double hourly_vol_per_lane;
            int capacity = 0;

            // Base capacity and the shared threshold arrays are loaded only when SerVolTest is
            // false; otherwise capacity keeps its initial 0 and the arrays keep whatever an
            // earlier call left in them.
            if (!SerVolTest)
            {
                capacity = GetBaseCapacityPerLane(FreeFlowSpeed);
                GetvcRatios(FreeFlowSpeed);
                GetDensityThresholds(Area, FreeFlowSpeed);
            }

            demand_volume = AADT * Kfact * Dfact;
            // The denominator holds PHF, lane count and the same factor product as
            // CalcAdjustedCapacity, so the result is comparable to a per-lane capacity. The
            // left-turn and median terms are added to 1, e.g. left-turn impact with no median
            // gives 1 - 0.2 - 0.05 = 0.75.
            hourly_vol_per_lane = demand_volume / (PHF * DirNumLanes * HVfact(Terrain, HVPct) * (1 + LTAdjFact(LeftTurnImpact) + MedAdjFact(MedianYN)) * LocAdjFact);

            results[1] = hourly_vol_per_lane / capacity;
            results[3] = GetSpeed(FreeFlowSpeed, hourly_vol_per_lane);
            double ave_speed = results[3];
            // The threshold speed from CalcsTwoLaneSegment.LOSSpeedThresh is used only for the
            // second delay value below.
            int speed_threshold = CalcsTwoLaneSegment.LOSSpeedThresh(Area, AnalType);
            // Density is flow per lane divided by average speed, e.g. 1095 / 60 ≈ 18.3 at a
            // free-flow speed of 60.
            results[2] = hourly_vol_per_lane / ave_speed;
            results[4] = 100.0 * results[3]/ FreeFlowSpeed;
            // Each delay is travel time at the computed speed minus travel time at a reference
            // speed, and multiplying by 3600 turns the per-hour difference into seconds; at
            // free-flow speed the first delay is zero.
            results[5] = Length / results[3] - Length / (double)FreeFlowSpeed;
            results[5] *= 3600;
            results[6] = Length / results[3] - Length / (double)speed_threshold;
            results[6] *= 3600;
            // Clamped because a speed above the threshold speed would otherwise give a negative
            // delay.
            if (results[6] < 0)
                results[6] = 0;
            return results;
        }
        //method determines the influence of trucks, buses, and recreational vehicles on average vehicular speeds
        public static double HVfact(TerrainCategory terrain, double HVPct)
        {
            // The passenger-car equivalent is 1.5 on level terrain and 2.5 for every other terrain
            // category. Example: 10% heavy vehicles gives 1 / (1 + 0.1 × 0.5) ≈ 0.952 on level
            // ground and 1 / (1 + 0.1 × 1.5) ≈ 0.870 otherwise, while 0% gives exactly 1.
            double Et = (terrain == TerrainCategory.Level) ? 1.5 : 2.5;
            return (1 / (1 + (HVPct / 100) * (Et - 1)));
        }

        //Calculates capacity and density adjustments due to the presence of a median on a multilane highway segment
        public static double MedAdjFact(bool MedianYN)
        {
            // This is an additive term rather than a multiplier: callers add it to 1, so a missing
            // median lowers the combined factor by 0.05.
            return MedianYN ? 0.0 : -0.05;
        }

        //Calculates capacity and density adjustments due to presence of frequent left-turning traffic in the same direction as the subject traffic stream
        public static double LTAdjFact(bool LeftTurnImpact)
        {
            // Also an additive term; left-turn impact lowers the combined factor by 0.2.
            return LeftTurnImpact ? -0.2 : 0.0;
        }

        /// <summary>
        /// Maps the six supported free-flow speeds, 70 down to 45 in steps of 5, to positions 0 to
        /// 5 of ParmRanges.MultilaneBaseCapacityDefault; any other speed returns 0.
        /// </summary>
        public static int GetBaseCapacityPerLane(int FreeFlowSpeed)
        {
            int fac;
            switch (FreeFlowSpeed)
            {
                case 70:
                    fac = ParmRanges.MultilaneBaseCapacityDefault[0];
                    break;
                case 65:
                    fac = ParmRanges.MultilaneBaseCapacityDefault[1];
                    break;
                case 60:
                    fac = ParmRanges.MultilaneBaseCapacityDefault[2];
                    break;
                case 55:
                    fac = ParmRanges.MultilaneBaseCapacityDefault[3];
                    break;
                case 50:
                    fac = ParmRanges.MultilaneBaseCapacityDefault[4];
                    break;
                case 45:
                    fac = ParmRanges.MultilaneBaseCapacityDefault[5];
                    break;
                default:
                    fac = 0;
                    break;
            }

            return fac;
        }
        /// <summary>
        /// Multiplies the base capacity by the same factor product that MultilaneMOEs divides flow
        /// by, then rounds with Convert.ToInt32, which rounds to nearest with ties to even.
        /// Example: 2000 with a 0.952 heavy-vehicle factor, no median (0.95) and location factor 1
        /// gives 1809.52, which rounds to 1810.
        /// </summary>
        public static int CalcAdjustedCapacity(int BaseCapacity, TerrainCategory terrain, double HVPct, bool LeftTurnImpact, bool MedianYN, double LocAdjFact)
        {
            double totFactors = HVfact(terrain, HVPct) * (1 + LTAdjFact(LeftTurnImpact) + MedAdjFact(MedianYN)) * LocAdjFact;
            return Convert.ToInt32(Convert.ToDouble(BaseCapacity) * totFactors);
        }
        //gets the maximum v/c ratios for a multilane highway segment within 5 levels of service
        public static double[] max_v_c = new double[5];
        public static void GetvcRatios(int FreeFlowSpeed)
        {
            switch (FreeFlowSpeed)
            {
                case 70:
                    max_v_c[0] = 0.34;
                    max_v_c[1] = 0.56;
                    max_v_c[2] = 0.76;
                    max_v_c[3] = 0.9;
                    max_v_c[4] = 1;
                    break;
                case 65:
                    max_v_c[0] = 0.32;
                    max_v_c[1] = 0.53;
                    max_v_c[2] = 0.74;
                    max_v_c[3] = 0.9;
                    max_v_c[4] = 1;
                    break;
                case 60:
                    max_v_c[0] = 0.30;
                    max_v_c[1] = 0.49;
                    max_v_c[2] = 0.70;
                    max_v_c[3] = 0.90;
                    max_v_c[4] = 1;
                    break;
                case 55:
                    max_v_c[0] = 0.29;
                    max_v_c[1] = 0.47;
                    max_v_c[2] = 0.68;
                    max_v_c[3] = 0.88;
                    max_v_c[4] = 1;
                    break;
                case 50:
                    max_v_c[0] = 0.28;
                    max_v_c[1] = 0.45;
                    max_v_c[2] = 0.65;
                    max_v_c[3] = 0.86;
                    max_v_c[4] = 1;
                    break;
                case 45:
                    max_v_c[0] = 0.26;
                    max_v_c[1] = 0.43;
                    max_v_c[2] = 0.62;
                    max_v_c[3] = 0.82;
                    max_v_c[4] = 1;
                    break;
            }
        }

        /// <summary>
        /// Upper density bound for LOS A to E, read by LOS, so GetDensityThresholds must fill it
        /// first. In either area branch, a free-flow speed other than 45 to 70 in steps of 5 leaves
        /// entry 4 unchanged.
        /// </summary>
        public static double[] max_density = new double[5];
        public static void GetDensityThresholds(AreaType Area, int FreeFlowSpeed)
        {
            // Any area other than the two rural types takes the default branch with looser A to D
            // bounds. The rural bounds are tighter, e.g. density 15 is B outside rural areas but C
            // in them.
            switch (Area)
            {
                default:
                    max_density[0] = 10.0;
                    max_density[1] = 17.0;
                    max_density[2] = 24.0;
                    max_density[3] = 31.0;
                    switch (FreeFlowSpeed)
                    {
                        case 45:
                            max_density[4] = 39.0;
                            break;
                        case 50:
                            max_density[4] = 37.0;
                            break;
                        case 55:
                            max_density[4] = 35.0;
                            break;
                        case 60:
                        case 65:
                        case 70:
                            max_density[4] = 34.0;
                            break;
                    }
                    break;
                case AreaType.RuralDeveloped:
                case AreaType.RuralUndeveloped:
                    max_density[0] = 6.0;
                    max_density[1] = 14.0;
                    max_density[2] = 22.0;
                    max_density[3] = 29.0;
                    switch (FreeFlowSpeed)
                    {
                        case 45:
                            max_density[4] = 39.0;
                            break;
                        case 50:
                            max_density[4] = 37.0;
                            break;
                        case 55:
                            max_density[4] = 35.0;
                            break;
                        case 60:
                            max_density[4] = 34.0;
                            break;
                        case 65:
                            max_density[4] = 34.0;
                            break;
                        case 70:
                            max_density[4] = 34.0;
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Scans the bounds from A upward and returns the first letter whose bound is not exceeded,
        /// so a density exactly on a bound gets the better grade; anything above entry 4 is F.
        /// Example with rural thresholds: 22.0 gives C and 22.1 gives D.
        /// </summary>
        public static string LOS(double Density)
        {
            for (int i = 0; i <= 4; i++)
            {
                if (Density <= max_density[i])
                {
                    switch (i)
                    {
                        case 0:
                            return "A";
                        case 1:
                            return "B";
                        case 2:
                            return "C";
                        case 3:
                            return "D";
                        case 4:
                            return "E";
                    }
                }
            }
            return "F";
        }

        public static int GetLOSvalue(string LOS)
        {
            // Anything other than A to E, including F, an empty string or null, maps to 6. That is
            // above every target from 1 to 5 in the service-volume searches, so it ends them.
            return LOS == "A" ? 1 : LOS == "B" ? 2 : LOS == "C" ? 3 : LOS == "D" ? 4 : LOS == "E" ? 5 : 6;
        }
        /// <summary>
        /// Below 1401 per lane, speed stays at free-flow speed. Above that, it drops along a power
        /// curve whose coefficients depend on free-flow speed, and every speed other than 45, 50
        /// and 55 uses the 60 formula. Example: FFS 60 and 1800 give (18 - 13) × (400 / 800)^1.31 ≈
        /// 5 × 0.403, so speed ≈ 57.98.
        /// </summary>
        public static double GetSpeed(int FFS, double HourlyVolPerLane)
        {
            double Speed;

            if (HourlyVolPerLane < 1401)
            {
                Speed = FFS;
            }
            else
            {
                switch (FFS)
                {
                    case 45:
                        Speed = FFS - ((0.2 * FFS) - 6.2222) * Math.Pow((HourlyVolPerLane - 1400) / ((36 * FFS) - 1120), 1.31);
                        break;
                    case 50:
                        Speed = FFS - ((0.2326 * FFS) - 8.1395) * Math.Pow((HourlyVolPerLane - 1400) / ((33 * FFS) - 1050), 1.31);
                        break;
                    case 55:
                        Speed = FFS - ((0.1659 * FFS) - 5.3415) * Math.Pow((HourlyVolPerLane - 1400) / ((34.2 * FFS) - 1181), 1.31);
                        break;
                    case 60:
                        Speed = FFS - ((0.3 * FFS) - 13.0) * Math.Pow((HourlyVolPerLane - 1400) / ((28 * FFS) - 880), 1.31);
                        break;
                    default:
                        Speed = FFS - ((0.3 * FFS) - 13.0) * Math.Pow((HourlyVolPerLane - 1400) / ((28 * FFS) - 880), 1.31);
                        break;
                }
            }

            return Speed;
        }
        /// <summary>
        /// For 2, 3 and 4 lanes per direction and each LOS from 1 to 5, steps a peak-direction
        /// volume up by 10 until the grade is worse than the target, then stores the last volume
        /// that passed. The volume is not reset between LOS levels, so each search resumes where
        /// the previous grade failed. Along the way it writes AvgSpeed, Density and LOS into
        /// Seg.Results, which keep the last trial's values.
        /// </summary>
        public static void CalcServiceVols(ProjectData Project, HighwayData Highway, SegmentData Seg, ref Highplan.ServiceVolumes SerVol)
        {
            double FacAdjFact = (1 + CalcsMultiLane.LTAdjFact(Seg.LtImpact) + CalcsMultiLane.MedAdjFact(Seg.Median));

            // Et holds the heavy-vehicle factor returned by HVfact and is used as a divisor, as in
            // MultilaneMOEs.
            double Et = CalcsMultiLane.HVfact(Seg.Terrain, Highway.PctHeavyVeh);
            AreaType Area = Project.Area;
            int FreeFlowSpeed = Seg.FFSpeed;
            for (int DirNumLanes = 2; DirNumLanes <= 4; DirNumLanes++)
            {
                // Reset to 10 for each lane count; it is the trial peak-direction volume that the
                // loop below converts to flow per lane.
                int capacity = 10;
                for (int LOS = 1; LOS <= 5; LOS++)
                {
                    SerVol.PkDirVol[DirNumLanes, LOS] = 0;
                    SerVol.BothDirVol[DirNumLanes, LOS] = 0;
                    SerVol.AADT[DirNumLanes, LOS] = 0;
                    SerVol.Found[DirNumLanes, LOS] = false;

                    CalcsMultiLane.GetDensityThresholds(Area, FreeFlowSpeed);
                    double hourly_vol_per_lane;
                    do
                    {
                        hourly_vol_per_lane = capacity / ((Highway.PHF * DirNumLanes) * Et * FacAdjFact * Highway.LocAdjFactor);
                        Seg.Results.AvgSpeed = CalcsMultiLane.GetSpeed(Seg.FFSpeed, hourly_vol_per_lane);
                        Seg.Results.Density = hourly_vol_per_lane / Seg.Results.AvgSpeed;
                        Seg.Results.LOS = CalcsMultiLane.LOS(Seg.Results.Density);
                        int test_los_val = CalcsMultiLane.GetLOSvalue(Seg.Results.LOS);
                        if (test_los_val > LOS)
                        {
                            SerVol.PkDirVol[DirNumLanes, LOS] = Convert.ToInt32(capacity - 10);
                            // Rounds by adding 0.5 before Convert.ToInt32. Example: 1800 with D
                            // 0.55 gives 327.27 + 0.5, which becomes 328 and then 3280. With K
                            // 0.09, 3280 / 0.09 / 100 = 364.44 + 0.5, which becomes 365 and then
                            // 36500.
                            SerVol.BothDirVol[DirNumLanes, LOS] = Convert.ToInt32(SerVol.PkDirVol[DirNumLanes, LOS] / Highway.Dfactor / 10 + 0.5) * 10;
                            SerVol.AADT[DirNumLanes, LOS] = Convert.ToInt32(SerVol.BothDirVol[DirNumLanes, LOS] / Highway.Kfactor / 100 + 0.5) * 100;
                            SerVol.Found[DirNumLanes, LOS] = true;
                            // When the grade already fails within the first steps (trial volume 10
                            // to 40), the peak-direction volume is marked -1, and Found stays true
                            // so the loop ends.
                            if (capacity < 50)
                            {
                                SerVol.PkDirVol[DirNumLanes, LOS] = -1;
                                SerVol.Found[DirNumLanes, LOS] = true;
                            }
                        }
                        else
                        {
                            capacity += 10;
                        }
                    } while (!SerVol.Found[DirNumLanes, LOS]);
                }
            }
        }
    }
}
