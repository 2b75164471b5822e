/*
 * Estimates facility-wide measures for a two-lane highway made of segments joined by
 * intersections, and searches for the volumes at which its level of service changes.
 * TwoLaneFacilityMOEs walks the segments in order, turning AADT into hourly volumes and taking
 * segment measures from CalcsTwoLaneSegment. It also sizes the stretches each signal influences
 * with regression formulas and computes signal capacity and control delay. AvgSpd then combines
 * segment and signal delay into facility speed and percent delay, and Rate maps that to a letter.
 * ServiceVols reruns TwoLaneFacilityMOEs with rising trial volumes passed through the static AADT
 * field, and reads thresholds that Rate leaves in the static TMP_R array.
 */
using System;
using System.Collections.Generic;

namespace Highplan
{
    public class CalcsTwoLaneFacility
    {
        /// <summary>
        /// Trial AADT written by ServiceVols before each rerun; TwoLaneFacilityMOEs reads it in
        /// place of segment AADT only when VolTest is true.
        /// </summary>
        static long AADT;
        static string RF;
        static bool VT;
        static double LAF;
        static double PHF;
        static double PctHV;
        static double Dfactor;
        static double Len;
        static double FFS;
        static double Terrain;
        static double LTImpact;
        static double Median;
        static double PctNoPass;
        static double PassLaneLen;
        static double PTSF;
        static double AvgSpeed;
        static double PctFFS;
        static int SegAFreeSpeed;
        static int SegBBaseFreeFlowSpeed;
        static int SegCAdjustedFreeFlowSpeed;
        static int FFTraveltime;
        static double EffLenDown;
        static double EffLenUp;
        static int cyclelen;
        /// <summary>
        /// Holds the letter from the most recent call to Rate.
        /// </summary>
        static string LOS;

        /// <summary>
        /// Returns an eight-entry array: entry 3 is facility average speed in mph, 5 is seconds of
        /// travel time above free flow, 6 is seconds above a 65 mph reference and 7 is percent
        /// delay, while entries 0, 1, 2 and 4 stay zero. It also writes per-segment and
        /// per-intersection results into the passed lists and Highway.Results. Int[k] sits between
        /// segment k - 1 and segment k, so Int must hold entries up to index TotalSegs for AvgSpd.
        /// </summary>
        public static double[] TwoLaneFacilityMOEs(ProjectData Project, HighwayData Highway, List<SegmentData> SegTwoLane, List<IntersectionData> Int, bool VolTest)
        {
            const int TOTLIN = 65;
            double[] MOE = new double[8];
            string[] alos = new string[2];
            // Length and free-flow time are accumulated with += below, so they are cleared first;
            // ServiceVols calls this method many times on the same Highway object.
            Highway.Length = 0;
            Highway.Results.FFTravTime = 0;
            Highway.LOSMOE = ServiceMeasure.PctDelay;
            for (var i = 0; i <= HighwayData.TotalSegs - 1; i++)
            {
                // Skip equations for zero length at beginning and end of highway
                if (i == 0 && SegTwoLane[i].Length == 0)
                {
                    SegTwoLane[i].AdjLength = 0;
                    SegTwoLane[i].DownEffLen = 0;
                }
                else if (i == HighwayData.TotalSegs - 1 && SegTwoLane[i].Length == 0)
                {
                    SegTwoLane[i].AdjLength = 0;
                    SegTwoLane[i].UpEffLen = 0;
                }
                else
                {
                    if (i < HighwayData.TotalSegs)
                    {
                        // Peak-direction hourly volume is AADT × K × D, and off-peak is the other
                        // share of that hour: AADT 10000, K 0.09 and D 0.57 give 513 veh/h peak
                        // and 513 × 0.43 / 0.57 ≈ 387 off-peak.
                        if (!VolTest)
                        {
                            SegTwoLane[i].PkHrVol = SegTwoLane[i].AADT * Highway.Kfactor * Highway.Dfactor;
                            SegTwoLane[i].OffPkHrVol = SegTwoLane[i].PkHrVol * (1 - Highway.Dfactor) / Highway.Dfactor;
                        }
                        else
                        {
                            // In the service-volume search, the trial AADT from the static field
                            // is used for every segment, and OffPkHrVol keeps whatever value the
                            // segment already held.
                            SegTwoLane[i].PkHrVol = AADT * Highway.Kfactor * Highway.Dfactor;
                        }
                    }

                    // Peak volume is divided by PHF times one plus the ExhibitTables adjustments
                    // for left-turn impact and median; DirHrVol is stored on the segment and not
                    // read again in this method.
                    SegTwoLane[i].DirHrVol = SegTwoLane[i].PkHrVol / (Highway.PHF * (1 + ExhibitTables.GetNegativeAdjustment(SegTwoLane[i].LtImpact) + ExhibitTables.GetPositiveAdjustment(SegTwoLane[i].Median)));

                    // Compute Two Lane MOEs
                    SegTwoLane[i].Results.MOE = CalcsTwoLaneSegment.TwolaneMOEs(Highway.BaseCapacity, SegTwoLane[i].PkHrVol, SegTwoLane[i].OffPkHrVol, Highway.Dfactor, Highway.PHF, Highway.PctHeavyVeh, SegTwoLane[i].FFSpeed, SegTwoLane[i].Length / 5280, SegTwoLane[i].Terrain, Highway.LocAdjFactor, SegTwoLane[i].LtImpact, SegTwoLane[i].Median, SegTwoLane[i].PctNoPassZone, SegTwoLane[i].PassLaneLength / 5280, Project.Area, AnalysisType.TwoLaneFacility, Project.PassLaneConstraint, false);

                    // Only entries 2, 3 and 4 of the segment result array are copied out, as PTSF,
                    // average speed and percent of free-flow speed.
                    SegTwoLane[i].Results.PTSF = SegTwoLane[i].Results.MOE[2];
                    SegTwoLane[i].Results.AvgSpeed = SegTwoLane[i].Results.MOE[3];
                    SegTwoLane[i].Results.PctFFS = SegTwoLane[i].Results.MOE[4];

                    // Assign MOEs based on area type
                    alos = CalcsTwoLaneSegment.LOS(Project.Class, SegTwoLane[i].Results.PTSF, SegTwoLane[i].Results.AvgSpeed, SegTwoLane[i].Results.PctFFS, SegTwoLane[i].Results.vcRatio);
                    // Only the first of the two strings returned by LOS is kept.
                    SegTwoLane[i].Results.LOS = alos[0];

                    // Free Flow Travel Time
                    SegTwoLane[i].Results.FFTravTime = (SegTwoLane[i].Length / 5280) / SegTwoLane[i].FFSpeed * 3600d;
                    Highway.Results.FFTravTime += SegTwoLane[i].Results.FFTravTime;
                    // Int[i + 1] is the intersection at the downstream end of segment i; it sets
                    // how much of segment i ends in its upstream influence and how much of segment
                    // i + 1 starts in its downstream influence.
                    if (i < HighwayData.TotalInts)
                    {
                        if (Int[i + 1].CycleLen > 1)
                        {
                            // The second argument of EffLenUPstream receives Highway.Dfactor, and
                            // both calls use peak volume divided by PHF.
                            SegTwoLane[i].UpEffLen = EffLenUPstream(SegTwoLane[i].PkHrVol / Highway.PHF, Highway.Dfactor, Int[i + 1].PctLT, Int[i + 1].IsLTbay, Int[i + 1].CycleLen, Int[i + 1].gCthru);
                            SegTwoLane[i + 1].DownEffLen = EffLenDNstream(SegTwoLane[i].PkHrVol / Highway.PHF, Highway.PctHeavyVeh, Int[i + 1].PctLT, Int[i + 1].CycleLen, Int[i + 1].gCthru);
                        }
                        else if (Int[i + 1].CycleLen == 0)
                        {
                            SegTwoLane[i].UpEffLen = 0.05;
                            SegTwoLane[i + 1].DownEffLen = 0.05;
                        }
                        else if (Int[i + 1].CycleLen == 1)
                        {
                            SegTwoLane[i].UpEffLen = 0.05;
                            SegTwoLane[i + 1].DownEffLen = 0.05;
                        }
                        else if (Int[i + 1].CycleLen == -1)
                        {
                            SegTwoLane[i].UpEffLen = 0;
                            SegTwoLane[i + 1].DownEffLen = 0;
                        }

                    }
                    // AdjLength stays in feet, like Length and the two influence lengths
                    // subtracted from it, while Highway.Length accumulates miles.
                    SegTwoLane[i].AdjLength = SegTwoLane[i].Length - SegTwoLane[i].UpEffLen - SegTwoLane[i].DownEffLen;
                    Highway.Length = Highway.Length + SegTwoLane[i].Length / 5280;
                }

                // Int[i] is the intersection at the upstream end of segment i; only indexes 1
                // through 9 are evaluated, and a cycle code of -1 marks the entry as not
                // applicable.
                if (i > 0)
                {
                    if (i < 10)
                    {
                        if (Int[i].CycleLen > -1)
                        {
                            // Saturation flow is derived from the downstream segment's peak
                            // volume, SegTwoLane[i], while the through volume below uses the
                            // upstream segment i - 1.
                            Int[i].AdjSatFlow = AdjSatFlow(SegTwoLane[i].PkHrVol, Highway.PctHeavyVeh, Int[i].PctLT, Int[i].PctRT, Int[i].IsLTbay);
                            // Codes 0 and 1 are evaluated with an assumed 120 s cycle, matching
                            // the substitution SignalDelay makes for the same codes.
                            if (Int[i].CycleLen == 0 || Int[i].CycleLen == 1)
                            {
                                cyclelen = 120;
                            }
                            else
                            {
                                cyclelen = Int[i].CycleLen;
                            }
                            Int[i].EffGreen = cyclelen * Int[i].gCthru;
                            // Capacity is saturation flow scaled by the through green ratio, e.g.
                            // 1779 × 0.4 ≈ 712 veh/h.
                            Int[i].Capacity = Int[i].AdjSatFlow * Int[i].gCthru;
                            Int[i].PTXL = PTXL(Int[i].PctLT, Int[i].PctRT, Int[i].IsLTbay, Int[i].IsRTbay);
                            // Through volume is the upstream segment's peak flow rate less the
                            // turning share counted by PTXL: 513 / 0.95 = 540, and with PTXL 10
                            // keeping 90% this gives about 486.
                            Int[i].ThruVol = Convert.ToInt32(SegTwoLane[i - 1].PkHrVol / Highway.PHF * ((100 - Int[i].PTXL) / 100));
                            Int[i].Results.vcRatio = Math.Round(Int[i].ThruVol / Int[i].Capacity, 2);
                            // EffGreen / cyclelen equals gCthru, so the delay and letter follow
                            // from that ratio, the through volume and the capacity.
                            Int[i].Results.CtrlDelay = SignalDelay(cyclelen, Int[i].EffGreen / cyclelen, Int[i].ThruVol, Int[i].AdjSatFlow, Int[i].Capacity);
                            Int[i].Results.LOS = LOSsignal(Int[i].Results.CtrlDelay, Project.Area);
                        }
                        else
                        {
                            // Intersections marked -1 contribute no ratio or delay and report NA.
                            Int[i].Results.vcRatio = 0;
                            Int[i].Results.CtrlDelay = 0;
                            Int[i].Results.LOS = "NA";
                        }
                    }
                }
            }

            // Average Speed By Highway
            Highway.Results.PctDelay = AvgSpd(Highway, SegTwoLane, Int);
            MOE[8 - 1] = Highway.Results.PctDelay;
            // Rate also overwrites the static TMP_R thresholds for the project's class, and
            // ServiceVols then reports them.
            Highway.Results.LOS = Rate(Highway.Results.PctDelay, Project.Class);
            MOE[4 - 1] = Highway.Results.AvgSpeed;
            // Extra time over free flow in seconds: 6 miles at 46.96 mph take 460 s, and with 400
            // s of free-flow time this gives 60 s.
            MOE[6 - 1] = Highway.Length / Highway.Results.AvgSpeed * 3600 - Highway.Results.FFTravTime;
            // Extra time against a 65 mph reference: 6 miles at 50 mph take 432 s against about
            // 332 s, about 100 s. A faster facility gives a negative value, which is clamped to
            // zero below.
            MOE[7 - 1] = (Highway.Length / Highway.Results.AvgSpeed - Highway.Length / TOTLIN) * 3600;
            if (MOE[7 - 1] < 0)
            {
                MOE[7 - 1] = 0;
            }
            return MOE;
        }

        /// <summary>
        /// Adjusts a base of 1900 for heavy vehicles and right turns, with the local value 2.3
        /// entering as (2.3 - 1) per percent heavy. Example: 500 veh/h, 4% heavy, 10% right turns
        /// and no left bay give 1 / 1.052 ≈ 0.9506 and a right-turn share of 50 / 500 = 0.1. That
        /// share gives 1 - 0.015 = 0.985, and 1900 × 0.9506 × 0.985 ≈ 1779.
        /// </summary>
        static double AdjSatFlow(double PkHrVol, double PercentHV, double PercentLT, double PercentRT, bool isLTBay)
        {
            double RightTurnFactor;
            double HeavyVeh;

            double PHF = 2.3;
            double FHV = 1 / (1 + PercentHV * 0.01 * (PHF - 1));

            // Algebraically PkHrVol × PercentLT / 100; the right-turn line below has the same
            // form.
            double LeftTurnOpposingFlow = PkHrVol * (1 + PercentLT / 100) - PkHrVol;

            double RightTurnOpposingFlow = PkHrVol * (1 + PercentRT / 100) - PkHrVol;
            if (isLTBay)
            {
                // With a left-turn bay, the right-turn share is taken of the volume left after
                // removing left turners.
                RightTurnFactor = RightTurnOpposingFlow / (PkHrVol - LeftTurnOpposingFlow);

            }
            else
            {
                RightTurnFactor = RightTurnOpposingFlow / PkHrVol;
            }

            HeavyVeh = 1 - 0.15 * RightTurnFactor;
            return 1900 * FHV * HeavyVeh;
        }

        /// <summary>
        /// Returns the turning percentage removed from the through movement, counting only
        /// movements that have a bay: 10% left and 10% right give 10 with only a left bay, 20 with
        /// both bays and 0 with none.
        /// </summary>
        static double PTXL(double PctLT, double PctRT, bool isLTBay, bool isRTBay)
        {
            double PercentTruckOfTurningVehicles = 0;
            if (isLTBay && isRTBay)
            {
                PercentTruckOfTurningVehicles = PctLT + PctRT;
            }
            else if (isLTBay && !isRTBay)
            {
                PercentTruckOfTurningVehicles = PctLT;
            }
            else if (!isLTBay && isRTBay)
            {
                PercentTruckOfTurningVehicles = PctRT;
            }
            else
            {
                PercentTruckOfTurningVehicles = 0;
            }
            return PercentTruckOfTurningVehicles;

        }

        /// <summary>
        /// Logarithmic fit rounded to two decimals: a 90 s cycle gives 0.1005 × ln 90 − 0.0571 ≈
        /// 0.395, returned as 0.40. The cycle must be positive for the logarithm.
        /// </summary>
        public static double CalcGreenToCycleLengthRatio(int cycle)
        {
            double gcRatio = Math.Round((0.1005 * Math.Log(cycle) - 0.0571), 2, MidpointRounding.AwayFromZero);
            return gcRatio;
        }

        /// <summary>
        /// Returns an equivalent green ratio for an unsignalized intersection from quadratic fits
        /// in main-street volume, cross-street volume and left-turn fraction. Cross-street volume
        /// is taken as 1.5 times the main street for all-way stop and equal to it for every other
        /// control type. A separate set of coefficients applies with and without left-turn bays.
        /// </summary>
        public static double UnsignalizedGCratio(UnsignalControlType Control, bool LTBays, double MainStreetVol, double PctLeftTurns)
        {
            double gCratio = 0;
            double CrossStreetVol;
            switch (Control)
            {
                case UnsignalControlType.AllWayStop:
                    CrossStreetVol = 1.5 * MainStreetVol;
                    if (LTBays)
                    {
                        gCratio = 0.501495 + 0.000989 * MainStreetVol - 5e-06 * Math.Pow(MainStreetVol, 2) + 0.000578 * CrossStreetVol - 3e-06 * Math.Pow(CrossStreetVol, 2) - 0.136783 * (PctLeftTurns / 100) + 0.756259 * Math.Pow(PctLeftTurns / 100, 2);
                    }
                    else
                    {
                        gCratio = 0.556666 + 0.000968 * MainStreetVol - 6e-06 * Math.Pow(MainStreetVol, 2) + 0.000446 * CrossStreetVol - 3e-06 * Math.Pow(CrossStreetVol, 2) - 0.413692 * (PctLeftTurns / 100) + 0.707765 * Math.Pow(PctLeftTurns / 100, 2);
                    }
                    break;

                default:
                    CrossStreetVol = 1 * MainStreetVol;
                    if (LTBays)
                    {
                        gCratio = 0.637963 + 0.000971 * MainStreetVol - 4e-06 * Math.Pow(MainStreetVol, 2) - 0.00044 * CrossStreetVol + 4.24e-08 * Math.Pow(CrossStreetVol, 2) + 0.140119 * (PctLeftTurns / 100) + 1.196012 * Math.Pow(PctLeftTurns / 100, 2);
                    }
                    else
                    {
                        gCratio = 0.05336429 + 0.00403063 * MainStreetVol - 1.033e-05 * Math.Pow(MainStreetVol, 2) + 0.00136678 * CrossStreetVol - 2.91e-06 * Math.Pow(CrossStreetVol, 2) + 0.37614667 * (PctLeftTurns / 100) - 1.25347703 * Math.Pow(PctLeftTurns / 100, 2);
                    }
                    break;
            }
            // A negative fit is replaced by 0.1; positive results are not capped.
            if (gCratio < 0)
            {
                gCratio = 0.1;
            }
            return gCratio;
        }

        /// <summary>
        /// Control delay in seconds per vehicle, made of a uniform part d from the delay area of
        /// one cycle plus an incremental part d1 over a 0.25 h period. Example: a 90 s cycle, g/C
        /// 0.4, 486 veh/h, saturation 1779 and capacity 712 give d ≈ 22.3 s and d1 ≈ 2.2 s, about
        /// 24.5 s in total.
        /// </summary>
        public static double SignalDelay(int cycle, double gC, double thruVol, double adjSatFlowRate, double capacity)
        {
            double iTerm = 2;
            // A gC above 1 is capped at 1 for the flow terms. At exactly 1 the v3 line divides
            // zero by zero, which does not affect the result because it is forced to 0 below.
            double tempgC = Math.Min(gC, 1);
            if (cycle == 0 || cycle == 1)
            {
                cycle = 120;
            }
            double Cs = thruVol / 3600 * tempgC / gC;

            double v3 = thruVol / 3600 * (1 - tempgC) / (1 - gC);

            // Red time: 90 − 90 × 0.4 = 54 s.
            double c = cycle - cycle * gC;

            double X = thruVol / capacity;

            // Seconds to clear the queue built during red, from arrival and saturation rates per
            // second: 0.135 × 54 / (0.494 − 0.135) ≈ 20.3 s.
            double d2 = (v3 * c) / (adjSatFlowRate / 3600 - Cs);

            double d3 = 0.5 * v3 * (Math.Pow(c, 2)) + 0.5 * v3 * c * d2;

            // Triangular delay area per cycle divided by arrivals per cycle: about 270.8 / (0.135
            // × 90) ≈ 22.3 s.
            double d = d3 / (thruVol / 3600 * cycle);

            double k = 0.5;
            // With iTerm 2 the cubic gives 0.04012, just above the 0.04 floor.
            double I = Math.Max((-0.375 + 0.354 * iTerm - 0.091 * Math.Pow(iTerm, 2) + 0.00889 * Math.Pow(iTerm, 3)), 0.04);
            k = Math.Max(((1 - 2 * I) * (X - 0.5) + I), I);
            k = Math.Min(k, 0.5);
            double cf = 1;
            // Incremental delay, where 225 is 900 × 0.25; X 0.683, k 0.208 and capacity 712 give
            // about 2.2 s.
            double d1 = 225 * ((X - 1) + Math.Sqrt(Math.Pow((X - 1), 2) + (8 * k * cf * X / (0.25 * capacity))));
            double control_delay;
            // A ratio of exactly 1 means no red, so delay is zero.
            if (gC != 1)
            {
                control_delay = d + d1;
            }
            else
            {
                control_delay = 0;
            }
            return control_delay;
        }

        /// <summary>
        /// Maps control delay to a letter with two threshold sets: rural undeveloped and rural
        /// developed areas use 5, 10, 15, 25 and 40 s, and every other area uses 10, 20, 35, 55 and
        /// 80 s. Each bound is inclusive, so 25 s is D in a rural area, and anything past the last
        /// bound is F. The early returns for C and D give the same result as falling through.
        /// </summary>
        static string LOSsignal(double SerMeasure, AreaType AreaType)
        {
            string LOSsignals;
            bool otherArea = AreaType == AreaType.RuralUndeveloped | AreaType == AreaType.RuralDeveloped;
            if (otherArea)
            {
                double LOSA = 5;
                if (SerMeasure <= LOSA)
                {
                    LOSsignals = "A";
                }
                else
                {
                    bool b = SerMeasure > 5 & SerMeasure <= 10;
                    if (b)
                    {
                        LOSsignals = "B";
                    }
                    else
                    {
                        if (SerMeasure > 10 & SerMeasure <= 15)
                        {
                            LOSsignals = "C";
                            return LOSsignals;
                        }
                        if (SerMeasure > 15 & SerMeasure <= 25)
                        {
                            LOSsignals = "D";
                            return LOSsignals;
                        }
                        if (SerMeasure > 25 & SerMeasure <= 40)
                        {
                            LOSsignals = "E";
                        }
                        else
                        {
                            LOSsignals = "F";
                        }
                    }
                }
            }
            else
            {
                if (SerMeasure <= 10)
                {
                    LOSsignals = "A";
                }
                else
                {
                    if (SerMeasure > 10 & SerMeasure <= 20)
                    {
                        LOSsignals = "B";
                    }
                    else
                    {
                        if (SerMeasure > 20 & SerMeasure <= 35)
                        {
                            LOSsignals = "C";
                            return LOSsignals;
                        }
                        if (SerMeasure > 35 & SerMeasure <= 55)
                        {
                            LOSsignals = "D";
                            return LOSsignals;
                        }
                        if (SerMeasure > 55 & SerMeasure <= 80)
                        {
                            LOSsignals = "E";
                        }
                        else
                        {
                            LOSsignals = "F";
                        }
                    }
                }
            }

            return LOSsignals;
        }

        /// <summary>
        /// Shared percent-delay thresholds for A through D. Rate replaces them for classes 1 to 3
        /// and leaves them as last set for any other class, and ServiceVols reads them.
        /// </summary>
        static double[] TMP_R = { 9, 14, 20.5, 30 };
        /// <summary>
        /// Letters percent delay against TMP_R with inclusive upper bounds: class 2 with 15% delay
        /// falls in (12, 16] and gives B. Values above the fourth bound all give E.
        /// </summary>
        static string Rate(double Pdelay, int hwayClass)
        {
            int d = hwayClass;
            switch (d)
            {
                case 1:
                    TMP_R = new double[] { 9, 14, 20.5, 30 };

                    break;
                case 2:
                    TMP_R = new double[] { 12, 16, 23, 36.5 };

                    break;
                case 3:
                    TMP_R = new double[] { 9.5, 21.5, 36.5, 55.5 };

                    break;
            }
            if (Pdelay <= TMP_R[0])
            {
                LOS = "A";
            }
            else if (Pdelay > TMP_R[0] & Pdelay <= TMP_R[1])
            {
                LOS = "B";
            }
            else if (Pdelay > TMP_R[1] & Pdelay <= TMP_R[2])
            {
                LOS = "C";
            }
            else if (Pdelay > TMP_R[2] & Pdelay <= TMP_R[3])
            {
                LOS = "D";
            }
            else if (Pdelay > TMP_R[3])
            {
                LOS = "E";
            }

            return LOS;
        }

        /// <summary>
        /// Regression for the length at a segment's end lying in an intersection's upstream
        /// influence, used in feet by the caller. With a left-turn bay it depends on volume per
        /// 100, cycle, left-turn percentage and green ratio. Without one it uses cubic terms in
        /// volume per 500, the ratio of the first two arguments, cycle and left-turn percentage.
        /// </summary>
        static double EffLenUPstream(double VolInput, double VolOutput, double percentLeft, bool hasLeftTurnBay, int CycleLength, double PropGreen)
        {
            double effLen = 0;
            if (hasLeftTurnBay)
            {
                effLen = 266.66 + 3.047 * Math.Pow(VolInput / 100, 2) + 8.626 * CycleLength - 0.972 * (VolInput / 100) * percentLeft - 14.102 * CycleLength * PropGreen;

            }
            else
            {
                effLen = 412.02 + 57.997 * Math.Pow(VolInput / 500, 3) + 85.158 * Math.Pow((VolInput / VolOutput) * (1 - VolOutput) / 500, 3) - 3.656 * CycleLength + 0.033 * Math.Pow((VolInput / 500) * percentLeft, 3);
            }
            return effLen;
        }

        /// <summary>
        /// Linear fit for the length at a segment's start lying in an intersection's downstream
        /// influence. It rises with volume, heavy vehicles and cycle length, and falls with
        /// left-turn share times volume and with green time.
        /// </summary>
        static double EffLenDNstream(double VolOutput, double PercentHeavyVeh, double percentLeft, int CycleLength, double RatioGreenCycleLength)
        {
            return 701.34 + 51.016 * (VolOutput / 100) + 42.353 * PercentHeavyVeh + 13.833 * CycleLength - 1.701 * (VolOutput / 100) * percentLeft - 16.76 * CycleLength * RatioGreenCycleLength;
        }

        /// <summary>
        /// Rebuilds travel node by node. For each intersection i it takes the free part of segment
        /// i - 1 before it, both influence lengths around it and its control delay. When the next
        /// node is not a signal, it also takes the rest of segment i. Segment delay is time at
        /// average speed minus time at free-flow speed. Facility speed is total length over
        /// free-flow time plus delay, the returned percent delay is delay over free-flow time, and
        /// Highway.Results.AvgSpeed is written as a side effect.
        /// </summary>
        static double AvgSpd(HighwayData Highway, List<SegmentData> SegTwoLane, List<IntersectionData> Int)
        {
            // Declare Variables
            double TotLength = 0;
            double totdelay = 0;
            List<FacResults> r = new List<FacResults>();
            // Speed = Length / (Travel Time + Delay ) * 3600

            FacResults record;
            // One record per segment; index 0 is never filled, since the loops start at 1.
            for (var i = 0; i <= HighwayData.TotalSegs - 1; i++)
            {
                record = new FacResults();
                r.Add(record);
            }

            for (var i = 1; i <= HighwayData.TotalSegs - 1; i++)
            {
                // When the intersection at the start of segment i - 1 is a signal (code other than
                // -1, 0 or 1), its downstream influence length is removed too; otherwise only the
                // upstream one toward Int[i] is.
                if (Int[i - 1].CycleLen != -1 && Int[i - 1].CycleLen != 0 && Int[i - 1].CycleLen != 1)
                {
                    r[i].Len1 = (SegTwoLane[i - 1].Length - SegTwoLane[i - 1].UpEffLen - SegTwoLane[i - 1].DownEffLen) / 5280;
                }
                else
                {
                    r[i].Len1 = (SegTwoLane[i - 1].Length - SegTwoLane[i - 1].UpEffLen) / 5280;
                }
                r[i].Speed1 = SegTwoLane[i - 1].Results.AvgSpeed;
                if (r[i].Len1 != 0)
                {
                    // Example: 1.8 mi at 50 mph against 55 mph gives (0.036 − 0.0327) × 3600 ≈
                    // 11.8 s.
                    r[i].Delay1 = (r[i].Len1 / r[i].Speed1 - r[i].Len1 / SegTwoLane[i - 1].FFSpeed) * 3600;
                }
                else
                {
                    r[i].Delay1 = 0;
                }

                // Influence lengths add distance but no segment delay; only the control delay
                // Delay2 is charged there.
                r[i].Len2 = SegTwoLane[i - 1].UpEffLen / 5280;
                r[i].Len3 = SegTwoLane[i].DownEffLen / 5280;
                r[i].Delay2 = Int[i].Results.CtrlDelay;

                // The rest of segment i is counted here only when Int[i + 1] is not a signal;
                // otherwise it is picked up as Len1 of the next node.
                if (Int[i + 1].CycleLen != -1 && Int[i + 1].CycleLen != 0 && Int[i + 1].CycleLen != 1)
                {
                    r[i].Len4 = 0;
                }
                else if (SegTwoLane[i].Length != 0)
                {
                    r[i].Len4 = (SegTwoLane[i].Length - SegTwoLane[i].DownEffLen) / 5280;
                    r[i].Speed4 = SegTwoLane[i].Results.AvgSpeed;
                    r[i].Delay4 = (r[i].Len4 / r[i].Speed4 - r[i].Len4 / (SegTwoLane[i]).FFSpeed) * 3600;
                }
                else
                {
                    r[i].Len4 = 0;
                    r[i].Delay4 = 0;
                }
            }
            for (var i = 1; i <= HighwayData.TotalSegs - 1; i++)
            {
                // Nodes with code -1 add neither length nor delay to the facility totals.
                if (Int[i].CycleLen != -1)
                {
                    r[i].TotalLength = r[i].Len1 + r[i].Len2 + r[i].Len3 + r[i].Len4;
                    r[i].TotalDelay = r[i].Delay1 + r[i].Delay2 + r[i].Delay4;
                }
                else
                {
                    r[i].TotalLength = 0;
                    r[i].TotalDelay = 0;
                }
                TotLength += r[i].TotalLength;
                totdelay += r[i].TotalDelay;
            }
            // Example: 6 miles with 400 s of free-flow time and 60 s of delay give 6 / (460 /
            // 3600) ≈ 47.0 mph, and the next line gives 60 / 400 × 100 = 15%.
            Highway.Results.AvgSpeed = TotLength / ((Highway.Results.FFTravTime + totdelay) / 3600);
            double pctdelay = totdelay / Highway.Results.FFTravTime * 100;
            return pctdelay;
        }

        /// <summary>
        /// For each ALOS from 1 to 5, finds the highest peak-direction volume, in steps of 10
        /// veh/h, that still rates at that level, by rerunning the facility with trial volumes. The
        /// volume counter is not reset between levels, so each level's search starts where the
        /// previous one stopped. Results go into row 1 of the SerVol arrays, with columns 1 to 5
        /// for the levels.
        /// </summary>
        public static void ServiceVols(ProjectData Project, HighwayData Highway, List<SegmentData> SegTwoLane, List<IntersectionData> Int, ref ServiceVolumes SerVol)
        {
            const int TOLEVL = 10;

            int APct, ALOS;
            APct = TOLEVL;
            bool IsLosDone;
            ALOS = 1;
            do
            {
                SerVol.PkDirVol[1, ALOS] = 0;
                SerVol.BothDirVol[1, ALOS] = 0;
                SerVol.AADT[1, ALOS] = 0;
                SerVol.Found[1, ALOS] = false;
                do
                {
                    // Converts the trial peak-direction volume back to AADT. The rerun multiplies
                    // by K and D again, so the tested volume is APct up to the rounding of AADT to
                    // a whole number.
                    AADT = Convert.ToInt64(APct / (Highway.Kfactor * Highway.Dfactor));
                    Highway.Results.MOE = TwoLaneFacilityMOEs(Project, Highway, SegTwoLane, Int, true);
                    // The level is done once the facility rating, as a number from
                    // CalcsMultiLane.GetLOSvalue, exceeds the current level.
                    IsLosDone =
                        CalcsMultiLane.GetLOSvalue(Highway.Results.LOS) > ALOS;
                    if (IsLosDone)
                    {
                        // The last passing volume is 10 below the failing one. Example with D 0.57
                        // and K 0.09: failing at 400 gives 390, and 390 / 0.57 / 10 + 0.5 ≈ 68.9
                        // converts to 69, so 690 for both directions. Then 690 / 0.09 / 100 + 0.5
                        // ≈ 77.2 gives an AADT of 7700.
                        SerVol.PkDirVol[1, ALOS] = APct - 10;
                        SerVol.BothDirVol[1, ALOS] = Convert.ToInt32((SerVol.PkDirVol[1, ALOS] / Highway.Dfactor / 10) + 0.5) * 10;
                        SerVol.AADT[1, ALOS] = Convert.ToInt32((SerVol.BothDirVol[1, ALOS] / Highway.Kfactor / 100) + 0.5) * 100;
                        SerVol.Found[1, ALOS] = true;
                        // A failure below 50 veh/h stores -1 as the peak-direction volume, keeping
                        // the two-way and AADT values computed above.
                        if (APct < 50)
                        {
                            SerVol.PkDirVol[1, ALOS] = -1;
                            SerVol.Found[1, ALOS] = true;
                        }
                    }
                    else
                    {
                        APct += 10;
                    }
                    // Only levels 1 to 4 have a threshold in TMP_R, written with three decimals.
                    if (ALOS <= TMP_R.Length)
                    {
                        SerVol.ServMeasure[1, ALOS] = TMP_R[ALOS - 1].ToString("0.000");
                    }
                }
                while (!SerVol.Found[1, ALOS]);
                ALOS++;
            }
            while (ALOS <= 5);
        }

        /// <summary>
        /// Truncates toward zero to a multiple of 10: 57.9 gives 50 and -57.9 gives -50.
        /// </summary>
        public int Round10(double WhatToRound)
        {
            var RoundedNum = Convert.ToInt32(Math.Truncate(WhatToRound / 10) * 10);
            return RoundedNum;
        }
        public CalcsTwoLaneFacility() { }
        public string DataPath;
        static double[, ,] MOE2 = new double[10, 6, 5];
    }
}
