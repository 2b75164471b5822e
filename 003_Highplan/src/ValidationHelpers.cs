/*
 * Provides input checks and helpers: two parsers that test text against the invariant culture, a
 * builder for range error messages, a search for two-lane peak-direction service volumes with an
 * optional passing-lane boost, and the application settings instance. The search writes row 1 of
 * the ServiceVolumes arrays. It steps demand up by 10 and grades each trial through
 * CalcsTwoLaneSegment until the grade for each LOS from A to E is exceeded.
 */
using System;
using System.Windows.Forms;
using Highplan;

internal static class ValidationHelpers
{
    public static bool IsNumeric(object Expression)
    {
        bool isNum; double retNum;
        // Convert.ToString turns null into an empty string, which fails to parse. NumberStyles.Any
        // accepts signs, thousands separators, exponents, parentheses and the invariant currency
        // symbol, so text such as (1,234.5) counts as numeric.
        isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
        return isNum;
    }
    public static bool IsUnsignedInteger(object Expression)
    {
        bool isNum; ulong retNum;
        // Same rules, parsed as ulong, so values outside its range fail.
        isNum = ulong.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
        return isNum;
    }
    /// <summary>
    /// Doubles are appended with current-culture formatting. In an English culture, ("PHF", 0.7,
    /// 1.0) gives "PHF must be greater than or equal to 0.7 and less than or equal to 1".
    /// </summary>
    public static string BuildRangeMessage(string varNam, double varMin, double varMax)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(varNam).Append(" must be greater than or equal to ");
        sb.Append(varMin);
        sb.Append(" and less than or equal to ");
        sb.Append(varMax);
        return sb.ToString();
    }
}
internal class PassingLaneVolumes
{
    public static void ComputePassingLaneVolumes(Highplan.ProjectData Project, Highplan.HighwayData Highway, Highplan.SegmentData Seg, ref Highplan.ServiceVolumes SerVol)
    {
        int Increment = 10;
        int demand_volume = 10;
        // Opposing volume keeps the directional split, truncated to int: with D 0.6 and demand 100
        // it is 100 × 0.4 / 0.6 = 66.67, which becomes 66.
        int opposing_volume = (int)(demand_volume * (1.0 - Highway.Dfactor) / Highway.Dfactor);
        for (int LOS = 1; LOS <= 5; LOS++)
        {
            SerVol.PkDirVol[1, LOS] = 0;
            SerVol.BothDirVol[1, LOS] = 0;
            SerVol.AADT[1, LOS] = 0;
            SerVol.Found[1, LOS] = false;
            do
            {
                Seg.Results.MOE = Highplan.CalcsTwoLaneSegment.TwolaneMOEs(Highway.BaseCapacity, demand_volume, opposing_volume, Highway.Dfactor, Highway.PHF, Highway.PctHeavyVeh, Seg.FFSpeed, Seg.Length, Seg.Terrain, Highway.LocAdjFactor, Seg.LtImpact, Seg.Median, Seg.PctNoPassZone, Seg.PassLaneLength, Project.Area, Project.AnalType, Project.PassLaneConstraint, false);
                // The LOS letter is the first element returned for the project class and MOE slots
                // 2, 3, 4 and 1.
                string[] retval = Highplan.CalcsTwoLaneSegment.LOS(Project.Class, Seg.Results.MOE[2], Seg.Results.MOE[3], Seg.Results.MOE[4], Seg.Results.MOE[1]);
                Seg.Results.LOS = retval[0];
                int test_los_val = Highplan.CalcsMultiLane.GetLOSvalue(Seg.Results.LOS);
                // Demand is not reset between LOS levels, so each search continues from where the
                // previous grade failed; the stored volume is the last step that still met the
                // target.
                if (test_los_val > LOS)
                {
                    SerVol.PkDirVol[1, LOS] = demand_volume - 10;
                    SerVol.BothDirVol[1, LOS] = System.Convert.ToInt32(SerVol.PkDirVol[1, LOS] / Highway.Dfactor / 10d + 0.5) * 10;
                    SerVol.AADT[1, LOS] = System.Convert.ToInt32(SerVol.BothDirVol[1, LOS] / Highway.Kfactor / 100d + 0.5) * 100;
                    SerVol.Found[1, LOS] = true;
                    if (demand_volume < 50)
                    {
                        SerVol.PkDirVol[1, LOS] = -1;
                        SerVol.Found[1, LOS] = true;
                    }
                }
                else
                {
                    demand_volume += Increment;
                    opposing_volume = (int)(demand_volume * (1.0 - Highway.Dfactor) / Highway.Dfactor);
                }

            } while (!SerVol.Found[1, LOS]);
        }

        // When the constraint is on and the segment is a passing lane, each volume is scaled by 1
        // plus the passing-lane share of segment length, floored to a multiple of 10 and capped at
        // the unscaled LOS E volume. Example: 800 with a 1-unit lane on a 4-unit segment gives
        // 1000, reduced to 950 if the LOS E volume was 950.
        if (Project.PassLaneConstraint && Seg.IsPassingLane)
        {
            // Saved before the loop because entry 5 is itself rescaled in the last pass.
            int LOS5_original = SerVol.PkDirVol[1, 5];
            for (int LOS = 1; LOS <= 5; LOS++)
            {
                SerVol.PkDirVol[1, LOS] = System.Convert.ToInt32(Math.Floor(SerVol.PkDirVol[1, LOS] * (1 + (Seg.PassLaneLength / Seg.Length)) / 10d)) * 10;
                if (SerVol.PkDirVol[1, LOS] > LOS5_original)
                    SerVol.PkDirVol[1, LOS] = LOS5_original;
                SerVol.BothDirVol[1, LOS] = System.Convert.ToInt32(SerVol.PkDirVol[1, LOS] / Highway.Dfactor / 10d + 0.5) * 10;
                SerVol.AADT[1, LOS] = System.Convert.ToInt32(SerVol.BothDirVol[1, LOS] / Highway.Kfactor / 100d + 0.5) * 100;
            }
        }
    }
}
namespace Highplan.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Settings are shared through one synchronized wrapper, which Instance returns.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Instance
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
