/*
 * Computes traffic performance for a signalized arterial built from numbered segments, where
 * segment i runs from intersection i to intersection i+1. CalcResults drives the segment loop and
 * chains the helper routines in order: turn shares, through volume, saturation flow, capacity,
 * v/c, control delay, running time, speed and letter grades. In multimodal mode it adds bicycle,
 * pedestrian and transit scores, then rolls the sums into Art[0]. The static flags OverVCMessage
 * and LTMessage carry warnings out of the helpers. ServiceVolsAuto and ServiceVolsSignalOnly reuse
 * the same helpers in stepwise volume searches and overwrite the intersection and segment fields
 * that CalcResults filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Artplan
{    
    public partial class Calculations
    {
        #region Public flags
        // THESE FLAGS ARE SET BY THE CALCULATION ROUTINES.
        public static bool OverVCMessage;
        /// <summary>
        /// Raised by QSratio when a left-turn queue needs more than the bay storage, that is a
        /// ratio above 1. Cleared only at the start of CalcResults, so it reports any bay overflow
        /// found during the latest run.
        /// </summary>
        public static bool LTMessage;
        #endregion


        #region Public worker routines

        /// <summary>
        /// Arrays are 1-based. Art[0] holds the arterial inputs and totals, and Seg[i] and SegMM[i]
        /// run from 1 to TotalSegs. Int must reach TotalSegs+1, because segment i ends at Int[i+1]
        /// while Int[i] supplies the upstream width added to its length. Results are written into
        /// these objects in place. Art[0].Length enters as the input length in miles; it is read
        /// for AvgSegLength and only then replaced by the summed length, so that order matters.
        /// </summary>
        public static void CalcResults(ref ProjectData Project, ref ArterialData[] Art, ref System.Collections.Generic.List<IntersectionData> Int, ref System.Collections.Generic.List<SegmentData> Seg, ref System.Collections.Generic.List<SegmentDataMM> SegMM)
        {
            // CALCULATIONS FOR MAIN HIGHWAY CAPACITY MANUAL METHODOLOGIES.

            // Declarations
            double ArtLengthMi = 0;
            // Lane-feet total (lanes times segment-plus-width feet); it is later divided by the
            // arterial length in feet to give a length-weighted average lane count.
            double LaneLengthSum = 0;
            // Sum of base free-flow travel times, which include intersection width; the arterial
            // base free-flow speed is derived from it.
            double ArtFFTime = 0;
            double ArtTravTimeSecs = 0;
            // Sum of free-flow travel times over segment length only, without intersection width;
            // it is subtracted from total travel time to give FFSdelay.
            double ArtFFTravTimeSecs = 0;
            // Holds the upstream intersection's v/c for the upstream filtering terms in SigDelay
            // and QSratio. For segment 1 it takes the downstream intersection's own v/c.
            double PrevVC;
            // Sum of downstream g/C values; together with CritgC it feeds WeightedgC.
            double TotgC = 0;
            // Seeded from Int[1], but the first loop pass replaces it with Int[2].gCthru; after
            // that it only falls, ending at the minimum over all downstream intersections.
            double CritgC = Int[1].gCthru;
            // Starts at 100, so the first segment speed below that replaces it. The result is used
            // only when OverVCMessage forces arterial LOS F.
            double MinSegSpeed = 100;
            double BusScoreSum = 0;
            // Two-element accumulators handed by ref to the accumulation routines on each
            // multimodal pass and reduced to arterial scores after the loop.
            double[] PedScores = new double[2];
            double[] BikeScores = new double[2];
            double[] BikeSidePathScores = new double[2];

            // INITIAL ASSIGNMENTS
            OverVCMessage = false;
            // Both flags are set true in this class only inside helper routines, so they must be
            // cleared here or a warning from an earlier run would carry over.
            LTMessage = false;
            // Compared with TotalSegs after the loop to decide whether the side path is
            // continuous, so it has to start at zero on every run.
            BicycleCalculations.NumSidePathSegments = 0;
            // Runs before the loop because every LOS lookup below reads ParmRanges threshold
            // arrays for this arterial's area and class.
            ParmRanges.GetLOSBoundaries(Art[0].Area, Art[0].Class);
            // Segment 1 has no upstream residual through flow to remove, so its AdjDDHV comes out
            // equal to DDHV.
            Int[1].ResidualThruVol = 0;

            // PHASE 1- SIGNAL TIMING, ADJUSTED CAPACITY, AND AUTO SPEED - INTERSECTION MODE
            for (int i = 1; i <= Art[0].TotalSegs; i++)
            {
                // Percentage of turning traffic served by bays. For example, a left bay only with
                // PctLT 15 gives 15, and ThruVolume then removes that share from the approach.
                Int[i + 1].LTBlockProb = PctTurnsExcLanes(Int[i + 1].isLTbay, Int[i + 1].isRTbay, Int[i + 1].PctLT, Int[i + 1].PctRT); // MAXIMUM PERCENT OF TURNS NOT EXCLUSIVELY IN TURN LANES
                // Int[i].ResidualThruVol was set on the previous pass, so the loop must run in
                // segment order. Multiplying by PHF turns that hourly flow back into the units of
                // DDHV.
                Seg[i].AdjDDHV = Seg[i].DDHV - Int[i].ResidualThruVol * Art[0].PHF; // REMOVES THROUGH TRAFFIC IN DOUBLE LEFT-TURN LANES FROM THE NEXT SEGMENT
                // Uses raw DDHV, not AdjDDHV. For example, DDHV 1000, PHF 0.9 and 15 percent
                // served by bays give 1000/0.9 × 0.85 ≈ 944 veh/h.
                Int[i + 1].ThruVol = ThruVolume(Art[0].PHF, Seg[i].DDHV, Int[i + 1].LTBlockProb); // INITIALLY DETERMINE THRU VOLUME FOR THIS SEGMENT
                // Regression estimate of the through flow that can get past the left-turn bay. It
                // receives the approach demand as an hourly rate and is compared with ThruVol
                // next.
                Int[i + 1].AdjThruVol = AdjustedThruVol(Seg[i].AdjDDHV / Art[0].PHF, Int[i + 1].PctLT, Int[i + 1].CycleLen, Int[i + 1].gCthru, Int[i + 1].GreenLeft, Int[i + 1].NumThLanes, Int[i + 1].NumLTlanes, Int[i + 1].LTbayLen); // ADJUSTED FLOW CALCULATIONS/OVERFLOW
                // The cap means the adjustment can only lower flow, which keeps ResidualThruVol at
                // zero or above.
                if (Int[i + 1].AdjThruVol > Int[i + 1].ThruVol)
                {
                    Int[i + 1].AdjThruVol = Int[i + 1].ThruVol; // NO ADJUSTMENT UPWARD!
                }
                // Through flow that could not pass. It is carried into the next segment's AdjDDHV
                // on the following pass.
                Int[i + 1].ResidualThruVol = Int[i + 1].ThruVol - Int[i + 1].AdjThruVol;
                // Residual flow per lane, scaled by ConstantTable entry 2 and divided by segment
                // length in feet. A zero residual gives a zero ratio.
                Seg[i].QStorageRatio = Int[i + 1].ResidualThruVol / Seg[i].NumLanes * ConstantTable.GetDouble(2) / Seg[i].Length;
                // Uses the adjusted through flow and the SegMM lane-width inputs, so it depends on
                // the clamping just above.
                Int[i + 1].AdjSatFlow = AdjSatFlow(Project.Mode, Art[0].Area, SegMM[i].OutsideLaneWidth, SegMM[i].NumOutsideLaneWidth, Int[i + 1].AdjThruVol, Art[0].BaseSatFlow, Art[0].PctHeavyVeh,
                    Int[i + 1].NumThLanes, Seg[i].MedType, Seg[i].PostSpeed, Int[i + 1].isLTbay, Int[i + 1].isRTbay, Int[i + 1].PctLT, Int[i + 1].PctRT, Int[i + 1].CycleLen); // SATURATION FLOW RATE OF THROUGH LANES
                // For example, saturation flow 1800, g/C 0.45 and 2 lanes give 1620 veh/h.
                Int[i + 1].Capacity = Capacity(Int[i + 1].AdjSatFlow, Int[i + 1].gCthru, Int[i + 1].NumThLanes); // CAPACITY (VEHICLES PER HOUR)
                // Continuing the example, 944 veh/h against 1620 gives v/c ≈ 0.58.
                Int[i + 1].vcRatio = vcRatio(Int[i + 1].AdjThruVol, Int[i + 1].Capacity); // VOLUME TO CAPACITY RATIO
                // True when v/c > 1/PHF, which is about 1.11 at PHF 0.9. It also raises
                // OverVCMessage for the whole run.
                Int[i + 1].OverCap = OverCapacityCheck(Int[i + 1].vcRatio, Art[0].PHF); // FIND IF THE INTERSECTION IS OVER CAPACITY
                // The first segment has no earlier intersection evaluated in this loop, so its own
                // downstream v/c serves as the upstream value and CritgC is reseeded from it.
                if (i == 1)
                {
                    PrevVC = Int[i + 1].vcRatio;
                    CritgC = Int[i + 1].gCthru;
                }
                else
                {
                    // Intersection i was evaluated on the previous pass, so its v/c is available
                    // as the upstream value for filtering.
                    PrevVC = Int[i].vcRatio;
                    if (Int[i + 1].gCthru < CritgC) // FIND CRITICAL (MIN) GCTHRU FOR ENTIRE ARTERIAL
                    {
                        CritgC = Int[i + 1].gCthru;
                    }
                }
                // Control delay at the downstream intersection, built from the adjusted through
                // flow and the v/c just computed.
                Int[i + 1].CtrlDelay = SigDelay(Art[0].SigControl, Int[i + 1].CycleLen, Int[i + 1].gCthru, Int[i + 1].ArvType, Int[i + 1].AdjThruVol, Int[i + 1].AdjSatFlow, Int[i + 1].NumThLanes, Int[i + 1].vcRatio, PrevVC); // SIGNAL SATURATION DELAY
                // Letter grade taken from the delay thresholds loaded at the start.
                Int[i + 1].LOS = LOSintersection(Int[i + 1].CtrlDelay); // INTERSECTION AUTO LOS

                // PHASE 2.1 - AUTO SPEED - SEGMENT MODE
                if (Project.FFScalc == FFSoption.UseSpeedLimitAsFFS)
                {
                    // Sets only the base speed. Seg[i].FFSpeed keeps whatever value it already
                    // holds, and that is what RunningTime and FFTravTime read below. Any other
                    // FFScalc value leaves both speeds unchanged.
                    Seg[i].BaseFFSpeed = Seg[i].PostSpeed;
                }
                else if (Project.FFScalc == FFSoption.UseCalcFFS)
                {
                    // Base speed comes from posted speed, median type, curb share and access
                    // density. FreeFlowSpeed then scales it down for short segments, including
                    // intersection width.
                    Seg[i].BaseFFSpeed = BaseFreeFlowSpeed(Art[0].Area, Seg[i].PostSpeed, Seg[i].MedType, Seg[i].NumLanes, Seg[i].Length);
                    Seg[i].FFSpeed = FreeFlowSpeed(Seg[i].BaseFFSpeed, Seg[i].Length, Int[i].Width);
                }
                // Midblock flow is the hourly rate of AdjDDHV, so removing residual through flow
                // also shortens running time.
                Seg[i].RunTime = RunningTime(Art[0].Area, Seg[i].FFSpeed, Seg[i].AdjDDHV / Art[0].PHF, Seg[i].NumLanes, Seg[i].Length, Int[i].Width, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity);
                // Segment plus width in feet over running time, converted by ConstantTable entry
                // 3. The bike, pedestrian and transit models read this speed.
                Seg[i].RunSpeed = (Seg[i].Length + Int[i].Width) / Seg[i].RunTime * ConstantTable.GetDouble(3);
                // Base time covers segment plus intersection width, while FFTravTime below covers
                // segment length only, so the two arterial sums span different distances.
                Seg[i].BaseFFTravTime = BaseFFTravTime((Seg[i].Length + Int[i].Width), Seg[i].BaseFFSpeed);
                Seg[i].FFTravTime = FFTravTime(Seg[i].Length, Seg[i].FFSpeed);
                // Travel time is running time plus the downstream intersection's control delay.
                Seg[i].TravTime = Seg[i].RunTime + Int[i + 1].CtrlDelay;
                Seg[i].AvgSpeed = SegAvgSpeed((Seg[i].Length + Int[i].Width), Seg[i].TravTime);
                // Average speed as a fraction of base free-flow speed.
                Seg[i].SpeedRatio = Seg[i].AvgSpeed / Seg[i].BaseFFSpeed;
                // Keeps the slowest segment speed for the over-capacity override after the loop.
                if (Seg[i].AvgSpeed < MinSegSpeed)
                {
                    MinSegSpeed = Seg[i].AvgSpeed;
                }
                // Segment letter grade from the speed thresholds.
                Seg[i].LOS = LOSsegmentAuto(Seg[i].AvgSpeed);

                // PHASE 2.2 - AUTO SPEED - ARTERIAL MODE
                if (Int[i + 1].isLTbay == true)
                {
                    // Only approaches with a left-turn bay get a queue-to-storage ratio, and
                    // QSratio may raise LTMessage. Approaches without a bay get 0.
                    Int[i + 1].QSratio = QSratio(Int[i + 1].AdjSatFlow, Seg[i].AdjDDHV, Art[0].PHF, Int[i + 1].PctLT, Art[0].SigControl, Int[i + 1].CycleLen, Int[i + 1].GreenLeft, PrevVC, Int[i + 1].NumLTlanes, Int[i + 1].LTbayLen, Int[i + 1].LTphasing); // QUEUE TO STORAGE RATIO
                }
                else
                {
                    Int[i + 1].QSratio = 0;
                }
                // Running arterial sums. Lengths are feet converted to miles and include each
                // upstream intersection width.
                ArtFFTime = ArtFFTime + Seg[i].BaseFFTravTime;
                ArtFFTravTimeSecs = ArtFFTravTimeSecs + Seg[i].FFTravTime;
                ArtLengthMi = ArtLengthMi + ((Seg[i].Length + Int[i].Width) / CONVERSION.FT_PER_MILE);
                ArtTravTimeSecs = ArtTravTimeSecs + Seg[i].TravTime;
                TotgC = TotgC + Int[i + 1].gCthru;
                // Lane-feet, used for the weighted average lane count.
                LaneLengthSum = LaneLengthSum + (Seg[i].NumLanes * (Seg[i].Length + Int[i].Width));

                // PHASE 3.1 - BIKE
                if (Project.Mode == ModeType.Multimodal)
                {
                    /*** BIKE LINK LOS ***/
                    SegMM[i].BikeLinkPoints = BicycleCalculations.BicycleLinkLOSpoints(Seg[i].AdjDDHV / Art[0].PHF, Art[0].PctHeavyVeh,
                        Seg[i].NumLanes, Seg[i].MedType, Seg[i].RunSpeed, SegMM[i].BikeLaneExists, SegMM[i].OutsideLaneWidth, SegMM[i].NumOutsideLaneWidth,
                        SegMM[i].PaveCond, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity);
                    // Points are turned into a letter through the shared multimodal scale.
                    SegMM[i].BikeLinkLOS = CalculationsMM.MultimodalLOS(SegMM[i].BikeLinkPoints);

                    /*** BIKE INTERSECTION LOS ***/
                    SegMM[i].BikeIntPoints = BicycleCalculations.BicycleIntLOSpoints(Seg[i].AdjDDHV / Art[0].PHF, Seg[i].FFSpeed,
                        Int[i + 1].PctRT, Int[i + 1].gCthru, Int[i + 1].CycleLen,
                        Int[i + 1].Width, Int[i + 1].NumThLanes, Art[0].Area, SegMM[i].OutsideLaneWidth,
                        SegMM[i].NumOutsideLaneWidth, SegMM[i].BikeLaneExists, Seg[i].OnStreetParkingExists);
                    SegMM[i].BikeIntLOS = CalculationsMM.MultimodalLOS(SegMM[i].BikeIntPoints);

                    /*** BIKE SEGMENT LOS ***/
                    SegMM[i].BikeSegPoints = BicycleCalculations.BicycleSegLOSpoints(SegMM[i].BikeLinkPoints, SegMM[i].BikeIntPoints, Seg[i].Length, Int[i + 1].Width);
                    // Segment score combines the link and intersection points, using segment
                    // length and downstream intersection width.
                    SegMM[i].BikeSegLOS = CalculationsMM.MultimodalLOS(SegMM[i].BikeSegPoints);

                    /*** BIKE SIDEPATH LOS ***/
                    SegMM[i].BikeSidePathPoints = BicycleCalculations.BicycleSidePathSegLOSPoints(false,
                        Seg[i].RunSpeed, SegMM[i].SidePathExists, SegMM[i].SidePathSeparation);
                    // Side path uses its own grading routine rather than MultimodalLOS.
                    SegMM[i].BikeSidePathLOS = BicycleCalculations.SidePathLOS(SegMM[i].BikeSidePathPoints);

                    /*** PEDESTRIAN LINK LOS ***/
                    for (int j = 0; j < 3; j++)
                    {
                        // Points are computed for all three subsegments, including empty ones.
                        // Only subsegments with a positive share get a letter; the others are set
                        // to null.
                        SegMM[i].SubSeg[j].SubSegLOSpoints = LosCalculator3.ComputeSubSegmentPedLos(Seg[i].AdjDDHV / Art[0].PHF, Seg[i].NumLanes, Seg[i].MedType, Seg[i].RunSpeed,
                            SegMM[i].OutsideLaneWidth, SegMM[i].NumOutsideLaneWidth, SegMM[i].BikeLaneExists, SegMM[i].SubSeg[j].SubSegPct,
                            SegMM[i].SubSeg[j].Sidewalk, SegMM[i].SubSeg[j].SidewalkSep, SegMM[i].SubSeg[j].SidewalkBarrier, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity);
                        if (SegMM[i].SubSeg[j].SubSegPct > 0)
                        {
                            SegMM[i].SubSeg[j].SubSegPedLOS = CalculationsMM.MultimodalLOS(SegMM[i].SubSeg[j].SubSegLOSpoints);
                        }
                        else
                        {
                            SegMM[i].SubSeg[j].SubSegPedLOS = null;
                        }
                    }
                    // Subsegment points are weighted by their shares and by segment length into
                    // one link score.
                    SegMM[i].PedLinkPoints = LosCalculator3.ComputeWeightedLosPoints(SegMM[i].SubSeg[0].SubSegLOSpoints,
                        SegMM[i].SubSeg[1].SubSegLOSpoints, SegMM[i].SubSeg[2].SubSegLOSpoints, SegMM[i].SubSeg[0].SubSegPct,
                        SegMM[i].SubSeg[1].SubSegPct, SegMM[i].SubSeg[2].SubSegPct, Seg[i].Length);
                    SegMM[i].PedLinkLOS = CalculationsMM.MultimodalLOS(SegMM[i].PedLinkPoints);

                    /*** PEDESTRIAN INTERSECTION LOS ***/
                    SegMM[i].PedIntPoints = LosCalculator3.ComputeCrossingDelayScore(Seg[i].AdjDDHV / Art[0].PHF,
                        Seg[i].PostSpeed, Int[i + 1].PctRT, Int[i + 1].gCthru, Int[i + 1].CycleLen,
                        Int[i + 1].ArvType, Int[i + 1].Width, Art[0].Area);
                    SegMM[i].PedIntLOS = CalculationsMM.MultimodalLOS(SegMM[i].PedIntPoints);

                    /*** PEDESTRIAN SEGMENT LOS ***/
                    SegMM[i].PedSegPoints = LosCalculator3.ComputeLinearEstimate(SegMM[i].PedLinkPoints, SegMM[i].PedIntPoints);
                    SegMM[i].PedSegLOS = CalculationsMM.MultimodalLOS(SegMM[i].PedSegPoints);

                    /*** TRANSIT LOS ***/
                    SegMM[i].BusPoints = LosCalculator.ComputeServiceFactor(Art[0].Class, Seg[i].NumLanes, Seg[i].RunSpeed, Seg[i].AvgSpeed, Seg[i].Length,
                        Seg[i].MedType, Seg[i].AdjDDHV / Art[0].PHF, Int[i + 1].CtrlDelay, SegMM[i].BusFrequency,
                        SegMM[i].Amenities, SegMM[i].PassLoadFactor, SegMM[i].BusStop, SegMM[i].PedLinkLOS);
                    SegMM[i].BusLOS = LosCalculator.GetLosGrade(SegMM[i].BusPoints);

                    // Length-weighted sums for the arterial averages. The bus sum weights by
                    // segment length plus upstream width; the others weight by segment length
                    // only.
                    BicycleCalculations.AccumulateBikeScores(ref BikeScores, SegMM[i].BikeLinkPoints, Seg[i].Length);
                    BicycleCalculations.AccumulateSidePathScores(ref BikeSidePathScores, SegMM[i].BikeSidePathPoints, Seg[i].Length);
                    LosCalculator3.AccumulateSegmentTotals(ref PedScores, SegMM[i].PedLinkPoints, Seg[i].Length);
                    LosCalculator.AddWeightedValue(ref BusScoreSum, SegMM[i].BusPoints, Seg[i].Length + Int[i].Width);
                } /* END IF MULTIMODAL */
            }

            // Reads the input Art[0].Length in miles before it is replaced a few statements below.
            // Multiplying by FT_PER_MILE makes the result feet per segment.
            Art[0].AvgSegLength = Art[0].Length * CONVERSION.FT_PER_MILE / Art[0].TotalSegs;
            // Blends the critical g/C with the mean of the remaining intersections.
            Art[0].WtdgC = WeightedgC(Art[0].TotalSegs, TotgC, CritgC);
            // Seconds of travel beyond free-flow time along the arterial.
            Art[0].FFSdelay = FFSDelay(ArtTravTimeSecs, ArtFFTravTimeSecs);
            // Delay beyond the time needed at the area's reference speed, floored at zero.
            Art[0].ThreshDelay = ThresholdDelay(Art[0].Area, ArtTravTimeSecs, ArtLengthMi);
            // Miles over seconds, scaled by SEC_PER_HR, gives speed in miles per hour.
            Art[0].AvgSpeed = CONVERSION.SEC_PER_HR * ArtLengthMi / ArtTravTimeSecs;
            Art[0].BaseFreeFlowSpeed = CONVERSION.SEC_PER_HR * ArtLengthMi / ArtFFTime;
            Art[0].SpeedRatio = Art[0].AvgSpeed / Art[0].BaseFreeFlowSpeed;
            // Arterial grade from average speed. It may be overridden just below.
            Art[0].LOS = LOSsegmentAuto(Art[0].AvgSpeed);
            // From here on Art[0].Length is the summed length including intersection widths;
            // ComputeRatio reads this value further down.
            Art[0].Length = ArtLengthMi;
            // Lane-feet over arterial feet gives the length-weighted lane count.
            Art[0].AvgLanes = LaneLengthSum / (ArtLengthMi * CONVERSION.FT_PER_MILE);
            // Any over-capacity intersection forces arterial LOS F and reports the slowest segment
            // speed instead of the average.
            if (OverVCMessage)
            {
                Art[0].AvgSpeed = MinSegSpeed;
                Art[0].LOS = "F";
            } /* END IF */

            if (Project.Mode == ModeType.Multimodal)
            {
                /* *** BIKE ARTERIAL SCORE AND LOS *** */
                Art[0].TotBikePoints = BicycleCalculations.ArterialBikeLOSScore(BikeScores);
                Art[0].TotBikeLOS = CalculationsMM.MultimodalLOS(Art[0].TotBikePoints);

                /* *** BIKE SIDEPATH ARTERIAL SCORE AND LOS *** */
                if (Convert.ToDouble(BicycleCalculations.NumSidePathSegments) / Convert.ToDouble(Art[0].TotalSegs) == 1.0)
                {
                    Art[0].SidePathContinuousYN = true;
                }
                else
                {
                    Art[0].SidePathContinuousYN = false;
                }
                if (Art[0].SidePathContinuousYN == true)
                {
                    Art[0].TotBikeSidePathPoints = BicycleCalculations.ArterialBikeSidePathLOSScore(BikeSidePathScores);
                    Art[0].TotBikeSidePathLOS = BicycleCalculations.SidePathLOS(Art[0].TotBikeSidePathPoints);
                }
                else
                {
                    // When the side path is not continuous, a score from ConstantTable entry 7 is
                    // paired with the grade "NA".
                    Art[0].TotBikeSidePathPoints = ConstantTable.GetDouble(7);
                    Art[0].TotBikeSidePathLOS = "NA";
                }

                /* *** PEDESTRIAN ARTERIAL SCORE AND LOS *** */
                Art[0].TotPedPoints = LosCalculator3.ComputeMeanFromSums(ref PedScores);
                Art[0].TotPedLOS = CalculationsMM.MultimodalLOS(Art[0].TotPedPoints);

                /* *** TRANSIT ARTERIAL SCORE AND LOS *** */
                Art[0].TotBusPoints = LosCalculator.ComputeRatio(ref BusScoreSum, Art[0].Length);
                Art[0].TotBusLOS = LosCalculator.GetLosGrade(Art[0].TotBusPoints);
            } /* END IF */
        }

        /// <summary>
        /// Segment-mode control delay: uniform delay d1 multiplied by a progression term d2, plus
        /// incremental delay d3. It takes capacity directly rather than computing it, and it
        /// returns 0 when g/C is exactly 1.
        /// </summary>
        public static double SigDelayHCM2000(SigControlType control, int cycle, double gC, int arvType, double cap, double vc, double prevVC)
        {
            // SEGMENT MODE DELAY CALCULATIONS DIFFER FROM THOSE IN INTERSECTION MODE.

            // DECLARATIONS
            double d1, d2, d3;
            double PR;
            double f_p;
            double d3A;
            double d3B;
            double SupSatMult;
            double Delay;

            // Assignments
            if (vc <= 1.0)
            {
                // Uniform delay below capacity. For example, a 100 s cycle with g/C 0.4 and v/c
                // 0.8 gives 0.5 × 100 × 0.36 / 0.68 ≈ 26.5 s.
                d1 = 0.5 * cycle * (1 - gC) * (1 - gC) / (1 - gC * vc);
            }
            else if (gC == 1)
            {
                // A g/C of 1 means no red time, so there is no uniform delay.
                d1 = 0.0;
            }
            else
            {
                // Above capacity v/c is treated as 1. The denominator becomes 1 - gC, and d1
                // reduces to 0.5 × cycle × (1 - gC).
                d1 = 0.5 * cycle * (1 - gC) * (1 - gC) / (1 - gC);
            }

            // Platoon ratio and supplemental factor both depend only on arrival type.
            PR = PlatoonRatio(arvType);
            f_p = SupplementalPlatoonAdjFact(arvType);
            // Share of vehicles arriving on green, capped at 1.
            d3A = PR * gC;
            if (d3A > 1.0)
            {
                d3A = 1.0;
            }
            // Incremental-delay calibration term. It is 0.5 unless control is fully actuated; then
            // it is ConstantTable entry 9 up to v/c 0.5 and rises linearly with v/c above that.
            SupSatMult = 0.5;
            if (control == SigControlType.FullyActuated)
            {
                if (vc <= 0.5)
                {
                    SupSatMult = ConstantTable.GetDouble(9);
                }
                else
                {
                    SupSatMult = ConstantTable.GetDouble(10) * (vc - 0.5) + ConstantTable.GetDouble(9);
                }
            }

            // UPSTREAM FILTERING ADJUSTMENT
            if (prevVC >= 1.0)
            {
                d3B = ConstantTable.GetDouble(11);
            }
            else
            {
                d3B = 1 - ConstantTable.GetDouble(12) * (System.Math.Pow(prevVC, ConstantTable.GetDouble(13)));
            }
            // Incremental delay grows with v/c and shrinks as capacity rises. It combines the
            // calibration term, the filtering factor and the table constants.
            d3 = ConstantTable.GetDouble(14) * (vc - 1 + System.Math.Sqrt((vc - 1) * (vc - 1) + ConstantTable.GetDouble(15) * SupSatMult * d3B * vc / (ConstantTable.GetDouble(16) * cap)));
            if (gC != 1)
            {
                // d2 scales uniform delay for progression: a larger share arriving on green (d3A)
                // reduces it.
                d2 = (1 - d3A) * f_p / (1 - gC);
                Delay = d1 * d2 + d3;
            }
            else
            {
                Delay = 0;
            }
            return Delay;
        }

        /// <summary>
        /// Running speed from a linear model whose intercept and slopes are chosen by matching
        /// FFSpeed against a list of table speeds. The model is linear in signal density and
        /// per-lane volume; a speed matching none of the table values uses the last equation set.
        /// </summary>
        public static double RunningSpeed(double FFSpeed, double segLength, double segVol, int numLanes)
        {
            // DECLARATIONS
            double SignalDensity;
            double midSegVol;
            double Spd;

            //Assignments
            SignalDensity = CONVERSION.FT_PER_MILE / segLength;
            if (SignalDensity > ConstantTable.GetDouble(17))
            {
                SignalDensity = ConstantTable.GetDouble(17);
            }

            // Per-lane volume, capped at ConstantTable entry 18.
            midSegVol = segVol / Convert.ToDouble(numLanes);
            if (midSegVol > ConstantTable.GetDouble(18))
            {
                midSegVol = ConstantTable.GetDouble(18);
            }

            // Exact double equality: FFSpeed must equal a table value exactly to select its
            // equation, or it falls through to the final set.
            if (FFSpeed == ConstantTable.GetDouble(19))
            {
                Spd = ConstantTable.GetDouble(20) - ConstantTable.GetDouble(21) * SignalDensity - ConstantTable.GetDouble(22) * midSegVol;
            }
            else if (FFSpeed == ConstantTable.GetDouble(23))
            {
                Spd = ConstantTable.GetDouble(24) - ConstantTable.GetDouble(25) * SignalDensity - ConstantTable.GetDouble(26) * midSegVol;
            }
            else if (FFSpeed == ConstantTable.GetDouble(27))
            {
                Spd = ConstantTable.GetDouble(28) - ConstantTable.GetDouble(29) * SignalDensity - ConstantTable.GetDouble(30) * midSegVol;
            }
            else if (FFSpeed == ConstantTable.GetDouble(31))
            {
                Spd = ConstantTable.GetDouble(32) - ConstantTable.GetDouble(33) * SignalDensity - ConstantTable.GetDouble(34) * midSegVol;
            }
            else if (FFSpeed == ConstantTable.GetDouble(35))
            {
                Spd = ConstantTable.GetDouble(36) - ConstantTable.GetDouble(37) * SignalDensity - ConstantTable.GetDouble(38) * midSegVol;
            }
            else if (FFSpeed == ConstantTable.GetDouble(39))
            {
                Spd = ConstantTable.GetDouble(40) - ConstantTable.GetDouble(41) * SignalDensity - ConstantTable.GetDouble(42) * midSegVol;
            }
            else if (FFSpeed == ConstantTable.GetDouble(43))
            {
                Spd = ConstantTable.GetDouble(44) - ConstantTable.GetDouble(45) * SignalDensity - ConstantTable.GetDouble(46) * midSegVol;
            }
            else
            {
                Spd = ConstantTable.GetDouble(47) - ConstantTable.GetDouble(48) * SignalDensity - ConstantTable.GetDouble(49) * midSegVol;
            }

            return Spd;
        }
        #endregion

        #region Helper routines

        /// <summary>
        /// Sums only the turn percentages that have their own bays. Both bays with 10 and 8 give
        /// 18; no bays give 0.
        /// </summary>
        public static int PctTurnsExcLanes(bool LTlane, bool RTlane, int PctLT, int PctRT) // SECTION 15.4.1 UPDATED
        {
            if (LTlane == true && RTlane == true)
            {
                return PctLT + PctRT;
            }
            else if (LTlane == true && RTlane == false)
            {
                return PctLT;
            }
            else if (LTlane == false && RTlane == true)
            {
                return PctRT;
            }
            return 0;
        }

        /// <summary>
        /// Hourly flow with the bay-served turn share removed. PTXL is in percent, hence the
        /// division by 100.
        /// </summary>
        public static double ThruVolume(double PHF, double DDHV, int PTXL)
        {
            double ThruVol;
            ThruVol = DDHV / PHF * (1.0 - Convert.ToDouble(PTXL) / 100);
            return ThruVol;
        }

        /// <summary>
        /// Saturation flow per lane times green share times lanes.
        /// </summary>
        public static double Capacity(double AdjSatFlow, double gCratio, double NumLanes)
        {
            return AdjSatFlow * gCratio * NumLanes;
        }

        /// <summary>
        /// Plain double division, so zero capacity yields infinity or NaN rather than an exception.
        /// </summary>
        public static double vcRatio(double ThruVolume, double Capacity)
        {
            return ThruVolume / Capacity;
        }

        /// <summary>
        /// Testing v/c against 1/PHF is the same as testing v/c × PHF &gt; 1. This routine only
        /// raises the shared flag and never lowers it.
        /// </summary>
        public static bool OverCapacityCheck(double vcRatio, double PHF)
        {
            if (vcRatio > 1.0 / PHF)
            {
                OverVCMessage = true;
                return true;
            } /* END IF */
            return false;
        }

        /// <summary>
        /// Default g/C by cycle-length band. Below the GetInt(4) bound it uses a polynomial in
        /// cycle length floored at ConstantTable entry 57. Each higher band, up to and beyond
        /// GetInt(9), returns a fixed table value.
        /// </summary>
        public static double CalcGreenToCycleLengthRatio(int cycle)
        {
            double GtoCRatioDefault = 0;

            // Set defaults based on cycle length
            if (cycle < ConstantTable.GetInt(4))
            {
                GtoCRatioDefault = System.Math.Max(ConstantTable.GetDouble(50) * System.Math.Pow((double)cycle, ConstantTable.GetDouble(51)) - ConstantTable.GetDouble(52) * System.Math.Pow((double)cycle, 2) + ConstantTable.GetDouble(54) * cycle - ConstantTable.GetDouble(55), ConstantTable.GetDouble(56));
            }
            else if (cycle < ConstantTable.GetInt(5))
            {
                GtoCRatioDefault = ConstantTable.GetDouble(57);
            }
            else if (cycle >= ConstantTable.GetInt(5) && cycle < ConstantTable.GetInt(6))
            {
                GtoCRatioDefault = ConstantTable.GetDouble(58);
            }
            else if (cycle >= ConstantTable.GetInt(6) && cycle < ConstantTable.GetInt(7))
            {
                GtoCRatioDefault = ConstantTable.GetDouble(59);
            }
            else if (cycle >= ConstantTable.GetInt(7) && cycle < ConstantTable.GetInt(8))
            {
                GtoCRatioDefault = ConstantTable.GetDouble(60);
            }
            else if (cycle >= ConstantTable.GetInt(8) && cycle < ConstantTable.GetInt(9))
            {
                GtoCRatioDefault = ConstantTable.GetDouble(61);
            }
            else if (cycle >= ConstantTable.GetInt(9))
            {
                GtoCRatioDefault = ConstantTable.GetDouble(62);
            }
            return GtoCRatioDefault;
        }

        /// <summary>
        /// Base saturation flow multiplied by nine factors: lanes, area population, per-cycle
        /// volume, posted speed, right turns, heavy vehicles, median, left turns and average lane
        /// width. Parameters are value copies, so the clamps applied here to PostSpeed and
        /// OutsideLaneWidth stay local.
        /// </summary>
        public static double AdjSatFlow(ModeType Mode, AreaType Area, OutLaneWidth OutsideLaneWidth, int NumOutsideLaneWidth, double ThruVol, int BaseSatFlow, double PctHeavyVeh, double NumLanes,
            MedianType Median, double PostSpeed, bool LTBayYN, bool RTBayYN, double PctLT, double PctRT, int Cycle)
        {
            // VARIABLE DECLARATIONS
            double NumLanesAdj;
            double Population;
            double UrbanAdj;
            double CycleVol;
            double GenAdj;
            double HeavyVehAdj;
            double RTAdj;
            double LTAdj;
            double MedianAdj;
            double SpeedAdj;

            double AdjSatFlow;
            int WidthOutside;
            int WidthInside;
            double WidthAdj;

            // ASSIGNMENTS
            NumLanesAdj = NumLanes / (NumLanes + ConstantTable.GetDouble(63));
            // Population default looked up by the area enum's integer value.
            Population = ParmRanges.AreaPopulationDefault[Convert.ToInt32(Area)];
            UrbanAdj = System.Math.Pow(Population, ConstantTable.GetDouble(64));
            CycleVol = ThruVol;
            // Vehicles per lane per cycle: flow times cycle seconds over lanes times SEC_PER_HR.
            // The result is capped at ConstantTable entry 43.
            CycleVol = CycleVol * Cycle / (NumLanes * CONVERSION.SEC_PER_HR);
            if (CycleVol > ConstantTable.GetDouble(43))
            {
                CycleVol = ConstantTable.GetDouble(43);
            }
            GenAdj = 1 / (1 - ConstantTable.GetDouble(65) * (CycleVol - ConstantTable.GetDouble(66)));
            // Posted speed is clamped between ConstantTable entries 43 and 23 before the speed
            // factor is computed.
            if (PostSpeed < ConstantTable.GetDouble(43))
            {
                PostSpeed = ConstantTable.GetDouble(43);
            }
            if (PostSpeed > ConstantTable.GetDouble(23))
            {
                PostSpeed = ConstantTable.GetDouble(23);
            }
            SpeedAdj = 1 / (1 - ConstantTable.GetDouble(67) * (PostSpeed - ConstantTable.GetDouble(27)));

            // With a right bay, a share-dependent coefficient is used: zero below entry 68, fixed
            // above entry 43, and quadratic in between. The coefficients differ for one lane and
            // for more. Without a bay, right turns reduce flow through 1 / (1 + share × entry 77).
            if (RTBayYN == true)
            {
                double YfactRT;
                if (NumLanes > 1)
                {
                    if (PctRT < ConstantTable.GetDouble(68))
                    {
                        YfactRT = 0;
                    }
                    else if (PctRT > ConstantTable.GetDouble(43))
                    {
                        YfactRT = ConstantTable.GetDouble(69);
                    }
                    else
                    {
                        YfactRT = (ConstantTable.GetDouble(70) * System.Math.Pow(PctRT, 2) + ConstantTable.GetDouble(71) * PctRT + ConstantTable.GetDouble(72));
                    }
                    RTAdj = 1 - (YfactRT * PctRT / ConstantTable.GetDouble(73));
                }
                else
                {
                    if (PctRT < ConstantTable.GetDouble(68))
                    {
                        YfactRT = 0;
                    }
                    else if (PctRT > ConstantTable.GetDouble(43))
                    {
                        YfactRT = ConstantTable.GetDouble(74);
                    }
                    else
                    {
                        YfactRT = (ConstantTable.GetDouble(75) * System.Math.Pow(PctRT, 2) + ConstantTable.GetDouble(71) * PctRT + ConstantTable.GetDouble(76));
                    }
                    RTAdj = 1 - (YfactRT * PctRT / ConstantTable.GetDouble(73));
                }
            }
            else
            {
                RTAdj = 1 / (1 + (PctRT / 100 * ConstantTable.GetDouble(77)));
            }
            // Heavy-vehicle factor from the truck percentage.
            HeavyVehAdj = 1 / (1 + PctHeavyVeh / 100 * ConstantTable.GetDouble(78));

            // Left turns cost saturation flow only when there is no bay and the left share is
            // nonzero.
            LTAdj = 1;
            if (LTBayYN == false && PctLT != 0)
            {
                LTAdj = ConstantTable.GetDouble(79);
            }

            // An undivided approach takes the median factor from ConstantTable entry 80; other
            // medians keep 1.
            MedianAdj = 1;
            if (Median == MedianType.None)
            {
                MedianAdj = ConstantTable.GetDouble(80);
            }

            // Auto mode ignores the lane-width inputs and treats the outside lane as typical.
            if (Mode == ModeType.Auto)
            {
                OutsideLaneWidth = OutLaneWidth.Typical;
            }
            // Narrow and typical set both widths directly, and wide takes the outside width from
            // the table. A numeric entry uses that width outside and min(width, 12) for inside
            // lanes.
            if (OutsideLaneWidth == OutLaneWidth.Narrow)
            {
                WidthOutside = 10;
                WidthInside = 10;
            }
            else if (OutsideLaneWidth == OutLaneWidth.Typical)
            {
                WidthOutside = 12;
                WidthInside = 12;
            }
            else if (OutsideLaneWidth == OutLaneWidth.Wide)
            {
                WidthOutside = ConstantTable.GetInt(12);
                WidthInside = 12;
            }
            else
            {
                WidthOutside = NumOutsideLaneWidth;
                if (WidthOutside >= 12)
                {
                    WidthInside = 12;
                }
                else
                {
                    WidthInside = WidthOutside;
                }
            } /* END IF */

            // Averages width over the lane count rounded half up, counting the last lane as the
            // outside lane. For example, 3 lanes with 12 ft inside and 14 ft outside average (12 +
            // 12 + 14)/3 ≈ 12.67 ft.
            WidthAdj = 0;
            for (int i = 1; i <= Math.Floor(NumLanes + 0.5); i++)
            {
                if (i != Math.Floor(NumLanes + 0.5))
                {
                    WidthAdj = WidthAdj + WidthInside;
                }
                else
                {
                    WidthAdj = WidthAdj + WidthOutside;
                }
            }

            WidthAdj = WidthAdj / Math.Floor(NumLanes + 0.5); // WidthAdj = average lane width in feet
            // The width factor is 1 at the ConstantTable entry 73 width and changes by 1/entry 43
            // per foot of difference.
            WidthAdj = 1 + (WidthAdj - ConstantTable.GetDouble(73)) / ConstantTable.GetDouble(43);
            // Product of all factors times the base rate.
            AdjSatFlow = NumLanesAdj * UrbanAdj * GenAdj * SpeedAdj * RTAdj * HeavyVehAdj * MedianAdj * LTAdj * WidthAdj * BaseSatFlow;
            return AdjSatFlow;
        }

        /// <summary>
        /// Intersection-mode control delay: uniform delay d1 from a queue accumulation polygon,
        /// plus incremental delay d3 on the capacity recomputed here. Progression enters through
        /// the share of arrivals on green rather than a separate multiplier. The result is 0 when
        /// g/C is exactly 1.
        /// </summary>
        public static double SigDelay(SigControlType control, int cycle, double gC, int arvType, double thruVol, double adjSatFlowRate, double numLanes, double vc, double prevVC)
        {
            // DECLARATIONS
            double UnitExtension = 2.0;
            double PR;
            double svc;
            double GreenArrivalRate;
            double RedArrivalRate;
            double RedTime;
            double Cap;
            double QueueClearTime;
            double DelayArea;
            double d1, d3;
            double SupSatMult;
            double kMin;
            double d3B;
            double Delay;

            // INTERSECTION MODE DELAY CALCULATIONS DIFFER FROM THOSE IN SEGMENT MODE

            PR = PlatoonRatio(arvType);
            // Share of arrivals on green: platoon ratio times g/C, capped at 1.
            svc = System.Math.Min(PR * gC, 1.0);
            // Cycle lengths of 0 or 1 are replaced by GetInt(6) before any division by cycle.
            if (cycle == 0 || cycle == 1)
            {
                cycle = ConstantTable.GetInt(6);
            }

            // UNIFORM DELAY FROM QUEUE ACCUMULATION POLYGON
            GreenArrivalRate = thruVol / CONVERSION.SEC_PER_HR * svc / gC;
            RedArrivalRate = thruVol / CONVERSION.SEC_PER_HR * (1 - svc) / (1 - gC);
            RedTime = cycle - cycle * gC;
            Cap = Capacity(adjSatFlowRate, gC, numLanes);
            // Seconds needed to clear the red queue: vehicles arrived on red over the service rate
            // minus green arrivals.
            QueueClearTime = RedArrivalRate * RedTime / (adjSatFlowRate * numLanes / CONVERSION.SEC_PER_HR - GreenArrivalRate);
            // Vehicle-seconds from two triangles. For example, 0.25 veh/s, 60 s red and a service
            // rate of 1 veh/s give a clear time of 15/0.75 = 20 s and an area of 450 + 150 = 600.
            DelayArea = 0.5 * RedArrivalRate * System.Math.Pow(RedTime, 2) + 0.5 * RedArrivalRate * RedTime * QueueClearTime;
            // Area over vehicles per cycle. Continuing the example with a 100 s cycle, 600 / 25
            // gives d1 = 24 s.
            d1 = DelayArea / (thruVol / CONVERSION.SEC_PER_HR * cycle);

            SupSatMult = 0.5;
            if (control == SigControlType.FullyActuated)
            {
                // kMin comes from a polynomial in unit extension, floored at ConstantTable entry
                // 85. The multiplier then rises linearly from kMin at v/c 0.5 and is held between
                // kMin and 0.5; if kMin were 0.2, v/c 0.8 would give 0.6 × 0.3 + 0.2 = 0.38.
                kMin = System.Math.Max(ConstantTable.GetDouble(81) + ConstantTable.GetDouble(82) * UnitExtension - ConstantTable.GetDouble(83) * System.Math.Pow(UnitExtension, 2) + ConstantTable.GetDouble(84) * System.Math.Pow(UnitExtension, ConstantTable.GetDouble(51)), ConstantTable.GetDouble(85));
                SupSatMult = System.Math.Max((1 - 2 * kMin) * (vc - 0.5) + kMin, kMin);
                SupSatMult = System.Math.Min(SupSatMult, 0.5);
            }

            // UPSTREAM FILTERING ADJUSTMENT
            if (prevVC >= 1.0)
            {
                // Same upstream filtering rule as the segment-mode routine.
                d3B = ConstantTable.GetDouble(11);
            }
            else
            {
                d3B = 1 - ConstantTable.GetDouble(12) * (System.Math.Pow(prevVC, ConstantTable.GetDouble(13)));
            }
            // Incremental delay on the capacity computed in this routine.
            d3 = ConstantTable.GetDouble(14) * (vc - 1 + Math.Sqrt((vc - 1) * (vc - 1) + ConstantTable.GetDouble(15) * SupSatMult * d3B * vc / (ConstantTable.GetDouble(16) * Cap)));

            // d1 is added directly, with no progression multiplier.
            if (gC != 1.0)
            {
                Delay = d1 + d3;
            }
            else
            {
                Delay = 0.0;
            }
            return Delay;
        }

        /// <summary>
        /// Base free-flow speed: linear in posted speed, the restrictive-median flag and curb
        /// share, plus a term for access points per mile per lane.
        /// </summary>
        public static double BaseFreeFlowSpeed(AreaType area, int postedSpeed, MedianType median, int numSegThruLanes, double linkLength)
        {
            // DECLARATIONS
            double pos = 0;
            double BaseFreeFlowSpeed;
            double accessPts;

            // Curb share default looked up by the area enum's integer value.
            double pctCurbs = ParmRanges.PropSegWithCurbDefault[Convert.ToInt32(area)];
            double Q;

            //Assignments
            accessPts = AccessPoints(linkLength);
            if (median == MedianType.Restrictive)
            {
                pos = 1;
            }

            // COMPUTATION OF BASE FREE FLOW SPEED
            BaseFreeFlowSpeed = (ConstantTable.GetDouble(86) + ConstantTable.GetDouble(62) * postedSpeed) + (ConstantTable.GetDouble(87) * pos - ConstantTable.GetDouble(62) * pctCurbs - ConstantTable.GetDouble(88) * pos * pctCurbs);
            // Access density per mile counting both sides: accessPts doubled, over length in feet,
            // times FT_PER_MILE. Links shorter than the AccessPoints cutoff have zero access
            // points, so this term drops out.
            Q = CONVERSION.FT_PER_MILE * ((accessPts + accessPts) / linkLength);
            BaseFreeFlowSpeed = BaseFreeFlowSpeed + ConstantTable.GetDouble(89) * (Q / numSegThruLanes);
            return BaseFreeFlowSpeed;
        }

        /// <summary>
        /// Scales base speed by a factor capped at 1, so a positive base speed is not exceeded.
        /// Length plus width is floored at ConstantTable entry 93, which bounds the correction on
        /// very short segments.
        /// </summary>
        public static double FreeFlowSpeed(double BaseFreeFlowSpeed, double linkLength, int intersectionWidth)
        {
            //Assignments
            double FFSpeed = Math.Min(ConstantTable.GetDouble(90) - ConstantTable.GetDouble(91) * ((BaseFreeFlowSpeed - ConstantTable.GetDouble(92)) / Math.Max(linkLength + intersectionWidth, ConstantTable.GetDouble(93))), 1.0);
            return BaseFreeFlowSpeed * FFSpeed;
        }

        /// <summary>
        /// Running time in seconds. It is the sum of a startup term that shrinks with length,
        /// free-flow travel time stretched by a volume factor, and delays from midblock access
        /// points and parking.
        /// </summary>
        public static double RunningTime(AreaType area, double FreeFlowSpeed, double midSegVol, int numSegThruLanes, double linkLength, int intersectionWidth, bool onStreetParking, ParkingActivityLevel parkingActivity)
        {
            // DECLARATIONS
            double StartupTime = 2.0;
            double deltaParking;
            double deltaMidDelay;
            double QLane;
            double f_v;
            double RunningTime;
            double accessPts;

            // Assignments
            accessPts = AccessPoints(linkLength);
            int MidBlockPctTurns = ParmRanges.MidBlockPctTurnsDefault[Convert.ToInt32(area)];
            // Volume factor: at zero flow it is 2/(1+1) = 1, and it grows as flow approaches entry
            // 94 × lanes × free-flow speed.
            f_v = 2.0 / (1 + System.Math.Pow(1 - midSegVol / (ConstantTable.GetDouble(94) * numSegThruLanes * FreeFlowSpeed), ConstantTable.GetDouble(95)));

            // Parking delay applies only with on-street parking. It rises with activity level and
            // is divided by the number of through lanes.
            if (onStreetParking == false)
            {
                deltaParking = 0;
            }
            else
            {
                if (parkingActivity == ParkingActivityLevel.Low)
                {
                    deltaParking = 2.0 / numSegThruLanes;
                }
                else if (parkingActivity == ParkingActivityLevel.Medium)
                {
                    deltaParking = ConstantTable.GetDouble(96) / numSegThruLanes;
                }
                else
                {
                    deltaParking = ConstantTable.GetDouble(97) / numSegThruLanes;
                }
            }
            // Delay per access point: exponential in flow for one lane, and linear per lane with
            // separate coefficients for two lanes and for more. It is then scaled by the area's
            // midblock turn percentage over ConstantTable entry 102.
            if (numSegThruLanes == 1)
            {
                QLane = ConstantTable.GetDouble(98) * Math.Exp(ConstantTable.GetDouble(99) * midSegVol);
            }
            else if (numSegThruLanes == 2)
            {
                QLane = ConstantTable.GetDouble(100) * midSegVol / numSegThruLanes;
            }
            else
            {
                QLane = ConstantTable.GetDouble(101) * midSegVol / numSegThruLanes;
            }
            QLane = QLane * MidBlockPctTurns / ConstantTable.GetDouble(102);

            // Access points are counted on both sides of the segment.
            deltaMidDelay = QLane * (accessPts + accessPts);
            // The first term falls as length plus width grows. The second is free-flow travel time
            // multiplied by the volume factor.
            RunningTime = (ConstantTable.GetDouble(97) - StartupTime) / (ConstantTable.GetDouble(103) * (linkLength + intersectionWidth)) + CONVERSION.SEC_PER_HR * (linkLength + intersectionWidth) / (CONVERSION.FT_PER_MILE * FreeFlowSpeed) * f_v + deltaMidDelay + deltaParking;
            return RunningTime;
        }

        /// <summary>
        /// Zero below the ConstantTable entry 104 length, otherwise 2 × length / entry 105. Callers
        /// double the result to cover both sides.
        /// </summary>
        public static double AccessPoints(double linkLength)
        {
            //Assignments
            if (linkLength < ConstantTable.GetDouble(104))
            {
                return 0;
            }
            else
            {
                return 2.0 * linkLength / ConstantTable.GetDouble(105);
            } /* END IF */
        }

        // THESE ROUTINES COMPUTE FREE-FLOW (BASE) AND RUNNING AVERAGE TRAVEL SPEEDS FOR AUTO VEHICLES TRAVELING THROUGH
        // SIGNALIZED INTERSECTIONS.

        // 13.2.1	BASE FREE-FLOW SPEED
        public static double BaseFFTravTime(double SegLengthFeet, double BaseFreeFlowSpeed)
        {
            //Assignments
            return CONVERSION.SEC_PER_HR * (SegLengthFeet / CONVERSION.FT_PER_MILE) / BaseFreeFlowSpeed;
        }

        // 13.2.1	FREE-FLOW SPEED
        public static double FFTravTime(double SegLengthFeet, double FreeFlowSpeed)
        {
            //Assignments
            return CONVERSION.SEC_PER_HR * (SegLengthFeet / CONVERSION.FT_PER_MILE) / FreeFlowSpeed;
        }

        // 13.2.2	SEGMENT RUNNING SPEED
        public static double SegTravTime(double RunTime, double SegLengthFeet, double SigDelay)
        {
            //Assignments
            return RunTime * SegLengthFeet / CONVERSION.FT_PER_MILE + SigDelay;
        }

        //13.2.3	AVERAGE SPEED ESTIMATION
        public static double SegAvgSpeed(double SegLengthFeet, double SegTravTimeSeconds)
        {
            //Assignments
            return CONVERSION.SEC_PER_HR * (SegLengthFeet / CONVERSION.FT_PER_MILE) / SegTravTimeSeconds;
        }

        /// <summary>
        /// Letter from control delay, using bounds ThreshDelay[1..5] with inclusive upper bounds.
        /// Delay above ThreshDelay[5] gives F, and so does NaN, because every comparison with NaN
        /// is false.
        /// </summary>
        public static string LOSintersection(double delay)
        {
            //Assignments
            if (delay <= ParmRanges.ThreshDelay[1])
            {
                return "A";
            }
            else if (delay > ParmRanges.ThreshDelay[1] && delay <= ParmRanges.ThreshDelay[2])
            {
                return "B";
            }
            else if (delay > ParmRanges.ThreshDelay[2] && delay <= ParmRanges.ThreshDelay[3])
            {
                return "C";
            }
            else if (delay > ParmRanges.ThreshDelay[3] && delay <= ParmRanges.ThreshDelay[4])
            {
                return "D";
            }
            else if (delay > ParmRanges.ThreshDelay[4] && delay <= ParmRanges.ThreshDelay[5])
            {
                return "E";
            }
            else
            {
                return "F";
            }
        }

        /// <summary>
        /// Speed grades use strict greater-than, so a speed exactly at ThreshSpeed[k] falls into
        /// the lower grade. NaN also yields F.
        /// </summary>
        public static string LOSsegmentAuto(double AvgSpeed)
        {
            //Assignments
            if (AvgSpeed > ParmRanges.ThreshSpeed[1])
            {
                return "A";
            }
            else if (AvgSpeed <= ParmRanges.ThreshSpeed[1] && AvgSpeed > ParmRanges.ThreshSpeed[2])
            {
                return "B";
            }
            else if (AvgSpeed <= ParmRanges.ThreshSpeed[2] && AvgSpeed > ParmRanges.ThreshSpeed[3])
            {
                return "C";
            }
            else if (AvgSpeed <= ParmRanges.ThreshSpeed[3] && AvgSpeed > ParmRanges.ThreshSpeed[4])
            {
                return "D";
            }
            else if (AvgSpeed <= ParmRanges.ThreshSpeed[4] && AvgSpeed > ParmRanges.ThreshSpeed[5])
            {
                return "E";
            }
            else
            {
                return "F";
            }
        }

        // Arterial weighted green to cycle ratio

        public static double WeightedgC(int NumSegs, double ArtTotgC, double CritgC)
        {
            // Averages the critical g/C with the mean of the other intersections. For example, 3
            // segments totalling 1.5 with critical 0.4 give (0.4 + 1.1/2)/2 = 0.475; one segment
            // returns the critical value.
            double WTdgC;
            if (NumSegs == 1)
            {
                WTdgC = CritgC;
            }
            else
            {
                WTdgC = (CritgC + ((ArtTotgC - CritgC) / (NumSegs - 1))) / 2.0;
            }
            return WTdgC;
        }

        /// <summary>
        /// Arterial travel time minus free-flow travel time, in seconds.
        /// </summary>
        public static double FFSDelay(double ArtTravTimeSeconds, double ArtFFTravTimeSeconds)
        {
            return ArtTravTimeSeconds - ArtFFTravTimeSeconds;
        }

        public static double ThresholdDelay(AreaType Area, double ArtTravTimeSeconds, double ArtLengthMiles)
        {
            double ClassThreshDelay;
            double SpeedRef;
            // Transitioning areas compare against the third speed threshold and all others against
            // the fourth. The reference is the seconds to cover the length at that speed: 2 mi at
            // 20 mph is 360 s, so 400 s of travel leaves 40 s.
            switch (Area)
            {
                case AreaType.Transitioning:
                    SpeedRef = ArtLengthMiles / ParmRanges.ThreshSpeed[3] * CONVERSION.SEC_PER_HR;
                    break;
                default:
                    SpeedRef = ArtLengthMiles / ParmRanges.ThreshSpeed[4] * CONVERSION.SEC_PER_HR;
                    break;
            }

            ClassThreshDelay = ArtTravTimeSeconds - SpeedRef;
            // Travel faster than the reference speed counts as no delay.
            if (ClassThreshDelay < 0)
            {
                ClassThreshDelay = 0;
            }

            return ClassThreshDelay;
        }

        // LEFT-TURN QUEUE TO STORAGE RATIO
        public static double QSratio(double AdjSatFlowThru, double SegDDHV, double PHF, int PctLT, SigControlType SigControl, int CycleLen, double gClt, double PreviousVC, int NumLTlanes, int LTbayLen, LTphasingType LTphasing)
        {
            double Qv;
            double SatFlow;
            double Cap;
            double FlowRatio;
            double X;
            double Rp = 1.0;
            double UniformFactor;
            double UniformQueue;
            double OverflowQueue;
            double k;
            double QSratio;
            double Rx;

            // Left-turn flow per left lane, as an hourly rate.
            Qv = SegDDHV / PHF * (Convert.ToDouble(PctLT) / 100.0) / NumLTlanes;
            // Left-turn saturation flow is the through rate scaled by ConstantTable entry 80.
            SatFlow = AdjSatFlowThru * ConstantTable.GetDouble(80);
            // Protected phasing counts only the left-turn green. Otherwise a term built from
            // GetInt(16) over cycle length and ConstantTable entry 68 is added.
            if (LTphasing == LTphasingType.Protected)
            {
                Cap = SatFlow * gClt;
            }
            else
            {
                double D = ConstantTable.GetInt(16) / CycleLen;
                Cap = SatFlow * gClt + D * ConstantTable.GetDouble(68);
            }
            // Flow ratio against saturation and degree of saturation against capacity.
            FlowRatio = Qv / SatFlow;
            X = Qv / Cap;
            // Uniform queue factor, with platoon ratio Rp fixed at 1.
            UniformFactor = (1 - Rp * gClt) * (1 - FlowRatio) / ((1 - gClt) * (1 - Rp * FlowRatio));
            // Uniform queue in vehicles from arrivals per cycle during red.
            UniformQueue = UniformFactor * (Qv * CycleLen / CONVERSION.SEC_PER_HR * (1 - gClt) / (1 - X * gClt));
            // Upstream filtering factor, using the same rule as the delay routines.
            if (PreviousVC >= 1.0)
            {
                Rx = ConstantTable.GetDouble(11);
            }
            else
            {
                Rx = 1 - ConstantTable.GetDouble(12) * System.Math.Pow(PreviousVC, ConstantTable.GetDouble(13));
            }
            // Overflow calibration: pretimed and other control use different coefficients and
            // exponents on the green-period capacity in vehicles.
            if (SigControl == SigControlType.Pretimed)
            {
                k = ConstantTable.GetDouble(106) * Rx * System.Math.Pow(SatFlow * gClt * CycleLen / CONVERSION.SEC_PER_HR, ConstantTable.GetDouble(107));
            }
            else
            {
                k = ConstantTable.GetDouble(56) * Rx * System.Math.Pow(SatFlow * gClt * CycleLen / CONVERSION.SEC_PER_HR, ConstantTable.GetDouble(108));
            }
            // Random overflow queue, which grows with degree of saturation X.
            OverflowQueue = ConstantTable.GetDouble(16) * Cap * ConstantTable.GetDouble(16) * (X - 1 + System.Math.Pow(System.Math.Pow(X - 1, 2) + ConstantTable.GetDouble(15) * k * X / (Cap * ConstantTable.GetDouble(16)), 0.5));
            // Total queue in vehicles, scaled by ConstantTable entry 2, over bay length; a ratio
            // above 1 means the queue spills out of the bay.
            QSratio = ConstantTable.GetDouble(2) * (UniformQueue + OverflowQueue) / LTbayLen;
            if (QSratio > 1)
            {
                LTMessage = true;
            }
            return QSratio;
        }

        // 15.4.3 ADJUSTED THRU VEHICLE DEMAND
        public static double AdjustedThruVol(double ApproachDemand, int PctLT, int CycleLen, double gCth, double gClt, double NumThruLanes, int NumLTlanes , int LTbayLen)
        {
            double q_lb;
            double gth;
            double gLT;
            double full_stor;

            // Green times in seconds from the through and left-turn ratios.
            gth = gCth * CycleLen;
            gLT = gClt * CycleLen;
            // Bay length converted to a stored-vehicle count through GetInt(17).
            full_stor = LTbayLen / ConstantTable.GetInt(17);
            // Separate regressions for one through lane and for several, the second adding
            // lane-count terms. The result is not bounded here; CalcResults caps it at ThruVol.
            if (NumThruLanes == 1)
            {
                q_lb = ConstantTable.GetDouble(109) - ConstantTable.GetDouble(110) * PctLT - ConstantTable.GetDouble(111) * full_stor - ConstantTable.GetDouble(112) * gLT + ConstantTable.GetDouble(113) * gth + ConstantTable.GetDouble(114) * CycleLen + ConstantTable.GetDouble(115) * ApproachDemand
                    + ConstantTable.GetDouble(116) * PctLT * full_stor + ConstantTable.GetDouble(117) * PctLT * gLT - ConstantTable.GetDouble(118) * PctLT * gth + ConstantTable.GetDouble(119) * PctLT * CycleLen - ConstantTable.GetDouble(120) * PctLT * ApproachDemand
                    + ConstantTable.GetDouble(121) * full_stor * gLT + ConstantTable.GetDouble(122) * full_stor * gth + ConstantTable.GetDouble(123) * full_stor * ApproachDemand + ConstantTable.GetDouble(124) * gLT * gth + ConstantTable.GetDouble(125) * gLT * ApproachDemand
                    + ConstantTable.GetDouble(126) * gth * ApproachDemand - ConstantTable.GetDouble(127) * CycleLen * ApproachDemand;
            }
            else
            {
                q_lb = ConstantTable.GetDouble(128) - ConstantTable.GetDouble(129) * PctLT - ConstantTable.GetDouble(130) * full_stor - ConstantTable.GetDouble(131) * gLT - ConstantTable.GetDouble(132) * gth + ConstantTable.GetDouble(133) * CycleLen + ConstantTable.GetDouble(134) * ApproachDemand + ConstantTable.GetDouble(135) * NumThruLanes
                    + ConstantTable.GetDouble(136) * PctLT * full_stor + ConstantTable.GetDouble(137) * PctLT * gLT - ConstantTable.GetDouble(138) * PctLT * gth + ConstantTable.GetDouble(139) * PctLT * CycleLen - ConstantTable.GetDouble(140) * PctLT * ApproachDemand - ConstantTable.GetDouble(141) * PctLT * NumThruLanes
                    + ConstantTable.GetDouble(142) * full_stor * CycleLen + ConstantTable.GetDouble(143) * gLT * gth + ConstantTable.GetDouble(144) * gLT * ApproachDemand + ConstantTable.GetDouble(145) * gLT * NumThruLanes
                    + ConstantTable.GetDouble(146) * gth * CycleLen + ConstantTable.GetDouble(147) * gth * ApproachDemand + ConstantTable.GetDouble(148) * gth * NumThruLanes
                    - ConstantTable.GetDouble(149) * CycleLen * ApproachDemand - ConstantTable.GetDouble(150) * CycleLen * NumThruLanes + ConstantTable.GetDouble(151) * ApproachDemand * NumThruLanes;
            }

            return q_lb;
        }

        /// <summary>
        /// Equivalent g/C for an unsignalized approach, from a quadratic in main-street volume, a
        /// scaled volume Qs and the left-turn share.
        /// </summary>
        public static double UnsignalizedGCratio(UnsignalControlType Control, bool LTBays, double MainStreetVol, double PctLeftTurns)
        {
            double Qs;
            double gr;

            if (Control == UnsignalControlType.TwoWayStop)
            {
                // Two-way stop scales volume by ConstantTable entry 87; other control uses the
                // volume unchanged.
                Qs = ConstantTable.GetDouble(87) * MainStreetVol;
                // The coefficient set depends on both control type and bay presence, giving four
                // quadratics in all.
                if (LTBays == true)
                {
                    gr = ConstantTable.GetDouble(159) + ConstantTable.GetDouble(160) * MainStreetVol - ConstantTable.GetDouble(161) * System.Math.Pow(MainStreetVol, 2) + ConstantTable.GetDouble(162) * Qs - ConstantTable.GetDouble(156) * System.Math.Pow(Qs, 2) - ConstantTable.GetDouble(163) * (PctLeftTurns / 100) + ConstantTable.GetDouble(164) * System.Math.Pow(PctLeftTurns / 100, 2);
                }
                else
                {
                    gr = ConstantTable.GetDouble(152) + ConstantTable.GetDouble(153) * MainStreetVol - ConstantTable.GetDouble(154) * System.Math.Pow(MainStreetVol, 2) + ConstantTable.GetDouble(155) * Qs - ConstantTable.GetDouble(156) * System.Math.Pow(Qs, 2) - ConstantTable.GetDouble(157) * (PctLeftTurns / 100) + ConstantTable.GetDouble(158) * System.Math.Pow(PctLeftTurns / 100, 2);
                }
            }
            else
            {
                Qs = 1.0 * MainStreetVol;
                if (LTBays == false)
                {
                    gr = ConstantTable.GetDouble(165) + ConstantTable.GetDouble(166) * MainStreetVol - ConstantTable.GetDouble(167) * System.Math.Pow(MainStreetVol, 2) + ConstantTable.GetDouble(168) * Qs - ConstantTable.GetDouble(169) * System.Math.Pow(Qs, 2) + ConstantTable.GetDouble(170) * (PctLeftTurns / 100) - ConstantTable.GetDouble(171) * System.Math.Pow(PctLeftTurns / 100, 2);
                }
                else
                {
                    gr = ConstantTable.GetDouble(172) + ConstantTable.GetDouble(173) * MainStreetVol - ConstantTable.GetDouble(174) * System.Math.Pow(MainStreetVol, 2) - ConstantTable.GetDouble(175) * Qs + ConstantTable.GetDouble(176) * System.Math.Pow(Qs, 2) + ConstantTable.GetDouble(177) * (PctLeftTurns / 100) + ConstantTable.GetDouble(178) * System.Math.Pow(PctLeftTurns / 100, 2);
                }
            }
            // ADJUSTMENTS
            if (gr < 0)
            {
                gr = ConstantTable.GetDouble(56);
            }
            return gr;
        }

        /// <summary>
        /// Finds, for each lane case g and LOS index, the largest trial peak-direction volume
        /// before arterial speed drops below ThreshSpeed[losIdx], stepping h and rerunning the
        /// segment chain. Cases 1–4 force all lanes to g, and case 5 uses the input lanes. It reads
        /// Seg[i].FFSpeed and the ParmRanges thresholds without setting them, and it overwrites
        /// intersection and segment result fields.
        /// </summary>
        public static void ServiceVolsAuto(ProjectData Project, ArterialData[] Art, System.Collections.Generic.List<IntersectionData> Int, System.Collections.Generic.List<SegmentData> Seg, System.Collections.Generic.List<SegmentDataMM> SegMM, ref ServiceVolumes SerVol)
        {
            double Spd;
            double TempVol;
            double PrevVC;
            double numThrulanes;
            int numLanes;
            double TotalDist;
            double TotalTime;

            for (int g = 1; g <= 5; g++)
            {
                // h starts at 10 for each lane case and carries over between LOS indices, so each
                // later search resumes from the previous result.
                int h = 10;
                for (int losIdx = 1; losIdx <= 5; losIdx++)
                {
                    int CritSeg = 0;
                    double MaxVC = 0;
                    // Cells are cleared before the search; Found is what ends the do loop.
                    SerVol.PkDirVol[g, losIdx] = 0;
                    SerVol.BothDirVol[g, losIdx] = 0;
                    SerVol.AADT[g, losIdx] = 0;
                    SerVol.Found[g, losIdx] = false;
                    // Repeats until either a speed drop or a capacity hit marks the cell as found.
                    do
                    {
                        TotalDist = 0;
                        TotalTime = 0;
                        for (int i = 1; i <= Art[0].TotalSegs; i++)
                        {
                            if (g != 5)
                            {
                                numThrulanes = g;
                                numLanes = g;
                            }
                            else
                            {
                                numThrulanes = Int[i + 1].NumThLanes;
                                numLanes = Seg[i].NumLanes;
                            }
                            Int[i + 1].LTBlockProb = PctTurnsExcLanes(Int[i + 1].isLTbay, Int[i + 1].isRTbay, Int[i + 1].PctLT, Int[i + 1].PctRT);
                            // h is passed as DDHV, so each trial volume goes through the same PHF
                            // and bay-share step as in CalcResults.
                            TempVol = ThruVolume(Art[0].PHF, h, Int[i + 1].LTBlockProb);
                            Int[i + 1].AdjSatFlow = AdjSatFlow(Project.Mode, Art[0].Area, SegMM[i].OutsideLaneWidth, SegMM[i].NumOutsideLaneWidth, TempVol, Art[0].BaseSatFlow, Art[0].PctHeavyVeh,
                            numThrulanes, Seg[i].MedType, Seg[i].PostSpeed, Int[i + 1].isLTbay, Int[i + 1].isRTbay, Int[i + 1].PctLT, Int[i + 1].PctRT, Int[i + 1].CycleLen);
                            Int[i + 1].Capacity = Capacity(Int[i + 1].AdjSatFlow, Int[i + 1].gCthru, numThrulanes);
                            Int[i + 1].vcRatio = vcRatio(TempVol, Int[i + 1].Capacity);
                            // Upstream v/c follows the same rule as CalcResults: own value for the
                            // first segment, otherwise the previous intersection's.
                            if (i == 1)
                            {
                                PrevVC = Int[i + 1].vcRatio;
                            }
                            else
                            {
                                PrevVC = Int[i].vcRatio;
                            }
                            Int[i + 1].CtrlDelay = SigDelay(Art[0].SigControl, Int[i + 1].CycleLen, Int[i + 1].gCthru, Int[i + 1].ArvType, TempVol, Int[i + 1].AdjSatFlow, numThrulanes, Int[i + 1].vcRatio, PrevVC);
                            // Running time uses the trial flow and the forced lane count.
                            Seg[i].RunTime = RunningTime(Art[0].Area, Seg[i].FFSpeed, h / Art[0].PHF, numLanes, Seg[i].Length, Int[i].Width, Seg[i].OnStreetParkingExists, Seg[i].ParkingActivity);
                            Seg[i].TravTime = Seg[i].RunTime + Int[i + 1].CtrlDelay;
                            TotalDist = TotalDist + (Seg[i].Length + Int[i].Width) / CONVERSION.FT_PER_MILE;
                            TotalTime = TotalTime + Seg[i].TravTime;
                            // Tracks the intersection with the highest v/c among those over
                            // capacity (v/c × PHF > 1). OverVCMessage is not touched here.
                            if (Int[i + 1].vcRatio * Art[0].PHF > 1.0 && MaxVC < Int[i + 1].vcRatio)
                            {
                                CritSeg = i + 1;
                                MaxVC = Int[i + 1].vcRatio;
                            }
                        }

                        // Trial arterial speed over the whole length, including intersection
                        // widths.
                        Spd = CONVERSION.SEC_PER_HR * TotalDist / TotalTime;
                        // Speed below the threshold means the last step overshot, so h drops back
                        // 10 and that volume is recorded.
                        if (Spd < ParmRanges.ThreshSpeed[losIdx])
                        {
                            h = h - 10;
                            SerVol.PkDirVol[g, losIdx] = h;
                            if (Project.Period != StudyPeriod.PeakHour)
                            {
                                // Convert.ToInt32 rounds to nearest, so with the added 0.5 the
                                // value is in effect rounded up. For h 1500, D 0.55 and K 0.09,
                                // 2727.3 becomes 273.2, then 2730; and 30303 becomes 303.5, then
                                // 304, then 30400.
                                SerVol.BothDirVol[g, losIdx] = Convert.ToInt32(h / Art[0].Dfactor / 10.0 + 0.5) * 10;
                                SerVol.AADT[g, losIdx] = Convert.ToInt32(h / (Art[0].Dfactor * Art[0].Kfactor) / 100.0 + 0.5) * 100;
                            }
                            // The same volume as the previous LOS index means no separate range,
                            // so the GetInt(19) sentinel is stored.
                            if (SerVol.PkDirVol[g, losIdx] == SerVol.PkDirVol[g, losIdx - 1])
                            {
                                SerVol.PkDirVol[g, losIdx] = ConstantTable.GetInt(19);
                            }
                            SerVol.Found[g, losIdx] = true;
                            // Results below 20 are replaced by the GetInt(21) sentinel.
                            if (h < 20)
                            {
                                SerVol.PkDirVol[g, losIdx] = ConstantTable.GetInt(21);
                            }
                            // The next LOS search restarts GetInt(22) above the recorded volume.
                            h = h + ConstantTable.GetInt(22);
                        }
                        else if (Spd - ParmRanges.ThreshSpeed[losIdx] > ConstantTable.GetDouble(180))
                        {
                            // When speed is more than ConstantTable entry 180 above the threshold,
                            // h steps by 20; nearer the threshold it steps by 10.
                            h = h + 20;
                        }
                        else
                        {
                            h = h + 10;
                        }
                        // Capacity governs. h becomes the critical intersection's capacity
                        // converted back to approach volume, which nets to capacity / (1 -
                        // LTBlockProb/100) up to integer rounding; for example, 1620 with 10
                        // percent gives 1800.
                        if (CritSeg != 0)
                        {
                            if (g != 5)
                            {
                                numThrulanes = g;
                            }
                            else
                            {
                                numThrulanes = Int[CritSeg].NumThLanes;
                            }
                            h = Convert.ToInt32(1.0 / Art[0].PHF * (Int[CritSeg].AdjSatFlow * Int[CritSeg].gCthru * numThrulanes));
                            h = Convert.ToInt32(h / (1.0 - Convert.ToDouble(Int[CritSeg].LTBlockProb) / 100) * Art[0].PHF);
                            // Peak-direction volume rounded to a multiple of 10.
                            SerVol.PkDirVol[g, losIdx] = Convert.ToInt32(h / 10.0 + 0.5) * 10;
                            // Both-direction and AADT values are filled only when a K factor is
                            // set.
                            if (Art[0].Kfactor != 0)
                            {
                                SerVol.BothDirVol[g, losIdx] = Convert.ToInt32(h / Art[0].Dfactor / 10.0 + 0.5) * 10;
                                SerVol.AADT[g, losIdx] = Convert.ToInt32(h / (Art[0].Dfactor * Art[0].Kfactor) / 100.0 + 0.5) * 100;
                            }
                            // A volume within GetInt(22) of the previous LOS volume, or following
                            // a sentinel, is itself replaced by the sentinel.
                            if (SerVol.PkDirVol[g, losIdx] - SerVol.PkDirVol[g, losIdx - 1] <= ConstantTable.GetInt(22) || SerVol.PkDirVol[g, losIdx - 1] == ConstantTable.GetInt(19))
                            {
                                SerVol.PkDirVol[g, losIdx] = ConstantTable.GetInt(19);
                            }
                            SerVol.Found[g, losIdx] = true;
                        }
                    } while (!(SerVol.Found[g, losIdx]));
                }
            }
        }

        /// <summary>
        /// Runs the same stepwise search for the single intersection Int[2] on Seg[1], grading by
        /// control delay against ThreshDelay[losIdx] instead of arterial speed. Lane width is fixed
        /// at typical 12 ft, and the intersection's own v/c serves as the upstream value.
        /// </summary>
        public static void ServiceVolsSignalOnly(ProjectData Project, ArterialData[] Art, System.Collections.Generic.List<IntersectionData> Int, System.Collections.Generic.List<SegmentData> Seg, ref ServiceVolumes SerVol)
        {
            double TempVol;
            double PrevVC;
            double numLanes;

            for (int g = 1; g <= 5; g++)
            {
                // Trial volume as a double, carried over between LOS indices within a lane case.
                double h = 10.0;
                for (int losIdx = 1; losIdx <= 5; losIdx++)
                {
                    int CritSeg = 0;
                    double MaxVC = 0;
                    SerVol.PkDirVol[g, losIdx] = 0;
                    SerVol.BothDirVol[g, losIdx] = 0;
                    SerVol.AADT[g, losIdx] = 0;
                    SerVol.Found[g, losIdx] = false;
                    do
                    {
                        numLanes = (g != 5) ? g : Int[2].NumThLanes;
                        Int[2].LTBlockProb = PctTurnsExcLanes(Int[2].isLTbay, Int[2].isRTbay, Int[2].PctLT, Int[2].PctRT);
                        TempVol = ThruVolume(Art[0].PHF, h, Int[2].LTBlockProb);
                        Int[2].AdjSatFlow = AdjSatFlow(Project.Mode, Art[0].Area, OutLaneWidth.Typical, 12, TempVol, Art[0].BaseSatFlow, Art[0].PctHeavyVeh,
                        numLanes, Seg[1].MedType, Seg[1].PostSpeed, Int[2].isLTbay, Int[2].isRTbay, Int[2].PctLT, Int[2].PctRT, Int[2].CycleLen);
                        Int[2].Capacity = Capacity(Int[2].AdjSatFlow, Int[2].gCthru, numLanes);
                        Int[2].vcRatio = vcRatio(TempVol, Int[2].Capacity);
                        PrevVC = Int[2].vcRatio;
                        Int[2].CtrlDelay = SigDelay(Art[0].SigControl, Int[2].CycleLen, Int[2].gCthru, Int[2].ArvType, TempVol, Int[2].AdjSatFlow, numLanes, Int[2].vcRatio, PrevVC);
                        // Here v/c × PHF exactly equal to 1 already counts as reaching capacity.
                        if (Int[2].vcRatio * Art[0].PHF >= 1.0 && MaxVC < Int[2].vcRatio)
                        {
                            CritSeg = 2;
                            MaxVC = Int[2].vcRatio;
                        }
                        // Delay above the threshold means the step overshot, so h drops back 10
                        // and that volume is recorded.
                        if (Int[2].CtrlDelay > ParmRanges.ThreshDelay[losIdx])
                        {
                            h = h - 10.0;
                            // Peak-direction volume rounded to a multiple of 10.
                            SerVol.PkDirVol[g, losIdx] = Convert.ToInt32(h / 10.0 + 0.5) * 10;
                            if (Art[0].Kfactor != 0)
                            {
                                SerVol.BothDirVol[g, losIdx] = Convert.ToInt32(h / Art[0].Dfactor / 10.0 + 0.5) * 10;
                                SerVol.AADT[g, losIdx] = Convert.ToInt32(h / (Art[0].Dfactor * Art[0].Kfactor) / 100.0 + 0.5) * 100;
                            }
                            if (SerVol.PkDirVol[g, losIdx] == SerVol.PkDirVol[g, losIdx - 1])
                            {
                                SerVol.PkDirVol[g, losIdx] = ConstantTable.GetInt(19);
                            }
                            SerVol.Found[g, losIdx] = true;
                            // Volumes under ConstantTable entry 27 get the GetInt(21) sentinel,
                            // and the next search starts entry 66 above.
                            if (h < ConstantTable.GetDouble(27))
                            {
                                SerVol.PkDirVol[g, losIdx] = ConstantTable.GetInt(21);
                            }
                            h = h + ConstantTable.GetDouble(66);
                        }
                        else
                        {
                            h = h + 10.0;
                        }
                        if (CritSeg != 0)
                        {
                            if (g != 5)
                            {
                                numLanes = g;
                            }
                            else
                            {
                                numLanes = Int[CritSeg].NumThLanes;
                            }
                            // Capacity volume: the critical capacity converted to approach volume
                            // with the bay share restored, kept as a double before rounding.
                            h = 1.0 / Art[0].PHF * (Int[CritSeg].AdjSatFlow * Int[CritSeg].gCthru * numLanes);
                            h = h / (1.0 - Convert.ToDouble(Int[CritSeg].LTBlockProb) / 100) * Art[0].PHF;
                            SerVol.PkDirVol[g, losIdx] = Convert.ToInt32(h / 10.0 + 0.5) * 10;
                            if (Art[0].Kfactor != 0)
                            {
                                SerVol.BothDirVol[g, losIdx] = Convert.ToInt32(h / Art[0].Dfactor / 10.0 + 0.5) * 10;
                                SerVol.AADT[g, losIdx] = Convert.ToInt32(h / (Art[0].Dfactor * Art[0].Kfactor) / 100.0 + 0.5) * 100;
                            }
                            // A capacity hit ends the search for this cell, and the next LOS index
                            // continues from this h.
                            SerVol.Found[g, losIdx] = true;
                        }
                    } while (!(SerVol.Found[g, losIdx]));
                }
            }
        }
        #endregion
    }
}
