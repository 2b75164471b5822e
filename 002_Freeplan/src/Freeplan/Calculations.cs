/*
 * Computes freeway facility performance from an ordered list of segments: the demand carried from
 * segment to segment through ramps and weaves, each segment's capacity, per-segment speed, density
 * and travel time, and facility-wide density, speed, level of service and delay. CalcResults runs
 * the steps in a fixed order: demand first, then three passes that set each segment's analysis
 * type, then capacities, an over-capacity check, one analysis per segment from upstream to
 * downstream, and finally the facility totals in CalcFacilityMeasures. Later segments read values
 * already written for earlier ones, so every loop that looks at Seg[i - 1] must run in index
 * order. Static fields hold the lane-count mode and the current, previous and next segment values
 * used inside the analysis loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Freeplan
{
    /// <summary>
    /// Every member is static, so all callers share the flags and the single-letter working fields.
    /// </summary>
    public class Calculations
    {
        public static OversaturatedOutput TempQueResults = new OversaturatedOutput();
        /// <summary>
        /// CalcResults clears this flag at the start of every run.
        /// </summary>
        public static bool OffRampOverflowMessage;
        /// <summary>
        /// When true, CapacityCalc and CalcResults use the lane count passed by the caller instead
        /// of each segment's NumThruLanes, and no warning box is shown for segments over capacity.
        /// </summary>
        public static bool SerVolCalcs;


        #region Private Subs
        /// <summary>
        /// Adds 0.5 for each on-ramp or off-ramp segment and 1 for each weaving segment among the
        /// first segCount entries. For example, two on-ramps, one off-ramp and one weave give 0.5 *
        /// 3 + 1 = 2.5. It reads SegTypeInput, so segments later analysed as basic still count.
        /// CalcResults divides the total by the facility length to get InterchangeDensity. segCount
        /// must not exceed Segs.Count.
        /// </summary>
        static double CalcTotAuxLaneLength(List<SegmentData> Segs, int segCount)
        {
            double tot = 0;

            for (int i = 0, loopTo = segCount - 1; i <= loopTo; i++)
            {
                // The single bar evaluates both comparisons, but the result is the same as with a
                // double bar.
                if (Segs[i].SegTypeInput == SegmentType.OnRamp | Segs[i].SegTypeInput == SegmentType.OffRamp)
                    tot += 0.5d;
                if (Segs[i].SegTypeInput == SegmentType.Weaving)
                    tot += 1d;
            }

            return tot;
        } // End of function CalcTotAuxLaneLength

        #endregion

        #region Public Functions

        /// <summary>
        /// Picks a passenger-car equivalent k from the terrain: 1.5 for level, 2.5 for rolling, and
        /// 4.5 for any other terrain value. The factor is 1 / (1 + P(k - 1)), where P is the
        /// heavy-vehicle share as a fraction. With 10 percent heavy vehicles on level terrain: 1 /
        /// (1 + 0.10 * 0.5) = 0.952. Callers divide vehicle flows by this factor to get passenger
        /// cars and multiply passenger-car capacities by it to get vehicles. At 0 percent the
        /// factor is 1.
        /// </summary>
        public static double CalcHeavyVehFactor(double PctHV, TerrainType terrain)
        {
            double k;
            switch (terrain)
            {
                case TerrainType.Level:
                    {
                        k = 1.5d;
                        break;
                    }

                case TerrainType.Rolling:
                    {
                        k = 2.5d;
                        break;
                    }

                default:
                    {
                        k = 4.5d;
                        break;
                    }
            }

            // PctHV is a percentage from 0 to 100, so it is divided by 100 here.
            double HVF = 1d / (1d + PctHV / 100d * (k - 1d));

            return HVF;
        } // End of function CalcHeavyVehFactor

        /// <summary>
        /// Set inside the CalcResults loop: r is the current segment's analysis type, s the
        /// previous one's, and t the next one's, or Basic at the last segment. s is only assigned
        /// from the second segment on, so at the first segment it still holds whatever was left in
        /// it before.
        /// </summary>
        private static SegmentType r, s, t;
        /// <summary>
        /// In CalcResults, u holds the freeway flow passed to each analysis, v the off-ramp flow in
        /// passenger cars, w the on-ramp flow in passenger cars, and x and y the upstream length
        /// and speed given to basic segments. x and y start each run at 0 and 75.
        /// </summary>
        private static double u, v, w, x, y;
        /// <summary>
        /// The lane count used for the current segment in CalcResults: the segment's own through
        /// lanes, or the caller's number when SerVolCalcs is set.
        /// </summary>
        private static int z;

        /// <summary>
        /// Turns a segment length in feet into miles and returns the share of one lane's capacity
        /// that an auxiliary lane adds: 0.5 below 1 mile, 0.6 from 1 up to 2 miles, 0.8 from 2 up
        /// to 3 miles, and 1.0 at 3 miles or more. For example, 7920 ft is 1.5 miles, which gives
        /// 0.6.
        /// </summary>
        private static double CalcMergingLimit(double seglen)
        {
            double mlim = 0d;
            // There are 5280 feet in a mile, so the bands below are in miles.
            seglen = seglen / 5280d;
            if (seglen < 3d)
            {
                mlim = 0.5d;
                if (seglen >= 1d & seglen < 2d)
                    mlim = 0.6d;
                if (seglen >= 2d & seglen < 3d)
                    mlim = 0.8d;
            }
            else
                mlim = 1d;

            return mlim;
        } // End of Function CalcMergingLimit

        #region Calculate Speed Functions

        // Function to calculate segment speed from upstream segment speeds
        public static double AdjustedSegmentSpeed(double CurrSegSpeed, double PrevSegSpeed, double ffs, double CurrSegLength, double PrevSegLength)
        {
            // adjSpeed holds the mean of the two segment lengths, not a speed; it sets how far
            // downstream the previous speed is allowed to recover.
            double adjSpeed = (PrevSegLength + CurrSegLength) / 2d;
            // The limit starts at the previous segment's speed and moves toward free-flow speed as
            // the mean length grows. With ffs 70, a previous speed of 50 and both lengths 1000:
            // exp(-1.62) is about 0.198, so det = 70 - 20 * 0.198, about 66.0.
            double det = ffs - (ffs - PrevSegSpeed) * Math.Exp(-0.00162d * adjSpeed);
            // Returns the lower of the current speed and the limit. In the example above, a
            // current speed of 68 would come back as about 66.0.
            if (CurrSegSpeed > det)
                return det;
            return CurrSegSpeed;
        } // End of Function AdjustedSegmentSpeed

        #endregion

        #region Delay Functions

        // Function to calculate Freeflow delay
        public static double FFSDelay(double FreewayTravelTime, double FreewayFreeFlowTime)
        {
            // Travel times are in hours and 3600 turns the difference into seconds. For example,
            // 0.20 h against 0.18 h gives 72 s. Nothing clamps the result, so a travel time below
            // the free-flow time gives a negative delay.
            double frwyFFSDelay = (FreewayTravelTime - FreewayFreeFlowTime) * 3600d;

            return frwyFFSDelay;
        } // End of function FFSDelay

        // Function to calculate Threshold Delay
        public static double ThresholdDelay(double FreewayTravelTime, int PostedSpeed, double FreewayLengthMiles, AreaType Area)
        {
            // Takes a threshold speed from the posted speed and the area type, finds the hours
            // needed to cover the facility at that speed, and returns the extra seconds the actual
            // travel time needs beyond that, never below zero. Only posted speeds of 50, 55, 60,
            // 65 and 70 are matched. Urban example: posted 65 gives 61.5; 10 miles / 61.5 = 0.1626
            // h; a travel time of 0.18 h leaves 0.0174 h, which is about 62.6 s.
            double thresDelta = 0d;
            double thresSpeed = 0d;
            // Only LargeUrbanized and OtherUrbanized use this table; every other area type takes
            // the rural branch.
            if (Area == AreaType.LargeUrbanized | Area == AreaType.OtherUrbanized)
            {
                if (PostedSpeed == 70)
                {
                    thresSpeed = 62.2d;
                }

                if (PostedSpeed == 65)
                {
                    thresSpeed = 61.5d;
                }

                if (PostedSpeed == 60)
                {
                    thresSpeed = 59.7d;
                }

                if (PostedSpeed == 55)
                {
                    thresSpeed = 57.6d;
                }

                if (PostedSpeed == 50)
                {
                    thresSpeed = 54.7d;
                }

                // Length divided by the threshold speed is the travel time at that speed, in
                // hours; the difference is turned into seconds.
                thresDelta = (FreewayTravelTime - FreewayLengthMiles / thresSpeed) * 3600d;

                if (thresDelta < 0d)
                {
                    thresDelta = 0d;
                }
            }
            else        // Rural Protocol
            {
                if (PostedSpeed == 70)
                {
                    thresSpeed = 70.6d;
                }

                if (PostedSpeed == 65)
                {
                    thresSpeed = 68.2d;
                }

                if (PostedSpeed == 60)
                {
                    thresSpeed = 64.6d;
                }

                if (PostedSpeed == 55)
                {
                    thresSpeed = 60d;
                }

                if (PostedSpeed == 50)
                {
                    thresSpeed = 55d;
                }

                thresDelta = (FreewayTravelTime - FreewayLengthMiles / thresSpeed) * 3600d;

                if (thresDelta < 0d)        // set to zero if no delay
                {
                    thresDelta = 0d;
                }
            }

            return thresDelta;
        } // End of function ThresholdDelay

        #endregion

        // Function to calculate the Level of Service
        private static string CalcLOS(double Density, AreaType Area)
        {
            // Maps a density to a letter grade using one of two tables. Rural uses A up to 6, B up
            // to 14, C up to 22, D up to 29 and E up to 39. Every other area type uses A up to 10,
            // B up to 17, C up to 24, D up to 31 and E up to 39. Anything above 39 is F in both
            // tables. For example, a density of 8 is B on a rural facility but A elsewhere. Only
            // CalcFacilityMeasures calls this, to grade the whole facility.
            string los = "A";
            var withBlock = Area;
            switch (withBlock)
            {
                case AreaType.Rural:
                    {
                        if (Density <= 6d)
                        {
                            los = "A";
                        }
                        else if (Density > 6d & Density <= 14d)
                        {
                            los = "B";
                        }
                        else if (Density > 14d & Density <= 22d)
                        {
                            los = "C";
                        }
                        else if (Density > 22d & Density <= 29d)
                        {
                            los = "D";
                        }
                        else if (Density > 29d & Density <= 39d)
                        {
                            los = "E";
                        }
                        else
                        {
                            los = "F";
                        }

                        break;
                    }

                default:
                    {
                        if (Density <= 10d)
                        {
                            los = "A";
                        }
                        else if (Density > 10d & Density <= 17d)
                        {
                            los = "B";
                        }
                        else if (Density > 17d & Density <= 24d)
                        {
                            los = "C";
                        }
                        else if (Density > 24d & Density <= 31d)
                        {
                            los = "D";
                        }
                        else if (Density > 31d & Density <= 39d)
                        {
                            los = "E";
                        }
                        else
                        {
                            los = "F";
                        }       // Density greater than 39

                        break;
                    }
            }

            return los;
        } // End of function CalcLOS

        // Function to perform oversaturation calculations
        // Based on procedures in the Traffic Analysis Toolbox Volume XII
        public static OversaturatedOutput OversaturatedCalcs(double FFS, int NumLanes,
            int RampVol, double inVol, double inDensity, double capacity)
        {
            // Returns a fresh output object; its fields are filled only when the entry density is
            // neither 0 nor 99999 and does not exceed the jam density computed below. In every
            // other case the caller gets the object with its default values.
            double demandFlow;

            var osOutput = new OversaturatedOutput();
            if (inDensity != 0d & inDensity != 99999d)
            {
                demandFlow = inVol;
                var growthSpeed = 0d;

                // This starts at 2400 for a free-flow speed of 70 or more and drops by 10 for each
                // mph below 70, so 60 gives 2300. It is then replaced by the capacity argument
                // whenever the two differ.
                var jd = 2400d - 10d * (70d - Math.Min(FFS, 70d));
                if (capacity != jd)
                {
                    jd = capacity;
                }
                // Two lanes are replaced by a 3500 term minus the ramp volume, and the result is
                // averaged over all lanes. With jd 2300, 4 lanes and a ramp volume of 500: (2300 *
                // 2 + 3500 - 500) / 4 = 1900.
                capacity = (jd * (NumLanes - 2) + 3500d - RampVol) / NumLanes;

                // Continuing the example: 1 - 1900 / 2300 = 0.174, and its square root is 0.417,
                // so the jam density is 65 * 1.417, about 92.1.
                var jamDen = Convert.ToDouble(65d * (1d + Math.Pow(1d - capacity / jd, 0.5d)));
                if (inDensity <= jamDen)
                {
                    // The queue grows at the excess of demand over capacity divided by the density
                    // gap to jam. With demand 2100, capacity 1900 and an entry density of 40: 200
                    // / 52.1 is about 3.84, in flow-per-density units, which is distance per hour
                    // when flow is per hour and density is per mile.
                    growthSpeed = (demandFlow - capacity) / (jamDen - inDensity);
                    osOutput.growthSpeed = growthSpeed;
                    osOutput.queueSpeed = capacity / jamDen;
                    // Queue lengths after a quarter, a half and a whole hour of growth at that
                    // rate.
                    osOutput.distance15 = growthSpeed / 4d;
                    osOutput.distance30 = growthSpeed / 2d;

                    osOutput.distance60 = growthSpeed;
                    osOutput.oversaturated = true;
                }
            }

            return osOutput;
        } // End of function OversaturatedCalcs

        // Function to calculate segment demand volumes
        public static void DemandVolumesCalc(int inVolume, ref List<SegmentData> Segs, FreewayData Fwy)
        {
            #region "Demand/HV Calcs. First Segment"
            // The first segment takes the facility's heavy-vehicle share and the entering volume
            // directly. Its adjusted demand is DemandVeh * DemandAdjFact / (PHF * LocAdjFact),
            // rounded by Convert.ToInt32, which rounds exact halves to even. For example, 4000
            // vehicles with factor 1, PHF 0.95 and LocAdjFact 1 give 4210.5, which rounds to 4210.
            Segs[0].PctHV = Fwy.PctHeavyVeh;
            Segs[0].DemandVeh = inVolume;
            Segs[0].AdjDemandVeh = Convert.ToInt32(Segs[0].DemandVeh * Segs[0].DemandAdjFact / (Fwy.PHF * Fwy.LocAdjFact));
            Segs[0].AdjDemandPC = Segs[0].AdjDemandVeh / CalcHeavyVehFactor(Segs[0].PctHV, Segs[0].Terrain);

            // With a single segment there is nothing downstream to carry flow into.
            if (Fwy.TotalSegs == 1)
            {
                return;
            }

            #endregion

            #region "Interior Segments"

            // Shared scratch values for the loop below. Each branch sets the ones it uses before
            // reading them.
            double oldtotveh = 0d;
            double oldpercenthv = 0d;
            double oldpercentrv = 0d;
            double newutrucks = 0d;
            double newutruckpc = 0d;
            double newutruckrv = 0d;
            double demand = 0d;
            // Each segment's demand is built from the segment before it, so the loop starts at
            // index 1 and must run in order.
            for (int i = 1, loopTo = Fwy.TotalSegs - 1; i <= loopTo; i++)
            {
                #region "Basic, Trad Toll and Ramp Overlap Segments"
                // Basic, ramp overlap and toll plaza segments neither add nor remove flow; they
                // only take over what reaches them from upstream.
                if (Segs[i].SegTypeInput == SegmentType.Basic | Segs[i].SegTypeInput == SegmentType.RampOverlap | Segs[i].SegTypeInput == SegmentType.TollPlaza)
                {
                    // Previous segment not a ramp (Basic,Trad, or ORT)
                    if (Segs[i - 1].SegTypeInput != SegmentType.OffRamp & Segs[i - 1].SegTypeInput != SegmentType.Weaving)
                    {
                        // With no exit upstream, the demand and vehicle mix pass through
                        // unchanged. An upstream on-ramp's demand already includes its ramp flow.
                        Segs[i].DemandVeh = Segs[i - 1].DemandVeh;         // set demand for current segment
                        Segs[i].AdjDemandVeh = Segs[i - 1].AdjDemandVeh;
                        Segs[i].PctHV = Segs[i - 1].PctHV;
                        Segs[i].PctRVs = Segs[i - 1].PctRVs;
                    }
                    // previous segment is an off-ramp
                    else
                    {
                        // Raw demand drops by the upstream segment's exiting raw demand. This
                        // needs OffRamp[0] on that upstream segment.
                        Segs[i].DemandVeh = Segs[i - 1].DemandVeh - Segs[i - 1].OffRamp[0].DemandVeh;     // flux last off ramp

                        // Calculate off-ramp adjusted demand
                        Segs[i - 1].OffRamp[0].AdjDemandVeh = Convert.ToInt32(Segs[i - 1].OffRamp[0].DemandVeh *
                            Segs[i - 1].OffRamp[0].DemandAdjFact / (Fwy.PHF * Fwy.LocAdjFact));
                        // This repeats, with the same inputs, the exit values already set when the
                        // upstream segment was processed, so the numbers stay the same.
                        Segs[i - 1].OffRamp[0].AdjDemandPC = Segs[i - 1].OffRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Segs[i - 1].OffRamp[0].PctHV, Segs[i - 1].Terrain);

                        // Set Segs[i].AdjDemandVeh
                        Segs[i].AdjDemandVeh = Segs[i - 1].AdjDemandVeh - Segs[i - 1].OffRamp[0].AdjDemandVeh;

                        // Flux percent heavy vehicles and recreational vehicles
                        demand = Segs[i - 1].AdjDemandVeh;
                        // Remaining counts after the exit: newutrucks is the upstream non-heavy
                        // vehicles less the exiting non-heavy vehicles, newutruckpc the same for
                        // heavy vehicles, and newutruckrv the same for RVs. For example, 4000
                        // upstream at 10 percent heavy vehicles and 500 exiting at 4 percent leave
                        // 3600 - 480 = 3120 and 400 - 20 = 380.
                        newutrucks = demand - demand * Segs[i - 1].PctHV / 100d - (Segs[i - 1].OffRamp[0].AdjDemandVeh - Segs[i - 1].OffRamp[0].AdjDemandVeh *
                            (Segs[i - 1].OffRamp[0].PctHV / 100d));
                        newutruckpc = demand * Segs[i - 1].PctHV / 100d - Segs[i - 1].OffRamp[0].AdjDemandVeh * (Segs[i - 1].OffRamp[0].PctHV / 100d);
                        newutruckrv = demand * Segs[i - 1].PctRVs / 100d - Segs[i - 1].OffRamp[0].AdjDemandVeh * (Segs[i - 1].OffRamp[0].PctRVs / 100d);

                        // Continuing the example with no RVs: 380 / 3500 gives 10.86 percent heavy
                        // vehicles downstream of the exit.
                        Segs[i].PctHV = (newutruckpc / (newutrucks + newutruckpc + newutruckrv)) * 100d;
                        Segs[i].PctRVs = (newutruckrv / (newutrucks + newutruckpc + newutruckrv)) * 100d;
                    }

                    // The passenger-car demand uses this segment's terrain and its newly set
                    // heavy-vehicle share.
                    Segs[i].AdjDemandPC = Segs[i].AdjDemandVeh / CalcHeavyVehFactor(Segs[i].PctHV, Segs[i].Terrain);
                }
                #endregion
                #region "On-Ramp or Off-Ramp or Weaving Segments"
                else if (Segs[i].SegTypeInput == SegmentType.OnRamp | Segs[i].SegTypeInput == SegmentType.OffRamp | Segs[i].SegTypeInput == SegmentType.Weaving)
                {
#region "Calculate On-Ramp Variables"
                    // On-ramp and Weaving Segment
                    if (Segs[i].SegTypeInput == SegmentType.OnRamp | Segs[i].SegTypeInput == SegmentType.Weaving)
                    {
                        // On-Ramp adjusted volumes
                        Segs[i].OnRamp[0].AdjDemandVeh = Convert.ToInt32(Segs[i].OnRamp[0].DemandVeh * Segs[i].OnRamp[0].DemandAdjFact / (Fwy.PHF * Fwy.LocAdjFact));
                        // The ramp volume is peaked with the facility's PHF and location factor,
                        // and converted to passenger cars with the freeway segment's terrain.
                        Segs[i].OnRamp[0].AdjDemandPC = Segs[i].OnRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Segs[i].OnRamp[0].PctHV, Segs[i].Terrain);
                        demand = Segs[i].OnRamp[0].AdjDemandVeh;

                        // create the Segs[i].AdjDemandVeh
                        oldtotveh = Segs[i - 1].AdjDemandVeh;
                        // Flow that left at an upstream off-ramp or weave exit is not carried on.
                        if (Segs[i - 1].SegTypeInput == SegmentType.OffRamp | Segs[i - 1].SegTypeInput == SegmentType.Weaving)
                            oldtotveh -= Segs[i - 1].OffRamp[0].AdjDemandVeh;
                        // Mainline flow after any upstream exit, plus the entering ramp flow. For
                        // example, 4000 + 600 = 4600.
                        Segs[i].AdjDemandVeh = oldtotveh + demand;
                        // Raw demand is derived back from the adjusted total by multiplying by PHF
                        // * LocAdjFact; this segment's own DemandAdjFact is not applied. For
                        // example, 4600 * 0.95 = 4370.
                        Segs[i].DemandVeh = Convert.ToInt32(Segs[i].AdjDemandVeh * Fwy.PHF * Fwy.LocAdjFact);

                        // Flux percent heavy vehicles and recreational vehicles
                        oldpercenthv = Segs[i - 1].PctHV;
                        oldpercentrv = Segs[i - 1].PctRVs;
                        // Blends the mainline and ramp mixes by volume. 4000 at 10 percent plus
                        // 600 at 5 percent, with no RVs, gives 3600 + 570 non-heavy and 400 + 30
                        // heavy vehicles, so 430 / 4600 = 9.35 percent. A weaving segment's total
                        // includes its ramp inflow but still carries its own exiting flow, which
                        // the next segment removes.
                        newutrucks = oldtotveh - (oldtotveh * oldpercenthv / 100d) + (demand - (demand * (Segs[i].OnRamp[0].PctHV / 100d)));
                        newutruckpc = oldtotveh * oldpercenthv / 100d + demand * (Segs[i].OnRamp[0].PctHV / 100d);
                        newutruckrv = oldtotveh * oldpercentrv / 100d + demand * (Segs[i].OnRamp[0].PctRVs / 100d);
                        Segs[i].PctHV = (newutruckpc / (newutrucks + newutruckpc + newutruckrv)) * 100d;
                        Segs[i].PctRVs = (newutruckrv / (newutrucks + newutruckpc + newutruckrv)) * 100d;       // calculate pc for heavy vehicles
                        Segs[i].AdjDemandPC = Segs[i].AdjDemandVeh / CalcHeavyVehFactor(Segs[i].PctHV, Segs[i].Terrain);
                    }
#endregion

#region "Calculate Off-Ramp Variables"
                    // Off-ramp segment - DemandCalcs must be called AFTER capacity calcs!
                    if (Segs[i].SegTypeInput == SegmentType.OffRamp)
                    {
                        // Preceded by an off-ramp or weaving segment
                        if (Segs[i - 1].SegTypeInput == SegmentType.OffRamp | Segs[i - 1].SegTypeInput == SegmentType.Weaving)
                        {
                            // Calculate off-ramp adjusted demand
                            Segs[i - 1].OffRamp[0].AdjDemandVeh = Convert.ToInt32(Segs[i - 1].OffRamp[0].DemandVeh *
                                Segs[i - 1].OffRamp[0].DemandAdjFact / (Fwy.PHF * Fwy.LocAdjFact));
                            // Sets the upstream exit again with the same formula used when that
                            // segment was processed.
                            Segs[i - 1].OffRamp[0].AdjDemandPC = Segs[i - 1].OffRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Segs[i - 1].OffRamp[0].PctHV, Segs[i - 1].Terrain);

                            // Flux percent heavy vehicles and volumes
                            oldtotveh = Segs[i - 1].AdjDemandVeh - Segs[i - 1].OffRamp[0].AdjDemandVeh;
                            oldpercenthv = Segs[i - 1].PctHV;
                            oldpercentrv = Segs[i - 1].PctRVs;
                            newutrucks = Segs[i - 1].AdjDemandVeh - Segs[i - 1].AdjDemandVeh * oldpercenthv / 100d - (Segs[i - 1].OffRamp[0].AdjDemandVeh - Segs[i - 1].OffRamp[0].AdjDemandVeh *
                                (Segs[i - 1].OffRamp[0].PctHV / 100d));
                            newutruckpc = Segs[i - 1].AdjDemandVeh * oldpercenthv / 100d - Segs[i - 1].OffRamp[0].AdjDemandVeh * (Segs[i - 1].OffRamp[0].PctHV / 100d);
                            newutruckrv = Segs[i - 1].AdjDemandVeh * oldpercentrv / 100d - Segs[i - 1].OffRamp[0].AdjDemandVeh * (Segs[i - 1].OffRamp[0].PctRVs / 100d);
                            Segs[i].PctHV = (newutruckpc / (newutrucks + newutruckpc + newutruckrv)) * 100d;
                            Segs[i].PctRVs = (newutruckrv / (newutrucks + newutruckpc + newutruckrv)) * 100d;
                        }
                        else
                        {
                            // With no exit upstream, the whole upstream flow and its mix arrive
                            // unchanged.
                            oldtotveh = Segs[i - 1].AdjDemandVeh;
                            Segs[i].PctHV = Segs[i - 1].PctHV;
                            Segs[i].PctRVs = Segs[i - 1].PctRVs;
                        }

                        Segs[i].AdjDemandVeh = oldtotveh;
                        // As for on-ramps, raw demand is derived back from the adjusted value
                        // rather than taken from input.
                        Segs[i].DemandVeh = Convert.ToInt32(Segs[i].AdjDemandVeh * Fwy.PHF * Fwy.LocAdjFact);
                    }
#endregion
                    // The segment's own exiting flow, read by its diverge analysis and by the ramp
                    // searches of its neighbours.
                    if (Segs[i].SegTypeInput != SegmentType.OnRamp)
                    {
                        // Off-ramp and weaving segments peak their own exiting demand here.
                        // OffRamp[0] must exist for both types.
                        Segs[i].OffRamp[0].AdjDemandVeh = Convert.ToInt32(Segs[i].OffRamp[0].DemandVeh * Segs[i].OffRamp[0].DemandAdjFact / (Fwy.PHF * Fwy.LocAdjFact));
                        Segs[i].OffRamp[0].AdjDemandPC = Segs[i].OffRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Segs[i].OffRamp[0].PctHV, Segs[i].Terrain);
                    }
                    // Applies to all three segment types. For on-ramp and weaving segments it
                    // overwrites the same value computed above.
                    Segs[i].AdjDemandPC = Segs[i].AdjDemandVeh / CalcHeavyVehFactor(Segs[i].PctHV, Segs[i].Terrain);
                }
#endregion
            }
            #endregion
        } // End of function DemandVolumesCalc

        // Function to calculate segment capacities
        public static void CapacityCalc(ref List<SegmentData> Seg, FreewayData Fwy, int numLanes)
        {
            // Unlike nl and nlEnd, capacity lives outside the loop. Ramp cases pass the previous
            // segment's value into the influence-area step. Any analysis type without a case here,
            // such as RampOverlap, keeps the previous segment's capacity. For a ramp at index 0
            // the value passed is 0.
            double auxLaneCapacity;
            double capacity = 0d;

            // each segment has a max pc/hr capacity
            for (int i = 0, loopTo = Fwy.TotalSegs - 1; i <= loopTo; i++)
            {
                int nl;
                int nlEnd;
                // Normally both counts are the segment's through lanes. For serviceability runs,
                // nl is the given count and nlEnd is one more; only the weaving case uses nlEnd.
                if (!SerVolCalcs)
                {
                    nl = Seg[i].NumThruLanes;
                    nlEnd = Seg[i].NumThruLanes;
                }
                else
                {
                    nl = numLanes;
                    nlEnd = numLanes + 1;
                }

                // Switches on the analysis type set by the three classification passes in
                // CalcResults, so those passes must run first.
                switch (Seg[i].SegTypeAnalysis)
                {
                    case SegmentType.Basic:
                        {
                            if (Seg[i].NumAuxLanes > 0)
                            {
                                // The length-based factor scales one lane's capacity, is
                                // multiplied by the auxiliary lane count and added to the
                                // through-lane capacity. With no auxiliary lanes it adds nothing.
                                auxLaneCapacity = CalcMergingLimit(Seg[i].Length) * LosFunctions.GetCapacity(Seg[i].FFSpeed);
                            }
                            else
                            {
                                auxLaneCapacity = 0d;
                            }

                            // Through-lane capacity plus the auxiliary add-on, rounded to the
                            // nearest integer. For a per-lane value of 2400, three through lanes
                            // and one auxiliary lane on a 1.5-mile segment: 7200 + 0.6 * 2400 =
                            // 8640.
                            capacity = Convert.ToInt32(LosFunctions.GetCapacity(Seg[i].FFSpeed) * nl + auxLaneCapacity * Seg[i].NumAuxLanes);
                            break;
                        }

                    case SegmentType.OnRamp:
                        {
                            // Calculate influence area capacity
                            Seg[i].OnRamp[0].InfluenceAreaCapPC = RampCalculator.CalcRampDemandAdjustment(Fwy.RampMetering, capacity, nl, Seg[i].OnRamp[0].OnRampAccelLength,
                                                    RampType.OnRamp);

                            // Capacity is equal to preceding segment times number of freeway lanes then add ramp
                            capacity = RampCalculator.GetBaseCapacity(Seg[i].FFSpeed) * (nl - 2) + Seg[i].OnRamp[0].InfluenceAreaCapPC;

                            // capacity of ramp
                            Seg[i].OnRamp[0].CapacityPC = RampCalculator.GetCapacityForLanes(Seg[i].OnRamp[0].FFS, Seg[i].OnRamp[0].NumLanes);
                            break;
                        }

                    case SegmentType.OffRamp:
                        {
                            // Influence area capacity
                            Seg[i].OffRamp[0].InfluenceAreaCapPC = RampCalculator.CalcRampDemandAdjustment(Fwy.RampMetering, capacity, nl, Seg[i].OffRamp[0].OffRampDecelLength,
                                                    RampType.OffRamp);

                            // Capacity is equal to preceding segment times number of freeway lanes then add ramp
                            capacity = RampCalculator.GetBaseCapacity(Seg[i].FFSpeed) * (nl - 2) + Seg[i].OffRamp[0].InfluenceAreaCapPC;

                            // capacity of ramp
                            Seg[i].OffRamp[0].CapacityPC = RampCalculator.GetCapacityForLanes(Seg[i].OffRamp[0].FFS, Seg[i].OffRamp[0].NumLanes);
                            break;
                        }

                    case SegmentType.Weaving:
                        {
                            // Weaving segment is given maximum capacity
                            double vol_rm_adjpc = (int)(Seg[i].OnRamp[0].AdjDemandVeh /
                                    CalcHeavyVehFactor(Seg[i].OnRamp[0].PctHV, Seg[i].Terrain));
                            double vol_rm_adjpc1 = (int)(Seg[i].OffRamp[0].AdjDemandVeh /
                                CalcHeavyVehFactor(Seg[i].OffRamp[0].PctHV, Seg[i].Terrain));
                            double vol_fw_adjpc = Seg[i].AdjDemandPC - Seg[i].OnRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Seg[i].OnRamp[0].PctHV, Seg[i].Terrain);
                            WeavingDataFlows tmpWeaveFlows = WeavingSegCalcs.WeavingSegFlows(vol_fw_adjpc, vol_rm_adjpc, vol_rm_adjpc1,
                                Seg[i].WeaveInputs.RampToRampProp);
                            // CalcResults later recomputes these flows without truncation and
                            // overwrites them.
                            Seg[i].WeaveFlows = tmpWeaveFlows;

                            // Uses nlEnd, so serviceability runs size the weave with one more lane
                            // than nl.
                            capacity = WeavingSegCalcs.WeavingSegmentCapacity(nlEnd, LosFunctions.GetCapacity(Seg[i].FFSpeed), Seg[i].WeaveInputs.WeaveDist,
                                                                    Seg[i].WeaveInputs.WeaveLanes, tmpWeaveFlows);

                            // Capacity of ramps
                            Seg[i].OnRamp[0].CapacityPC = RampCalculator.GetCapacityForLanes(Seg[i].OnRamp[0].FFS, Seg[i].OnRamp[0].NumLanes);
                            Seg[i].OffRamp[0].CapacityPC = RampCalculator.GetCapacityForLanes(Seg[i].OffRamp[0].FFS, Seg[i].OffRamp[0].NumLanes);
                            break;
                        }

                    case SegmentType.Toll_Trad:
                        {
                            // calculate heavy vehicle factor
                            double hvf = CalcHeavyVehFactor(Seg[i].PctHV, Seg[i].Terrain);
                            Seg[i].TollPlazaCapacity = TollPlazaData.TollPlazaCapacity(Seg[i].AdjDemandVeh, Seg[i].PctHV, hvf, Seg[i].TollPlaza.NumManLanes,
                                                                                 Seg[i].TollPlaza.NumACMLanes, Seg[i].TollPlaza.NumETCLanes, Seg[i].TollPlaza.PctManPay, Seg[i].TollPlaza.PctACMPay,
                                                                                 Seg[i].TollPlaza.PctETCPay, Seg[i].TollPlaza.AvgServTimeMan, Seg[i].TollPlaza.AvgServTimeACM, Seg[i].TollPlaza.ETCLaneFFS);
                            // The segment capacity is the sum of the first three entries of the
                            // array returned for the plaza.
                            capacity = Seg[i].TollPlazaCapacity[0] + Seg[i].TollPlazaCapacity[1] + Seg[i].TollPlazaCapacity[2];
                            break;
                        }

                    case SegmentType.Toll_ORT:
                        {
                            // Capacity is equal to preceding segment times number of freeway lanes
                            capacity = Convert.ToInt32(LosFunctions.GetCapacity(Seg[i].FFSpeed) * nl);
                            break;
                        }

                    case SegmentType.Toll_ORT_Trad:
                        {
                            // Only the open-road through lanes make up the segment capacity. The
                            // plaza array is stored for the parallel plaza results in CalcResults
                            // and is not added here.
                            capacity = Convert.ToInt32(LosFunctions.GetCapacity(Seg[i].FFSpeed) * nl);

                            // calculate heavy vehicle factor
                            double hvf = CalcHeavyVehFactor(Seg[i].PctHV, Seg[i].Terrain);
                            Seg[i].TollPlazaCapacity = TollPlazaData.TollPlazaCapacity(Seg[i].AdjDemandVeh, Seg[i].PctHV, hvf, Seg[i].TollPlaza.NumManLanes,
                                                                                 Seg[i].TollPlaza.NumACMLanes, Seg[i].TollPlaza.NumETCLanes, Seg[i].TollPlaza.PctManPay, Seg[i].TollPlaza.PctACMPay,
                                                                                 Seg[i].TollPlaza.PctETCPay, Seg[i].TollPlaza.AvgServTimeMan, Seg[i].TollPlaza.AvgServTimeACM, Seg[i].TollPlaza.ETCLaneFFS);
                            break;
                        }
                }

                // Capacity is truncated to an integer in passenger cars, then changed to vehicles
                // with the heavy-vehicle factor. For example, 7200 * 0.952 gives 6854.
                Seg[i].CapacityPC = (int)capacity;
                Seg[i].CapacityVeh = (int)(capacity * CalcHeavyVehFactor(Seg[i].PctHV, Seg[i].Terrain));

                // Both adjusted capacities scale by the segment's capacity factor; only the
                // passenger-car one is cast to an integer here.
                Seg[i].AdjCapacityPC = (int)(Seg[i].CapacityPC * Seg[i].CapacityAdjFact);
                Seg[i].AdjCapacityVeh = Seg[i].CapacityVeh * Seg[i].CapacityAdjFact;
            }
        } // End of function CapacityCalc

        // Function to check for ramp-basic segments
        public static void CheckForRampBasicSegs(ref List<SegmentData> Segs, FreewayData Fwy)
        {
            // Runs from the second segment to the next-to-last so that both neighbours exist; the
            // first and last segments are never changed here. It only ever sets Basic and
            // otherwise leaves SegTypeAnalysis as it is.
            for (int i = 1, loopTo = Fwy.TotalSegs - 2; i <= loopTo; i++)
            {
                var withBlock = Segs[i].SegTypeInput;
                switch (withBlock)
                {
                    case SegmentType.OnRamp:
                        {
                            // An on-ramp that adds a through lane compared with the segment
                            // upstream is analysed as a basic segment.
                            if (Segs[i].NumThruLanes > Segs[i - 1].NumThruLanes)
                            {
                                Segs[i].SegTypeAnalysis = SegmentType.Basic;
                            }

                            break;
                        }

                    case SegmentType.OffRamp:
                        {
                            // An off-ramp that drops a through lane compared with the segment
                            // downstream is analysed as a basic segment.
                            if (Segs[i].NumThruLanes > Segs[i + 1].NumThruLanes)
                            {
                                Segs[i].SegTypeAnalysis = SegmentType.Basic;
                            }

                            break;
                        }
                }
            }
        } // End of function CheckForRampBasicSegs

        // Function to check weaving segments
        public static void CheckWeavingSegments(ref List<SegmentData> Segs, FreewayData Fwy)
        {
            // start at 1 to ignore first segment because it defaults to basic
            for (int i = 1, loopTo = Fwy.TotalSegs - 1; i <= loopTo; i++)
            {
                // Reads the input type and always sets the analysis type to either Basic or
                // Weaving, so a later run can change the result back.
                if (Segs[i].SegTypeInput == SegmentType.Weaving)
                {
                    // AdjDemandVeh already carries the peaking adjustment from DemandVolumesCalc,
                    // so these flows are only converted to passenger cars here.
                    double vol_rm_adjpc = Segs[i].OnRamp[0].AdjDemandVeh / (CalcHeavyVehFactor(Segs[i].OnRamp[0].PctHV, Segs[i].Terrain));
                    double vol_rm_adjpc1 = Segs[i].OffRamp[0].AdjDemandVeh / (CalcHeavyVehFactor(Segs[i].OffRamp[0].PctHV, Segs[i].Terrain));
                    // The freeway flow here is converted with the segment's own heavy-vehicle
                    // factor after the on-ramp vehicles are removed. CapacityCalc instead
                    // subtracts the on-ramp's passenger-car flow from the segment's passenger-car
                    // demand.
                    double vol_fw_adjpc = (Segs[i].AdjDemandVeh - Segs[i].OnRamp[0].AdjDemandVeh) / (CalcHeavyVehFactor(Segs[i].PctHV, Segs[i].Terrain));

                    // Exceeds maximum length, treated as basic segment
                    if (Segs[i].WeaveInputs.WeaveDist >= WeavingSegCalcs.WeavingMaxLength(vol_rm_adjpc, vol_rm_adjpc1,
                            vol_fw_adjpc, Segs[i].WeaveInputs.WeaveLanes, Segs[i].WeaveInputs.RampToRampProp))
                    {
                        Segs[i].SegTypeAnalysis = SegmentType.Basic;
                    }
                    else
                    {
                        Segs[i].SegTypeAnalysis = SegmentType.Weaving;
                    }
                }
            }
        } // End of function CheckWeavingSegments

        // Function to assign the segment analysis type based on user-inputs
        public static void AssignTollSegAnalysisType(ref List<SegmentData> Segs, FreewayData Fwy)
        {
            // Only toll plaza inputs from the second segment on are mapped. A configuration with
            // no case below leaves the analysis type unchanged.
            for (int i = 1, loopTo = Fwy.TotalSegs - 1; i <= loopTo; i++)
            {
                var withBlock = Segs[i].SegTypeInput;
                switch (withBlock)
                {
                    case SegmentType.TollPlaza:
                        {
                            var withBlock1 = Segs[i].TollPlaza.Config;
                            switch (withBlock1)
                            {
                                case TollPlazaConfigType.Traditional:
                                    {
                                        Segs[i].SegTypeAnalysis = SegmentType.Toll_Trad;
                                        break;
                                    }

                                case TollPlazaConfigType.OpenRoadToll:
                                    {
                                        Segs[i].SegTypeAnalysis = SegmentType.Toll_ORT;
                                        break;
                                    }

                                case TollPlazaConfigType.TradAndORT:
                                    {
                                        Segs[i].SegTypeAnalysis = SegmentType.Toll_ORT_Trad;
                                        break;
                                    }
                            }

                            break;
                        }
                }
            }
        } // End of function AssignTollSegAnalysisType

        // Function to calculate demand, capacity, and LOS for segments and facility
        public static void CalcResults(int NumLanes, int EnteringVolume, ref ProjectData Proj, ref FreewayData Fwy, ref List<SegmentData> Seg)
        {
            // x and y seed the upstream length and speed. They are replaced only by basic segments
            // after the second, so basic segments at index 0 and 1 always use 0 and 75.
            OffRampOverflowMessage = false;
            x = 0d;
            y = 75d;

            #region "Calculate Weaving Section Density"

            // The combined peaking factor the ramp look-up helpers use.
            double adjPHF = Fwy.PHF * Fwy.LocAdjFact;
            // Stored in a static on FreewayData before any analysis, because the weaving results
            // read it. For example, 2.5 divided by a length of 5 gives 0.5.
            FreewayData.InterchangeDensity = CalcTotAuxLaneLength(Seg, Fwy.TotalSegs) / Fwy.Length;

            #endregion

            #region "Capacity and Demand Calculations"

            // Cleared so that only this run's segments can force the facility grade to F.
            Fwy.OverCap = false;
            // Demand must come first, since the weaving check and the capacities read adjusted
            // demand. The type passes must come before CapacityCalc, which switches on the
            // analysis type.
            DemandVolumesCalc(EnteringVolume, ref Seg, Fwy);

            CheckForRampBasicSegs(ref Seg, Fwy);     // check for Ramp-Basic segments

            // Check weaving segments
            CheckWeavingSegments(ref Seg, Fwy);

            // Assign the analysis types for toll plaza segments
            AssignTollSegAnalysisType(ref Seg, Fwy);

            // Calculate basic capacity of segment
            CapacityCalc(ref Seg, Fwy, NumLanes);

            // Check for over-capacity conditions
            for (int i = 0, loopTo = Fwy.TotalSegs - 1; i <= loopTo; i++)
            {
                // A vehicle-based ratio used only for this check; each analysis below replaces it
                // with the passenger-car ratio.
                Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandVeh / Seg[i].AdjCapacityVeh;

                // check for demand over capacity
                if (Seg[i].Results.DemandCapRatio > 1d)
                {
                    Seg[i].Results.OverCap = true;
                    Fwy.OverCap = true;

                    if (!SerVolCalcs)
                    {
                        string str = "One or more segments have a demand-to-capacity ratio greater than 1.0; " +
                                    "FREEPLAN is only appropriate for the analysis of an undersaturated facility; thus, " +
                                    "an alternative analysis tool, such as HCS-Freeway Facilities should be used to analyze " +
                                    "oversaturated conditions.\r\nFreeway LOS is defaulted to F.";
                        // The box is shown once for each segment over capacity, not once per run.
                        _ = MessageBox.Show(str, "Input Data Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            #endregion

            #region "Perform Analysis"

            // Segments are analysed from upstream down, because each analysis reads the previous
            // segment's length and results.
            for (int i = 0, loopTo1 = Fwy.TotalSegs - 1; i <= loopTo1; i++)
            {
                r = Seg[i].SegTypeAnalysis;                     // analysis type of current segment
                if (i > 0)
                {
                    s = Seg[i - 1].SegTypeAnalysis;             // analysis type of previous segment
                }

                if (i != Fwy.TotalSegs - 1)
                {
                    t = Seg[i + 1].SegTypeAnalysis;              // analysis type of downstream segment
                }
                else
                {
                    t = SegmentType.Basic;               // there is no downstream segment
                }

                if (!SerVolCalcs)
                {
                    z = Seg[i].NumThruLanes;
                }
                else
                {
                    z = NumLanes;
                }     // for serviceability volume calcs, num lanes is now figured out separately.

                // Basic segments and RAMP OVERLAPS
                if (r == SegmentType.Basic)
                {
                    // upstream segment density
                    if (i > 1)
                    {
                        x = Seg[i - 1].Length;                  // length of upstream segment
                        y = Seg[i - 1].Results.AvgSpeed;
                    }

                    // call the calc sub
                    u = Seg[i].AdjDemandPC;
                    // The call returns a new Results object, replacing the vehicle-based ratio set
                    // earlier, so the ratio and travel time are set again after it.
                    Seg[i].Results = LosFunctions.CalculateResults(u, Seg[i].FFSpeed, z,
                                                                        Seg[i].Length, x, y, Fwy.Area);
                    Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                    // Length in feet is turned into miles and divided by speed to give hours. For
                    // example, 2640 ft at 60 mph is 0.00833 h, or 30 s.
                    Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;
                }

                // On-Ramp Analysis
                else if (r == SegmentType.OnRamp)
                {
                    Seg[i].OnRamp[0].AdjDemandPC = Seg[i].OnRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Seg[i].OnRamp[0].PctHV, Seg[i].Terrain);

                    #region "Determine Variables for Call Sub"
                    w = Seg[i].OnRamp[0].AdjDemandPC;
                    // The mainline flow approaching the ramp is the segment's total passenger-car
                    // demand less the entering ramp flow. This reads Seg[i - 1], so an on-ramp
                    // needs a segment upstream.
                    u = Seg[i].AdjDemandPC - w;
                    // The nearest ramps upstream and downstream are found from the current,
                    // previous and next analysis types. Their distances and volumes are kept on
                    // the ramp and passed into the merge analysis.
                    Seg[i].OnRamp[0].UpstreamRampDist = RampCalculator.GetUpstreamRampLength(i, r, s, t, Seg, adjPHF);
                    Seg[i].OnRamp[0].UpstreamRampVol = RampCalculator.GetUpstreamRampDemandPc(i, r, s, t, Seg, adjPHF);
                    Seg[i].OnRamp[0].DownstreamRampDist = RampCalculator.GetDownstreamRampLength(i, r, s, t, Seg, adjPHF, Fwy.TotalSegs);
                    Seg[i].OnRamp[0].DownstreamRampVol = RampCalculator.GetDownstreamRampDemandPc(i, r, s, t, Seg, adjPHF, Fwy.TotalSegs);
                    #endregion

                    // On ramp calcs
                    Seg[i].Results = RampCalculator.CalcSegmentResults(u, (int)w,
                                                            Seg[i].OnRamp[0].UpstreamRampVol, Seg[i].OnRamp[0].DownstreamRampVol,
                                                            Seg[i].OnRamp[0].UpstreamRampDist, Seg[i].OnRamp[0].DownstreamRampDist,
                                                            z, Seg[i].OnRamp[0].NumLanes,
                                                            Seg[i].PostedSpeed, Seg[i].FFSpeed, Seg[i].OnRamp[0].FFS, Seg[i].Length,
                                                            Seg[i - 1].Length, Seg[i - 1].Results.AvgSpeed, Seg[i].OnRamp[0].OnRampAccelLength,
                                                            Seg[i].NumAuxLanes, Seg[i].OnRamp[0].InfluenceAreaCapPC);

                    Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                    Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;
                }

                // Off-Ramp Analysis
                else if (r == SegmentType.OffRamp)
                {
                    Seg[i].OffRamp[0].AdjDemandPC = Seg[i].OffRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Seg[i].OffRamp[0].PctHV, Seg[i].Terrain);

                    #region "Determine Variables for Call Sub"
                    v = Seg[i].OffRamp[0].AdjDemandPC;
                    // For a diverge the freeway flow is the full arriving demand, which still
                    // includes the exiting flow v.
                    u = Seg[i].AdjDemandPC;
                    Seg[i].OffRamp[0].UpstreamRampDist = RampCalculator.GetUpstreamRampLength(i, r, s, t, Seg, adjPHF);
                    Seg[i].OffRamp[0].UpstreamRampVol = RampCalculator.GetUpstreamRampDemandPc(i, r, s, t, Seg, adjPHF);
                    Seg[i].OffRamp[0].DownstreamRampDist = RampCalculator.GetDownstreamRampLength(i, r, s, t, Seg, adjPHF, Fwy.TotalSegs);
                    Seg[i].OffRamp[0].DownstreamRampVol = RampCalculator.GetDownstreamRampDemandPc(i, r, s, t, Seg, adjPHF, Fwy.TotalSegs);
                    #endregion

                    // Off ramp calcs
                    Seg[i].Results = RampCalculator.CalcSegmentResultsAlt(u,
                        (int)v, Seg[i].OffRamp[0].UpstreamRampVol, Seg[i].OffRamp[0].DownstreamRampVol,
                        Seg[i].OffRamp[0].UpstreamRampDist, Seg[i].OffRamp[0].DownstreamRampDist,
                        Seg[i].PostedSpeed, Seg[i].FFSpeed, Seg[i].OffRamp[0].FFS, z, Seg[i].OffRamp[0].NumLanes, Seg[i].Length,
                        Seg[i - 1].Length, Seg[i - 1].Results.AvgSpeed, Seg[i].OffRamp[0].OffRampDecelLength, Seg[i].NumAuxLanes);

                    Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                    Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;

                    if (Seg[i].OffRamp[0].RampAnalysis)       // queue results are only calculated when the ramp analysis is performed
                    {
                        Seg[i].BackOfQue[0] = RampCalculator.CalcRampQueueOutput(0, Seg[i].OffRamp[0].DemandVeh, Seg[i].OffRamp[0].NumLanes,
                                                                        Seg[i].OffRamp[0].Length, Seg[i].OffRamp[0].FFS, Seg[i].OffRamp[0].SigLocation,
                                                                        Seg[i].OffRamp[0].SignalCycle, Seg[i].OffRamp[0].SignalgC, Seg[i].OffRamp[0].SigControl,
                                                                        Seg[i].OffRamp[0].PctHV, Seg[i].OffRamp[0].SignalArrivalType, Seg[i].OffRamp[0].SignalDistFromRamp,
                                                                        Seg[i].OffRamp[0].SignalArrivalRate, Seg[i].OffRamp[0].SignalLanes, Seg[i].OffRamp[0].SignalRTOR);
                    }

                    // The overlap segment upstream takes speed, travel time, density, grade and
                    // capacity from whichever neighbour, two segments up or this off-ramp, has the
                    // higher density; on a tie it takes this off-ramp's values. This reads Seg[i -
                    // 2], so it needs at least two segments above.
                    if (s == SegmentType.RampOverlap)       // Check for ramp overlap segment in upstream segment
                    {
                        // the lesser analysis is performed
                        // when a ramp overlap occurs we are actually performing two analyses
                        // we are analyzing the off-ramp for the benefit of the upstream segment
                        // and the freeway to provide a LOS for the ramp itself
                        if (Seg[i - 2].Results.DensityPC > Seg[i].Results.DensityPC)
                        {
                            Seg[i - 1].Results.AvgSpeed = Seg[i - 2].Results.AvgSpeed;
                            Seg[i - 1].Results.TravTimeAvg = Seg[i - 1].Length / 5280d / Seg[i - 2].Results.AvgSpeed;
                            Seg[i - 1].Results.DensityPC = Seg[i - 2].Results.DensityPC;
                            Seg[i - 1].Results.LOSdensity = LosFunctions.GetLosGrade(Seg[i - 2].Results.DensityPC, Fwy.Area);
                            Seg[i - 1].AdjCapacityPC = Seg[i - 2].AdjCapacityPC;
                            Seg[i - 1].Results.DemandCapRatio = Seg[i - 1].AdjDemandPC / Seg[i - 2].AdjCapacityPC;
                        }
                        else
                        {
                            Seg[i - 1].Results.AvgSpeed = Seg[i].Results.AvgSpeed;
                            Seg[i - 1].Results.TravTimeAvg = Seg[i - 1].Length / 5280d / Seg[i].Results.AvgSpeed;
                            Seg[i - 1].Results.DensityPC = Seg[i].Results.DensityPC;
                            Seg[i - 1].Results.LOSdensity = LosFunctions.GetLosGrade(Seg[i].Results.DensityPC, Fwy.Area);
                            Seg[i - 1].AdjCapacityPC = Seg[i].AdjCapacityPC;
                            Seg[i - 1].Results.DemandCapRatio = Seg[i - 1].AdjDemandPC / Seg[i].AdjCapacityPC;
                        }
                    }
                }

                // Ramp Overlap Analysis
                else if (r == SegmentType.RampOverlap)
                {
                    // Copies the upstream speed first. When the next segment is an off-ramp,
                    // nothing else is computed here; that off-ramp's step fills in this segment's
                    // results afterwards.
                    Seg[i].Results.AvgSpeed = Seg[i - 1].Results.AvgSpeed;
                    if (t != SegmentType.OffRamp)
                    {
                        // When this runs, the new Results object replaces the speed copied just
                        // above.
                        Seg[i].Results = LosFunctions.CalculateResults(Seg[i].AdjDemandPC, Seg[i].FFSpeed, z,
                                                                            Seg[i].Length, Seg[i - 1].Length, Seg[i - 1].Results.AvgSpeed, Fwy.Area);
                        Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                        Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;
                    }
                }

                // Weaving Analysis
                else if (r == SegmentType.Weaving)
                {
                    Seg[i].OnRamp[0].AdjDemandPC = Seg[i].OnRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Seg[i].OnRamp[0].PctHV, Seg[i].Terrain);

                    w = Seg[i].OnRamp[0].AdjDemandPC;

                    Seg[i].OffRamp[0].AdjDemandPC = Seg[i].OffRamp[0].AdjDemandVeh / CalcHeavyVehFactor(Seg[i].OffRamp[0].PctHV, Seg[i].Terrain);
                    v = Seg[i].OffRamp[0].AdjDemandPC;

                    // The freeway-to-freeway input is total passenger-car demand less the on-ramp
                    // flow. Unlike in CapacityCalc, these flows are not truncated, and they
                    // overwrite the stored WeaveFlows.
                    u = Seg[i].AdjDemandPC - Seg[i].OnRamp[0].AdjDemandPC;      // pc/hr/ln calculation
                    WeavingDataFlows tmpWeaveFlows = WeavingSegCalcs.WeavingSegFlows(u, w, v, Seg[i].WeaveInputs.RampToRampProp);
                    Seg[i].WeaveFlows = tmpWeaveFlows;

                    // The weave results use the interchange density set at the start of the run
                    // and the adjusted capacity from CapacityCalc.
                    Seg[i].Results = WeavingSegCalcs.WeavingSegResults(z, tmpWeaveFlows, Seg[i].WeaveInputs,
                                                                                  Seg[i - 1].Length, Seg[i].FFSpeed, Seg[i - 1].Results.AvgSpeed,
                                                                                  FreewayData.InterchangeDensity, Seg[i].AdjCapacityPC);
                    Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                    Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;

                    if (Seg[i].OffRamp[0].RampAnalysis)        // run queue delay calcs for the off ramp if ramp analysis is selected
                    {
                        Seg[i].BackOfQue[0] = RampCalculator.CalcRampQueueOutput(0, Seg[i].OffRamp[0].DemandVeh, Seg[i].OffRamp[0].NumLanes,
                                                                        Seg[i].OffRamp[0].Length, Seg[i].OffRamp[0].FFS, Seg[i].OffRamp[0].SigLocation,
                                                                        Seg[i].OffRamp[0].SignalCycle, Seg[i].OffRamp[0].SignalgC, Seg[i].OffRamp[0].SigControl,
                                                                        Seg[i].OffRamp[0].PctHV, Seg[i].OffRamp[0].SignalArrivalType, Seg[i].OffRamp[0].SignalDistFromRamp,
                                                                        Seg[i].OffRamp[0].SignalArrivalRate, Seg[i].OffRamp[0].SignalLanes, Seg[i].OffRamp[0].SignalRTOR);
                    }
                }

                // Toll Plaza Analysis
                if (Seg[i].SegTypeInput == SegmentType.TollPlaza)
                {
                    double hvFact = CalcHeavyVehFactor(Seg[i].PctHV, Seg[i].Terrain);   // get heavy vehicle factor
                    int upStreamFFS = Seg[i - 1].FFSpeed;

                    switch (Seg[i].TollPlaza.Config)
                    {
                        // Traditional Toll Plaza
                        case TollPlazaConfigType.Traditional:
                            {
                                // The traditional plaza takes vehicles, not passenger cars, along
                                // with the heavy-vehicle share and factor passed separately.
                                u = Seg[i].AdjDemandVeh;
                                Seg[i].Results = TollPlazaData.TollPlazaSegResults(u,
                                                 Seg[i].PctHV, hvFact, upStreamFFS, Seg[i].TollPlazaCapacity,
                                                 Seg[i].TollPlaza.PctManPay, Seg[i].TollPlaza.PctACMPay,
                                                 Seg[i].TollPlaza.PctETCPay, Seg[i].TollPlaza.NumManLanes, Seg[i].TollPlaza.NumACMLanes,
                                                 Seg[i].TollPlaza.NumETCLanes, Seg[i].TollPlaza.ETCLaneFFS, Fwy.Area);
                                Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                                Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;
                                break;
                            }

                        // Open Road Toll (ORT) and Traditional Plaza
                        default:
                            {
                                // Covers OpenRoadToll and TradAndORT: the through lanes are
                                // analysed like a basic segment.
                                u = Seg[i].AdjDemandPC;
                                Seg[i].Results = LosFunctions.CalculateResults(u, Seg[i].FFSpeed, z,
                                                            Seg[i].Length, Seg[i - 1].Length, Seg[i - 1].Results.AvgSpeed, Fwy.Area);
                                Seg[i].Results.DemandCapRatio = Seg[i].AdjDemandPC / Seg[i].AdjCapacityPC;
                                Seg[i].Results.TravTimeAvg = Seg[i].Length / 5280d / Seg[i].Results.AvgSpeed;
                                if (Seg[i].TollPlaza.Config == TollPlazaConfigType.TradAndORT)
                                {
                                    // The parallel plaza is fed the previous segment's exiting
                                    // adjusted demand, so that segment must have OffRamp[0]. Its
                                    // results go to ParallelPlazaResults and leave the main
                                    // Results unchanged.
                                    u = Seg[i - 1].OffRamp[0].AdjDemandVeh;
                                    Seg[i].ParallelPlazaResults = TollPlazaData.TollPlazaSegResults(u,
                                                 Seg[i].PctHV, hvFact, upStreamFFS, Seg[i].TollPlazaCapacity,
                                                 Seg[i].TollPlaza.PctManPay, Seg[i].TollPlaza.PctACMPay,
                                                 Seg[i].TollPlaza.PctETCPay, Seg[i].TollPlaza.NumManLanes, Seg[i].TollPlaza.NumACMLanes,
                                                 Seg[i].TollPlaza.NumETCLanes, Seg[i].TollPlaza.ETCLaneFFS, Fwy.Area);
                                }

                                break;
                            }
                    }
                }
            }
            #endregion

            // Facility totals can only be built once every segment's results are in place.
            CalcFacilityMeasures(Fwy, Seg);
        } // End of function CalcResults

        // Function to calculate facility-wide measures of effectiveness
        public static void CalcFacilityMeasures(FreewayData Fwy, List<SegmentData> Seg)
        {
            // Density is averaged with each segment weighted by length times all lanes, auxiliary
            // lanes included. For 5280 ft with 3 lanes at 20 and 2640 ft with 4 lanes at 30:
            // (316800 + 316800) / 26400 = 24.
            double envDensity;
            double segArea;

            // Density and LOS
            envDensity = 0d;
            segArea = 0d;
            // These totals live on Fwy between runs, so they are reset before summing.
            Fwy.FFTravTime = 0d;
            Fwy.TravTime = 0d;
            for (int i = 0, loopTo = Fwy.TotalSegs - 1; i <= loopTo; i++)
            {
                // Free-flow time in hours: length in feet, divided by 5280, divided by free-flow
                // speed.
                Seg[i].FFTravTime = Seg[i].Length / 5280d / Seg[i].FFSpeed;
                Fwy.FFTravTime += Seg[i].FFTravTime;
                // Sums each segment's travel time as set by its analysis in CalcResults.
                Fwy.TravTime += Seg[i].Results.TravTimeAvg;
                envDensity += Seg[i].Results.DensityPC * Seg[i].Length * (Seg[i].NumThruLanes + Seg[i].NumAuxLanes);
                segArea += Seg[i].Length * (Seg[i].NumThruLanes + Seg[i].NumAuxLanes);
            }

            Fwy.Density = envDensity / segArea;
            // Average speed
            Fwy.AvgSpeed = Fwy.Length / Fwy.TravTime;

            // Level of Service
            if (Fwy.OverCap)       // Demand v/c > 1.0
            {
                // Any segment over capacity forces F, whatever the density.
                Fwy.LOS = "F";
            }
            else
            {
                Fwy.LOS = CalcLOS(Fwy.Density, Fwy.Area);
            }

            // Freeway Free Flow Delay (seconds)
            Fwy.FFSDelay = FFSDelay(Fwy.TravTime, Fwy.FFTravTime);

            // Threshold Delay (sec\veh\mile)
            Fwy.ThreshDelay = ThresholdDelay(Fwy.TravTime, Seg[0].PostedSpeed, Fwy.Length, Fwy.Area);
        } // End of function CalcFacilityMeasures
        #endregion
    }
}
