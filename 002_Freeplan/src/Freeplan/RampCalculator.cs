/*
 * Computes merge and diverge segment results, ramp spacing and demand lookups, and ramp queue
 * estimates, as static methods that keep no fields of their own. The upstream and downstream
 * helpers scan the segment list from a given index to find the nearest ramp's distance and
 * adjusted demand. Those values, with lane counts and speeds, feed CalcSegmentResults, where ramp
 * flow joins the two ramp-side lanes, or CalcSegmentResultsAlt, where it leaves them. Both split
 * flow between those lanes and the rest, derive speeds and densities, and grade density with
 * GetLevelOfService. CalcRampQueueOutput works separately from one ramp's signal settings.
 */
using System;
using Freeplan;

internal class RampCalculator
{
    /// <summary>
    /// Steps the base capacity by free-flow speed in 5-unit bands above 52; each threshold is
    /// strict, so ffs 62 returns 2300 and 62.1 returns 2350.
    /// </summary>
    public static int GetBaseCapacity(double ffs)
    {
        if (ffs > 67d)
            return 2400;
        if (ffs > 62d)
            return 2350;
        if (ffs > 57d)
            return 2300;
        if (ffs > 52d)
            return 2250;
        return 2200;
    }

    /// <summary>
    /// Turns ramp demand into a per-lane figure counted over two lanes, less an offset of 100 for
    /// on-ramps and 200 for any other type. Example: demand 3000 on 2 lanes, on-ramp, length 1000,
    /// not full → perLane 1500, result 2 × 1400 = 2800; at length 1500 or more only one lane is
    /// reduced, giving 1500 + 1400 = 2900. useFullDemand skips the offset except for off-ramps.
    /// </summary>
    public static int CalcRampDemandAdjustment(bool useFullDemand, double demand, int numLanes, double rampLength, RampType rampType)
    {
        double perLane = demand / numLanes;
        double offset;
        if (rampType != RampType.OnRamp)
            offset = 200d;
        else
            offset = 100d;

        double result;
        if (useFullDemand && rampType != RampType.OffRamp)
            result = 2d * perLane;
        else if (rampLength < 1500d)
            result = 2d * (perLane - offset);
        else
            result = perLane + (perLane - offset);
        // The cast truncates toward zero, so 2800.9 becomes 2800.
        return (int)result;
    }

    /// <summary>
    /// Per-lane capacity drops by 100 for each 10-unit speed band; the 20 boundary is inclusive and
    /// the others strict, so ffs 50 gives 2100 per lane and ffs 55 with 2 lanes returns 4400.
    /// </summary>
    public static int GetCapacityForLanes(double ffs, int numLanes)
    {
        if (ffs > 50d)
            return 2200 * numLanes;
        if (ffs > 40d)
            return 2100 * numLanes;
        if (ffs > 30d)
            return 2000 * numLanes;
        if (ffs >= 20d)
            return 1900 * numLanes;
        return 1800 * numLanes;
    }

    /// <summary>
    /// Walks upstream from segment i to the nearest ramp, adding segment lengths, and returns
    /// the distance. An off-ramp segment gets 0 when an off-ramp or weaving segment comes first.
    /// Callers must pass i &gt;= 1 when the upstream type is a ramp, since seg[i - 1] is read
    /// directly.
    /// </summary>
    public static int GetUpstreamRampLength(int i, SegmentType segType, SegmentType upType, SegmentType downType, System.Collections.Generic.List<SegmentData> seg, double notUsed)
    {
        int result = 0;
        if (upType == SegmentType.Basic || upType == SegmentType.TollPlaza)
        {
            double length = 0d;
            if (segType == SegmentType.OffRamp)
                length = seg[i].Length;
            // Example: segments [OnRamp 1000, Basic 500, current 800]: for a non-off-ramp current
            // segment j=1 adds 500 and j=0 returns 500 + 1000 = 1500; for an off-ramp the current
            // 800 is counted too, giving 2300. Reaching index 0 without a ramp leaves the result
            // 0.
            for (int j = i - 1; j >= 0; j--)
            {
                if (seg[j].SegTypeInput == SegmentType.OnRamp)
                    return (int)(length + seg[j].Length);
                if (seg[j].SegTypeInput == SegmentType.OffRamp || seg[j].SegTypeInput == SegmentType.Weaving)
                    return segType == SegmentType.OffRamp ? 0 : (int)length;
                length += seg[j].Length;
            }
        }
        else if (upType == SegmentType.OffRamp || upType == SegmentType.Weaving)
        {
            if (segType == SegmentType.OffRamp)
                result = 0;
            else if (segType == SegmentType.OnRamp)
                result = (int)seg[i - 1].Length;
        }
        else if (upType == SegmentType.OnRamp)
        {
            // An on-ramp directly upstream of an off-ramp spans both segments, so lengths 1200 and
            // 1500 give 2700; other segment types in this branch get 0.
            if (segType == SegmentType.OffRamp)
                result = (int)(seg[i - 1].Length + seg[i].Length);
            else if (segType == SegmentType.OnRamp)
                result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same search as GetUpstreamRampLength, but returns the first ramp's adjusted demand: an
    /// on-ramp's first OnRamp entry, or an off-ramp's or weaving segment's first OffRamp entry,
    /// truncated to int. With no ramp upstream the result is 0; the adjacent-ramp branches need i
    /// &gt;= 1 and a non-empty ramp list on the segment read.
    /// </summary>
    public static int GetUpstreamRampDemandPc(int i, SegmentType segType, SegmentType upType, SegmentType downType, System.Collections.Generic.List<SegmentData> seg, double notUsed)
    {
        int result = 0;
        if (upType == SegmentType.Basic || upType == SegmentType.TollPlaza)
        {
            for (int j = i - 1; j >= 0; j--)
            {
                if (seg[j].SegTypeInput == SegmentType.OnRamp)
                    return (int)seg[j].OnRamp[0].AdjDemandPC;
                if (seg[j].SegTypeInput == SegmentType.OffRamp || seg[j].SegTypeInput == SegmentType.Weaving)
                    return (int)seg[j].OffRamp[0].AdjDemandPC;
            }
        }
        else if (upType == SegmentType.OffRamp || upType == SegmentType.Weaving)
        {
            if (segType == SegmentType.OffRamp)
                result = 0;
            else if (segType == SegmentType.OnRamp)
                result = (int)seg[i - 1].OffRamp[0].AdjDemandPC;
        }
        else if (upType == SegmentType.OnRamp)
        {
            if (segType == SegmentType.OffRamp)
                result = (int)seg[i - 1].OnRamp[0].AdjDemandPC;
            else if (segType == SegmentType.OnRamp)
                result = 0;
        }
        return result;
    }

    /// <summary>
    /// Scans up to index numSegments - 1 for the nearest off-ramp, summing the intervening lengths
    /// plus the current one for an on-ramp; an on-ramp or weaving segment met first returns 0.
    /// Example: current on-ramp 1000, Basic 600, OffRamp 900 → 2500. An off-ramp directly
    /// downstream returns current plus next length and needs i + 1 inside the list.
    /// </summary>
    public static int GetDownstreamRampLength(int i, SegmentType segType, SegmentType upType, SegmentType downType, System.Collections.Generic.List<SegmentData> seg, double notUsed, int numSegments)
    {
        int result = 0;
        if (downType == SegmentType.Basic || downType == SegmentType.TollPlaza)
        {
            double length = 0d;
            if (segType == SegmentType.OnRamp)
                length = seg[i].Length;
            for (int j = i + 1; j <= numSegments - 1; j++)
            {
                if (seg[j].SegTypeInput == SegmentType.OffRamp)
                    return (int)(length + seg[j].Length);
                if (seg[j].SegTypeInput == SegmentType.OnRamp || seg[j].SegTypeInput == SegmentType.Weaving)
                    return 0;
                length += seg[j].Length;
            }
        }
        else if (downType == SegmentType.OnRamp || downType == SegmentType.Weaving)
        {
            result = 0;
        }
        else if (downType == SegmentType.OffRamp)
        {
            result = (int)(seg[i].Length + seg[i + 1].Length);
        }
        return result;
    }

    /// <summary>
    /// Returns the first downstream ramp's adjusted demand: an off-ramp's first OffRamp entry, or
    /// an on-ramp's or weaving segment's first OnRamp entry. An adjacent on-ramp or weaving segment
    /// gives 0, and an adjacent off-ramp is read at i + 1.
    /// </summary>
    public static int GetDownstreamRampDemandPc(int i, SegmentType segType, SegmentType upType, SegmentType downType, System.Collections.Generic.List<SegmentData> seg, double notUsed, int numSegments)
    {
        int result = 0;
        if (downType == SegmentType.Basic || downType == SegmentType.TollPlaza)
        {
            for (int j = i + 1; j <= numSegments - 1; j++)
            {
                if (seg[j].SegTypeInput == SegmentType.OffRamp)
                    return (int)seg[j].OffRamp[0].AdjDemandPC;
                if (seg[j].SegTypeInput == SegmentType.OnRamp || seg[j].SegTypeInput == SegmentType.Weaving)
                    return (int)seg[j].OnRamp[0].AdjDemandPC;
            }
        }
        else if (downType == SegmentType.OnRamp || downType == SegmentType.Weaving)
        {
            result = 0;
        }
        else if (downType == SegmentType.OffRamp)
        {
            result = (int)seg[i + 1].OffRamp[0].AdjDemandPC;
        }
        return result;
    }

    /// <summary>
    /// Reduces demand for wide freeways, assigns a share to the two ramp-side lanes, spreads the
    /// rest over the outer lanes, then combines both groups' speeds and densities. Only DensityPC,
    /// AvgSpeed and LOSdensity are set on the result.
    /// </summary>
    public static ResultsData CalcSegmentResults(double demand, int rampDemand, int upRampDemand, int downRampDemand, int upDistance, int downDistance, int numLanes, int rampLanes, int notUsed, double ffs, int rampFfs, double speedParamA, double speedParamB, double speedParamC, int accelLength, int extraLanes, double maxLane12Flow)
    {
        ResultsData results = new ResultsData();
        int adjFlow = 0;
        double pfmUp = 0d;
        double pfmDown = 0d;
        double pfm = 0d;
        double equilibriumLength = 0d;
        double v12 = 0d;
        double mergeSpeed = 0d;
        double rampDensity = 0d;
        string los = null;
        double outerSpeed = 0d;
        double outerDensity = 0d;
        int ffsLimit = 0;
        int outerFlow = 0;
        double avgSpeed = 0d;
        double density = 0d;

        // Fewer than five lanes keep the full demand; wider freeways remove a demand-dependent
        // share per lane beyond four. Example: 6 lanes, demand 7000 → 7000 − 0.27 × 7000 × 2 =
        // 3220. Above 8499 a flat 2500 per extra lane is removed instead.
        if (numLanes < 5)
            adjFlow = (int)demand;
        else if (demand > 8499d)
            adjFlow = (int)(demand - 2500 * (numLanes - 4));
        else if (demand > 7499d && demand < 8500d)
            adjFlow = (int)(demand - 0.285 * demand * (numLanes - 4));
        else if (demand > 6499d && demand < 7500d)
            adjFlow = (int)(demand - 0.27 * demand * (numLanes - 4));
        else if (demand > 5499d && demand < 6500d)
            adjFlow = (int)(demand - 0.24 * demand * (numLanes - 4));
        else
            adjFlow = (int)(demand - 0.22 * demand * (numLanes - 4));

        // For more than three lanes, adjFlow / rampFfs is integer division, so the
        // acceleration-length term applies while that quotient is 72 or less; rampFfs of 0 throws
        // here.
        if (numLanes > 3)
        {
            if (adjFlow / rampFfs <= 72)
                pfm = (float)(0.2178 - 0.000125 * rampDemand + 0.01115 * accelLength / rampFfs);
            else
                pfm = (float)(0.2178 - 0.000125 * rampDemand);
        }
        else if (numLanes == 3)
        {
            // Each positive neighbouring-ramp distance yields its own share, chosen by whether a
            // computed equilibrium distance exceeds the actual one. With both present the larger
            // share wins; with neither, the fixed acceleration-length formula applies.
            if (upDistance > 0)
            {
                equilibriumLength = (float)(0.214 * (adjFlow + rampDemand) + 0.444 * accelLength + 52.32 * rampFfs - 2403d);
                if (equilibriumLength > upDistance)
                    pfmUp = (float)(0.7289 - 1.35e-05 * (adjFlow + rampDemand) - 0.003296 * rampFfs + 6.3e-05 * upDistance);
                else
                    pfmUp = (float)(0.5775 + 2.8e-05 * accelLength);
            }
            if (downDistance > 0)
            {
                equilibriumLength = (float)(downRampDemand / (0.1096 + 0.000107 * accelLength));
                if (equilibriumLength > downDistance)
                    pfmDown = (float)(0.5487 + 0.2628 * downRampDemand / downDistance);
                else
                    pfmDown = (float)(0.5775 + 2.8e-05 * accelLength);
            }
            if (upDistance > 0 && downDistance == 0)
                pfm = pfmUp;
            else if (downDistance > 0 && upDistance == 0)
                pfm = pfmDown;
            else if (upDistance > 0 && downDistance > 0)
                pfm = Math.Max(pfmUp, pfmDown);
            else
                pfm = (float)(0.5775 + 2.8e-05 * accelLength);
        }
        else if (numLanes == 2)
        {
            pfm = 1d;
        }

        // A multi-lane ramp replaces the computed share with a fixed value per lane count.
        if (rampLanes > 1)
        {
            if (numLanes == 2)
                pfm = 1d;
            else if (numLanes == 3)
                pfm = 0.555f;
            else
                pfm = 0.209f;
        }

        // Example: 3 lanes, adjFlow 4000, share 0.6 → v12 2400, outer 1600; 1600 is not above 1.5
        // × 1200 = 1800, so nothing is rebalanced. Outer flow above 2700 per lane is capped and
        // the remainder moved into v12. With six or more lanes neither assignment runs, leaving
        // outerFlow 0.
        v12 = adjFlow * pfm;
        if (numLanes > 2)
        {
            if (numLanes == 3)
                outerFlow = (int)(adjFlow - v12 + 0.5);
            if (numLanes == 4 || numLanes == 5)
                outerFlow = (int)((adjFlow - v12) / (numLanes - 2) + 0.5);
            if (outerFlow > 2700)
            {
                v12 = adjFlow - 2700 * (numLanes - 2);
                outerFlow = 2700;
            }
            else if (outerFlow > 1.5 * (v12 / 2d))
            {
                if (numLanes == 3)
                {
                    v12 = (int)(adjFlow / 1.75 + 0.5);
                    outerFlow = (int)(adjFlow - v12);
                }
                else if (numLanes == 4 || numLanes == 5)
                {
                    v12 = (int)(adjFlow / 2.5 + 0.5);
                    outerFlow = (int)((adjFlow - v12) / 2d + 0.5);
                }
            }
        }
        else
        {
            outerFlow = 0;
        }

        // In service-volume mode, v12 plus ramp demand is held to maxLane12Flow by moving the
        // rounded excess evenly onto the outer lanes. Example: v12 2400, ramp 1000, max 3000, 3
        // lanes → excess 400, v12 2000, outer +400.
        if (Calculations.SerVolCalcs && v12 + rampDemand > maxLane12Flow && numLanes > 2)
        {
            int excess = (int)(v12 + rampDemand - maxLane12Flow + 0.5);
            v12 -= excess;
            outerFlow += (int)(excess / (numLanes - 2) + 0.5);
        }

        // Ramp density rises with ramp and v12 flow and falls with acceleration length. Merge
        // speed subtracts a fraction of (ffs − 42) that grows exponentially with combined flow in
        // thousands, with accelLength × rampFfs divided by 1000 in integer arithmetic. It is then
        // capped at ffs truncated to an int.
        rampDensity = (float)(5.475 + 0.0073 * rampDemand + 0.0078 * v12 - 0.00627 * accelLength);
        ffsLimit = (int)ffs;
        mergeSpeed = (float)(ffs - (ffs - 42d) * (0.321 + 0.0039 * Math.Exp((rampDemand + v12) / 1000d) - 0.002 * ((long)accelLength * rampFfs / 1000L)));
        mergeSpeed = Math.Min(mergeSpeed, (double)ffsLimit);

        // Outer speed holds at ffs below 500 per lane, drops 0.0036 per unit up to 2300, then
        // steps down 6.53 and drops 0.006 per unit beyond.
        if (outerFlow < 500)
            outerSpeed = (float)ffs;
        else if (outerFlow >= 500 && outerFlow < 2300)
            outerSpeed = (float)(ffs - 0.0036 * (outerFlow - 500));
        else
            outerSpeed = (float)(ffs - 6.53 - 0.006 * (outerFlow - 2300));
        outerDensity = outerFlow / outerSpeed;

        // Average speed is flow-weighted: total flow divided by each group's flow over its speed.
        // Density then weights ramp density as two lanes and divides by all lanes plus extraLanes.
        if (numLanes > 2)
            avgSpeed = (v12 + rampDemand + outerFlow * (numLanes - 2)) / ((v12 + rampDemand) / mergeSpeed + outerFlow * (numLanes - 2) / outerSpeed);
        else
            avgSpeed = mergeSpeed;

        avgSpeed = Calculations.AdjustedSegmentSpeed(avgSpeed, speedParamC, ffs, speedParamA, speedParamB);
        density = (rampDensity * 2d + outerDensity * (numLanes - 2)) / (numLanes + extraLanes);
        los = GetLevelOfService(density);

        results.DensityPC = density;
        results.AvgSpeed = avgSpeed;
        results.LOSdensity = los;
        return results;
    }

    /// <summary>
    /// Diverge counterpart of CalcSegmentResults with the same share and rebalancing steps. Here
    /// v12 includes the exiting ramp flow, ramp density uses deceleration length and is floored at
    /// 0, and average speed is capped at ffs before adjustment.
    /// </summary>
    public static ResultsData CalcSegmentResultsAlt(double demand, int rampDemand, int upRampDemand, int downRampDemand, int upDistance, int downDistance, int notUsed, double ffs, int rampFfs, int numLanes, int rampLanes, double speedParamA, double speedParamB, double speedParamC, int decelLength, int extraLanes)
    {
        ResultsData results = new ResultsData();
        int adjFlow = 0;
        double pfdUp = 0d;
        double pfdDown = 0d;
        double pfd = 0d;
        float v12 = 0f;
        double equilibriumLength = 0d;
        float rampDensity = 0f;
        string los = null;
        int ffsLimit = 0;
        double divergeSpeed = 0d;
        int outerFlow = 0;
        double outerSpeed = 0d;
        double outerDensity = 0d;
        double avgSpeed = 0d;
        double density = 0d;

        // From 4000 up, demand is cut by 10, 15 or 20 percent per lane beyond four when there are
        // five or more lanes. Example: 5 lanes, 6000 → 6000 − 0.15 × 6000 = 5100.
        if (numLanes < 5)
            adjFlow = (int)demand;
        else if (demand >= 7000d)
            adjFlow = (int)(demand - 0.2 * demand * (numLanes - 4));
        else if (demand > 5499d && demand < 7000d)
            adjFlow = (int)(demand - 0.15 * demand * (numLanes - 4));
        else if (demand >= 4000d && demand <= 5499d)
            adjFlow = (int)(demand - 0.1 * demand * (numLanes - 4));
        else
            adjFlow = (int)demand;

        // Two lanes take all flow and more than three a fixed share; three lanes choose the same
        // way as the merge, using the neighbouring ramp demands. One lane leaves pfd at 0.
        if (numLanes == 2)
            pfd = 1d;
        if (numLanes > 3)
            pfd = 0.436;
        if (numLanes == 3)
        {
            if (upDistance > 0)
            {
                equilibriumLength = (float)(upRampDemand / (0.071 + 2.3e-05 * adjFlow - 7.6e-05 * rampDemand));
                if (equilibriumLength > upDistance)
                    pfdUp = 0.717 - 3.9e-05 * adjFlow + 0.604 * upRampDemand / upDistance;
                else
                    pfdUp = 0.76 - 2.5e-05 * adjFlow - 4.6e-05 * rampDemand;
            }
            if (downDistance > 0)
            {
                equilibriumLength = (float)(downRampDemand / (1.15 - 3.2e-05 * adjFlow - 0.000369 * rampDemand));
                if (equilibriumLength > downDistance)
                    pfdDown = 0.616 - 2.1e-05 * adjFlow + 0.1248 * downRampDemand / downDistance;
                else
                    pfdDown = 0.76 - 2.5e-05 * adjFlow - 4.6e-05 * rampDemand;
            }
            if (upDistance > 0 && downDistance == 0)
                pfd = pfdUp;
            else if (downDistance > 0 && upDistance == 0)
                pfd = pfdDown;
            else if (upDistance > 0 && downDistance > 0)
                pfd = Math.Max(pfdUp, pfdDown);
            else
                pfd = (float)(0.76 - 2.5e-05 * adjFlow - 4.6e-05 * rampDemand);
        }

        if (rampLanes > 1)
        {
            if (numLanes == 2)
                pfd = 1d;
            else if (numLanes == 3)
                pfd = 0.45;
            else
                pfd = 0.26;
        }

        // Example: adjFlow 4000, ramp 1000, pfd 0.6 → v12 = 1000 + 3000 × 0.6 = 2800, leaving 1200
        // for the outer lane of a 3-lane segment.
        v12 = (float)(rampDemand + (adjFlow - rampDemand) * pfd);
        if (numLanes > 2)
        {
            if (numLanes == 3)
                outerFlow = (int)(adjFlow - v12 + 0.5);
            if (numLanes == 4 || numLanes == 5)
                outerFlow = (int)((adjFlow - v12) / (numLanes - 2) + 0.5);
            if (outerFlow > 2700)
            {
                v12 = adjFlow - 2700 * (numLanes - 2);
                outerFlow = 2700;
            }
            else if (outerFlow > 1.5 * (v12 / 2f))
            {
                if (numLanes == 3)
                {
                    v12 = (int)(adjFlow / 1.75 + 0.5);
                    outerFlow = (int)(adjFlow - v12);
                }
                else if (numLanes == 4 || numLanes == 5)
                {
                    v12 = (int)(adjFlow / 2.5 + 0.5);
                    outerFlow = (int)((adjFlow - v12) / 2f + 0.5);
                }
            }
        }
        else
        {
            outerFlow = 0;
        }

        // Long deceleration lengths can push ramp density below zero, hence the floor.
        rampDensity = (float)(4.252 + 0.0086 * v12 - 0.009 * decelLength);
        if (rampDensity < 0f)
            rampDensity = 0f;

        ffsLimit = (int)ffs;
        divergeSpeed = ffs - (ffs - 42d) * (0.883 + 9e-05 * rampDemand - 0.013 * rampFfs);
        divergeSpeed = Math.Min(divergeSpeed, (double)ffsLimit);

        // Outer flow is recomputed from the unreduced demand minus v12, replacing the balanced
        // value above.
        if (numLanes > 2)
            outerFlow = (int)((demand - v12) / (numLanes - 2) + 0.5);
        else
            outerFlow = 0;

        // Outer speed starts at 1.097 × ffs and falls 0.0039 per unit above 1000, so it can exceed
        // ffs; the later cap keeps the average at or below ffs.
        if (outerFlow < 1000)
            outerSpeed = (float)(1.097 * ffs);
        else
            outerSpeed = (float)(1.097 * ffs - 0.0039 * (outerFlow - 1000));
        outerDensity = outerFlow / outerSpeed;

        if (numLanes > 2)
            avgSpeed = (v12 + outerFlow * (numLanes - 2)) / (v12 / divergeSpeed + outerFlow * (numLanes - 2) / outerSpeed);
        else
            avgSpeed = divergeSpeed;
        if (avgSpeed > ffs)
            avgSpeed = (float)ffs;

        avgSpeed = Calculations.AdjustedSegmentSpeed(avgSpeed, speedParamC, ffs, speedParamA, speedParamB);
        density = (rampDensity * 2f + outerDensity * (numLanes - 2)) / (numLanes + extraLanes);
        los = GetLevelOfService(density);

        results.DensityPC = density;
        results.AvgSpeed = avgSpeed;
        results.LOSdensity = los;
        return results;
    }

    /// <summary>
    /// Estimates a ramp's average and percentile queues and their share of storage, or for an
    /// unsignalized ramp only whether demand exceeds capacity. rampNum indexes a two-slot array, so
    /// it must be 0 or 1; only that slot is filled and returned.
    /// </summary>
    public static RampQueueOutput CalcRampQueueOutput(int rampNum, int rampDemand, int rampLanes, double storageLength, int rampFfs, SignalLocation signalLoc, double cycleLength, double greenRatio, SignalControlType controlType, double truckPct, int arrivalType, double signalDistance, double upstreamVolume, int upstreamLanes, int demandReductionPct)
    {
        RampQueueOutput[] outputs = new RampQueueOutput[2];
        outputs[rampNum] = new RampQueueOutput();

        double platoonRatio = 0d;
        double progressionFactor = 0d;
        double kFactor = 0d;
        double overflowQueue = 0d;
        double uniformQueue = 0d;
        double upstreamFilter = 0d;
        double percentileFactor = 0d;
        double avgQueue = 0d;
        double pctQueue = 0d;
        double avgQueueFlag = 0d;
        double pctQueueFlag = 0d;
        int cycleCapacity = 0;
        double blockFactor = 0d;
        int carLength = 25;
        int truckLength = 50;
        bool overCapacity = false;

        // Example: demand 1000 with a 10% reduction → 900; green ratio 0.5 and 2 lanes → satFlow
        // 900, capacity 450, lane demand 450. Odd demands lose a vehicle to integer halving.
        int satFlow = 1800;
        int capacity = (int)(satFlow * greenRatio);
        float greenTime = (float)(greenRatio * cycleLength);
        rampDemand = (int)(rampDemand - demandReductionPct / 100f * rampDemand + 0.5);
        int laneDemand = rampDemand;
        if (rampLanes == 2)
        {
            laneDemand = rampDemand / 2;
            satFlow /= 2;
            capacity /= 2;
        }

        // At the ramp end arrivals get ratio 1 and no filtering. Downstream, arrivalType × 0.333
        // is nudged so type 3 gives 1.0 and type 5 gives 1.667. Lane demand is spread over
        // upstream lanes, and filtering falls as upstream volume nears capacity, clamped to 1.
        // Without a signal both stay 0.
        if (signalLoc == SignalLocation.SignalAtRampEnd)
        {
            platoonRatio = 1d;
            upstreamFilter = 1d;
        }
        else if (signalLoc == SignalLocation.SignalDownstream)
        {
            platoonRatio = arrivalType * 0.333;
            if (arrivalType != 1 && arrivalType < 5)
                platoonRatio += 0.001;
            if (arrivalType > 4)
                platoonRatio += 0.002;
            laneDemand = (int)((float)(upstreamVolume + rampDemand * rampLanes) / upstreamLanes + 0.5);
            upstreamFilter = (float)(1d - 0.91 * Math.Pow((float)upstreamVolume / upstreamLanes / capacity, 2.68));
            if (arrivalType == 3 || upstreamFilter > 1d)
                upstreamFilter = 1d;
        }

        // The uniform queue caps degree of saturation at 1; the percentile factors below are
        // computed before overflowQueue is assigned, so they see only the uniform queue.
        float saturationRatio = (float)laneDemand / satFlow;
        float degreeOfSaturation = (float)laneDemand / capacity;
        progressionFactor = (float)((1d - platoonRatio * greenRatio) * (1f - saturationRatio) / ((1d - greenRatio) * (1d - platoonRatio * saturationRatio)));
        uniformQueue = (float)(progressionFactor * (laneDemand * cycleLength / 3600d * (1d - greenRatio)) / (1d - Math.Min(1f, degreeOfSaturation) * greenRatio));

        if (controlType == SignalControlType.Pretimed)
        {
            kFactor = (float)(0.12 * upstreamFilter * Math.Pow(satFlow * greenTime / 3600f, 0.7));
            percentileFactor = (float)(1.6 + 1d * Math.Exp(-(uniformQueue + overflowQueue) / 5d));
        }
        else
        {
            kFactor = (float)(0.1 * upstreamFilter * Math.Pow(satFlow * greenTime / 3600f, 0.6));
            percentileFactor = (float)(1.5 + 0.6 * Math.Exp(-(uniformQueue + overflowQueue) / 18d));
        }

        // The overflow term uses a quarter-hour period and grows sharply once degree of saturation
        // passes 1; the average queue rounds their sum, and the percentile queue scales it.
        overflowQueue = (float)(0.25 * capacity * 0.25 * (degreeOfSaturation - 1f + Math.Pow(Math.Pow(degreeOfSaturation - 1f, 2d) + 8d * kFactor * degreeOfSaturation / (capacity * 0.25), 0.5)));
        avgQueue = (int)(uniformQueue + overflowQueue + 0.5);
        pctQueue = avgQueue * percentileFactor;

        outputs[rampNum].SigEffect = false;
        outputs[rampNum].SigEffectRem = " ";

        // Queue length counts trucks at 50 and cars at 25 against storage, as a percent. Example:
        // queue 10, 10% trucks → 50 + 225 = 275; storage 550 → 50%. A percentile ratio of 100 or
        // more sets SigEffect and "*".
        if (signalLoc == SignalLocation.SignalAtRampEnd)
        {
            outputs[rampNum].AvgQueue = (int)(avgQueue + 0.5);
            outputs[rampNum].AvgQueStorageRatio = (int)((avgQueue * truckPct / 100d * truckLength + avgQueue * (1d - truckPct / 100d) * carLength) / storageLength * 100d + 0.5);
            outputs[rampNum].PctQueue = (int)(pctQueue + 0.5);
            outputs[rampNum].PctQueStorageRatio = (int)((carLength * pctQueue * (1d - truckPct / 100d) + pctQueue * truckLength * truckPct / 100d) / storageLength * 100d + 0.5);
            if (outputs[rampNum].PctQueStorageRatio >= 100)
            {
                outputs[rampNum].SigEffect = true;
                outputs[rampNum].SigEffectRem = "*";
            }
        }
        else if (signalLoc == SignalLocation.SignalDownstream)
        {
            avgQueueFlag = 0d;
            pctQueueFlag = 0d;
            if (avgQueue * truckPct / 100d * truckLength + avgQueue * (1d - truckPct / 100d) * carLength / storageLength < 1d)
                avgQueueFlag = 999d;
            if (carLength * pctQueue * (1d - truckPct / 100d) + pctQueue * truckLength * truckPct / 100d / storageLength < 1d)
                pctQueueFlag = 999d;

            // Example: green 0.5, cycle 90 → 40 cycles an hour, capacity 22.5 + 0.5 → 23; demand
            // 600 on one lane → 15 arrivals. cycleCapacity / 2 is integer division (11); when it
            // exceeds arrivals both queues report 999.
            cycleCapacity = (int)(1800d * greenRatio / (3600d / cycleLength) + 0.5);
            int arrivalsPerCycle = (int)((float)rampDemand / (float)rampLanes / (3600d / cycleLength) + 0.5);
            if (cycleCapacity / 2 > arrivalsPerCycle)
            {
                avgQueueFlag = 999d;
                pctQueueFlag = 999d;
            }

            if (avgQueueFlag == 999d)
            {
                outputs[rampNum].AvgQueue = 999;
            }
            else
            {
                // The block factor reduces effective green by signal distance in car lengths and
                // by the queue's share of cycle capacity; the queue is arrivals less the unblocked
                // half of cycle capacity.
                blockFactor = (float)(1d - 3.8 * ((float)signalDistance / carLength) / cycleLength - (1d - avgQueue / cycleCapacity) * greenRatio);
                outputs[rampNum].AvgQueue = (int)(arrivalsPerCycle - cycleCapacity / 2 * (1d - blockFactor) + 0.5);
                avgQueue = outputs[rampNum].AvgQueue;
                outputs[rampNum].AvgQueStorageRatio = (int)((avgQueue * truckPct / 100d * truckLength + avgQueue * (1d - truckPct / 100d) * carLength) / storageLength * 100d + 0.5);
            }

            if (pctQueueFlag == 999d)
            {
                outputs[rampNum].PctQueue = 999;
            }
            else
            {
                blockFactor = (float)(1d - 3.8 * ((float)signalDistance / carLength) / cycleLength - (1d - pctQueue / cycleCapacity) * greenRatio);
                // Arrivals are inflated by a square-root term first; 15 becomes 15 + 1.645 × 3.873
                // + 0.7 + 0.5 ≈ 22.57, cast to 22.
                arrivalsPerCycle = (int)(arrivalsPerCycle + 1.645 * Math.Pow(arrivalsPerCycle, 0.5) + 0.7 + 0.5);
                outputs[rampNum].PctQueue = (int)(arrivalsPerCycle - cycleCapacity / 2f * (1d - blockFactor) + 0.5);
                pctQueue = outputs[rampNum].PctQueue;
                outputs[rampNum].PctQueStorageRatio = (int)((carLength * pctQueue * (1d - truckPct / 100d) + pctQueue * truckLength * truckPct / 100d) / storageLength * 100d + 0.5);
                if (outputs[rampNum].PctQueStorageRatio >= 100)
                {
                    outputs[rampNum].SigEffect = true;
                    outputs[rampNum].SigEffectRem = "*";
                }
            }
        }
        else if (signalLoc == SignalLocation.NoSignal)
        {
            // Only capacity is checked here, by ramp speed band, with the first lane allowed more.
            // Example: rampFfs 45, 2 lanes → 2100 + 2000 = 4100; higher demand sets SigEffect and
            // "*". Queue fields stay 0.
            overCapacity = false;
            if (rampFfs > 50)
            {
                if (rampDemand > 2200 * rampLanes)
                    overCapacity = true;
            }
            else if (rampFfs > 40 && rampFfs <= 50)
            {
                if (rampDemand > 2100 + 2000 * (rampLanes - 1))
                    overCapacity = true;
            }
            else if (rampFfs > 30 && rampFfs <= 40)
            {
                if (rampDemand > 2000 + 1800 * (rampLanes - 1))
                    overCapacity = true;
            }
            else if (rampFfs >= 20 && rampFfs <= 30)
            {
                if (rampDemand > 1900 + 1600 * (rampLanes - 1))
                    overCapacity = true;
            }
            else if (rampDemand > 1800 + 1400 * (rampLanes - 1))
            {
                overCapacity = true;
            }

            if (overCapacity)
            {
                outputs[rampNum].SigEffect = true;
                outputs[rampNum].SigEffectRem = "*";
            }
        }

        return outputs[rampNum];
    }

    /// <summary>
    /// Bounds 10, 20, 28 and 35 are inclusive for A to D, and anything above 35 is E; density 24
    /// gives "C".
    /// </summary>
    public static string GetLevelOfService(double density)
    {
        string los;
        if (density <= 10d)
            los = "A";
        else if (density > 10d && density <= 20d)
            los = "B";
        else if (density > 20d && density <= 28d)
            los = "C";
        else if (density > 28d && density <= 35d)
            los = "D";
        else if (density > 35d)
            los = "E";
        else
            los = "F";
        return los;
    }
}

namespace Freeplan
{
    /// <summary>
    /// Holds one ramp's queue results: average and percentile queues in vehicles, each with its
    /// storage percentage; downstream of a signal 999 marks a queue not computed, and a flag with a
    /// "*" remark is set when storage or capacity is exceeded.
    /// </summary>
    public class RampQueueOutput
    {
        public int AvgQueue;

        public int AvgQueStorageRatio;

        public int PctQueue;

        public int PctQueStorageRatio;

        public bool SigEffect;

        public string SigEffectRem;
    }
}
