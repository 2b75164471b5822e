using System;

namespace Highplan
{
    /// <summary>
    /// Directional two-lane highway method. Grade and heavy-vehicle factors, the no-passing-zone
    /// adjustments, the base time-spent-following coefficients and the passing-lane factors all
    /// come from ExhibitTables, so LoadAllTables must run first.
    /// </summary>
    public static class CalcsTwoLaneSegment
    {
        // Two-way capacity of a two-lane highway; the directional capacity is the BaseCapacity
        // passed in (1700 pc/h).
        const double TwoWayCapacity = 3200;

        /// <summary>
        /// Lower speed bound of the LOS accepted in the area: D in large urbanized areas, C
        /// elsewhere. The same standard serves every analysis type.
        /// </summary>
        public static int LOSSpeedThresh(AreaType Area, AnalysisType AnalType)
        {
            return (int)(Area == AreaType.LargeUrbanized ? ParmRanges.maxSpeed[3] : ParmRanges.maxSpeed[2]);
        }

        /// <summary>
        /// Returns seven slots: [1] v/c, [2] percent time-spent-following, [3] average travel
        /// speed, [4] percent of free-flow speed, [5] delay against free-flow speed, [6] delay
        /// against the LOS speed threshold. Slot [0] is left at 0. Volumes are in veh/h, Length and
        /// PassLaneLength in miles, delays in seconds. A passing lane counts only when
        /// PassLaneConstraint is off; with it on, the service volumes are scaled instead.
        /// </summary>
        public static double[] TwolaneMOEs(int BaseCapacity, double PkDirVol, double OffPkDirVol, double Dfact, double PHF, double HVPct, int FreeFlowSpeed, double Length, TerrainCategory Terrain, double LocAdjFact, bool LeftTurnImpact, bool MedianYN, int PctNoPassZone, double PassLaneLength, AreaType Area, AnalysisType AnalType, bool PassLaneConstraint, bool SerVolTest)
        {
            double[] results = new double[7];
            // Left-turn, median and location adjustments, as in the adjusted capacity. Example: both
            // flags off and location factor 0.91 give 0.91.
            double fAdj = (1 + ExhibitTables.GetNegativeAdjustment(LeftTurnImpact) + ExhibitTables.GetPositiveAdjustment(MedianYN)) * LocAdjFact;
            double vdATS = FlowRate(PkDirVol, PHF, HVPct, Terrain, fAdj, ExhibitTables.CoverageFactorA, ExhibitTables.CoverageFactorB);
            double voATS = FlowRate(OffPkDirVol, PHF, HVPct, Terrain, fAdj, ExhibitTables.CoverageFactorA, ExhibitTables.CoverageFactorB);
            double vdPTSF = FlowRate(PkDirVol, PHF, HVPct, Terrain, fAdj, ExhibitTables.CoverageFactorC, ExhibitTables.CoverageFactorD);
            double voPTSF = FlowRate(OffPkDirVol, PHF, HVPct, Terrain, fAdj, ExhibitTables.CoverageFactorC, ExhibitTables.CoverageFactorD);

            // Demand is held against both the directional and the two-way capacity.
            results[1] = Math.Max(vdATS / BaseCapacity, (vdATS + voATS) / TwoWayCapacity);

            // ATS = FFS − 0.00776 × two-way flow − no-passing adjustment read by opposing flow,
            // free-flow speed and percent no-passing zones.
            double ats = FreeFlowSpeed - 0.00776 * (vdATS + voATS) - ExhibitTables.InterpolateTable(voATS, FreeFlowSpeed, PctNoPassZone);

            // Base PTSF = 100 × (1 − e^(a × vd^b)), with a and b read by opposing flow; the
            // no-passing adjustment, read by two-way flow and directional split, is weighted by
            // the subject direction's share of the flow.
            double a = ExhibitTables.InterpolateArray(voPTSF, ExhibitTables.DecayRates);
            double b = ExhibitTables.InterpolateArray(voPTSF, ExhibitTables.SurvivalRates);
            double split = vdPTSF / (vdPTSF + voPTSF);
            double ptsf = 100 * (1 - Math.Exp(a * Math.Pow(vdPTSF, b))) + ExhibitTables.InterpolateRate(vdPTSF, vdPTSF + voPTSF, split, PctNoPassZone) * split;

            if (!PassLaneConstraint && PassLaneLength > 0 && Length > PassLaneLength)
            {
                // The passing lane is taken to start at the beginning of the segment. Downstream
                // of it the effect fades linearly over the effective length Lde; when the segment
                // ends first, only the part Lde' that fits is counted.
                double fPTSF = ExhibitTables.InterpolateArray(vdPTSF, ExhibitTables.RetentionFactors);
                double LdePTSF = ExhibitTables.InterpolateArray(vdPTSF, ExhibitTables.DecayLimits);
                double fATS = ExhibitTables.InterpolateArray(vdATS, ExhibitTables.GrowthFactors);
                double LdeATS = ExhibitTables.InterpolateArray(vdATS, ExhibitTables.ScaleFactors);
                double rest = Length - PassLaneLength;
                if (rest >= LdePTSF)
                {
                    ptsf *= (rest - LdePTSF + fPTSF * PassLaneLength + (1 + fPTSF) / 2 * LdePTSF) / Length;
                }
                else
                {
                    ptsf *= (fPTSF * PassLaneLength + fPTSF * rest + (1 - fPTSF) / 2 * rest * rest / LdePTSF) / Length;
                }
                if (rest >= LdeATS)
                {
                    ats *= Length / (rest - LdeATS + PassLaneLength / fATS + 2 * LdeATS / (1 + fATS));
                }
                else
                {
                    ats *= Length / (PassLaneLength / fATS + 2 * rest / (1 + fATS + (fATS - 1) * (LdeATS - rest) / LdeATS));
                }
            }
            results[2] = ptsf;
            results[3] = ats;
            results[4] = 100.0 * ats / FreeFlowSpeed;
            // Extra travel time compared with free-flow speed and with the LOS threshold speed,
            // from hours to seconds; a speed above the threshold gives no threshold delay.
            results[5] = (Length / ats - Length / FreeFlowSpeed) * 3600;
            results[6] = Math.Max(0, (Length / ats - Length / LOSSpeedThresh(Area, AnalType)) * 3600);
            return results;
        }

        /// <summary>
        /// Flow rate in passenger cars per hour for one direction: volume / (PHF × fG × fHV ×
        /// adjustments). The grade factor and the heavy-vehicle equivalent are read at the hourly
        /// flow V / PHF. Example for PTSF: 800 / 0.95 = 842 veh/h on level terrain, fG 1 and ET 1.0,
        /// gives 842 pc/h.
        /// </summary>
        static double FlowRate(double Volume, double PHF, double HVPct, TerrainCategory Terrain, double fAdj, double[,] GradeTable, double[,] EtTable)
        {
            double flow = Volume / PHF;
            double fG = ExhibitTables.InterpolateByCategory(flow, Terrain, GradeTable);
            double fHV = 1 / (1 + HVPct / 100 * (ExhibitTables.InterpolateByCategory(flow, Terrain, EtTable) - 1));
            return flow / (fG * fHV * fAdj);
        }

        /// <summary>
        /// Element 0 is the level, element 1 the measure that decides it. Demand above capacity is
        /// F by v/c. Class 1 takes the worse of PTSF and ATS (PTSF on a tie), class 2 PTSF alone,
        /// any other class percent of free-flow speed.
        /// </summary>
        public static string[] LOS(int HwyClass, double PTSF, double ATS, double PctFFS, double vcRatio)
        {
            if (vcRatio > 1.0)
            {
                return new string[] { "F", "vcRatio" };
            }
            int losPTSF = 0;
            int losATS = 0;
            int losPctFFS = 0;
            // Count the thresholds passed: PTSF bounds are upper limits, the speed bounds lower.
            for (int i = 0; i < 4; i++)
            {
                if (PTSF > (HwyClass == 2 ? ParmRanges.maxPTSF2[i] : ParmRanges.maxPTSF1[i]))
                    losPTSF++;
                if (ATS <= ParmRanges.maxSpeed[i])
                    losATS++;
                if (PctFFS <= ParmRanges.maxPctFFS[i])
                    losPctFFS++;
            }
            const string letters = "ABCDE";
            if (HwyClass == 1)
            {
                return losATS > losPTSF ? new string[] { letters[losATS].ToString(), "ATS" } : new string[] { letters[losPTSF].ToString(), "PTSF" };
            }
            if (HwyClass == 2)
            {
                return new string[] { letters[losPTSF].ToString(), "PTSF" };
            }
            return new string[] { letters[losPctFFS].ToString(), "PctFFS" };
        }
    }
}
