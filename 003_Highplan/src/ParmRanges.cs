/*
 * Holds the fixed defaults, input limits, selection-list choices and validation messages read
 * across the program; nothing here is computed. Arrays with four entries supply one default per
 * index. Several scalar constants are reused inside those arrays, so changing one constant also
 * changes the array entries built from it.
 */
namespace Highplan
{
    public static class ParmRanges
    {
        public static AnalysisType AnalTypeDefault = AnalysisType.TwoLaneFacility;
        /// <summary>
        /// A 90 s default cycle matches gCthruDefault: CalcGreenToCycleLengthRatio(90) also returns
        /// 0.40.
        /// </summary>
        public const int CycleLengtDefault = 90;
        /// <summary>
        /// Cycle lengths are in seconds; the calculations treat 0, 1 and -1 as codes rather than
        /// cycles, and all three lie below this minimum.
        /// </summary>
        public const int CycleMin = 15;
        public const int CycleMax = 240;
        public const double gCthruDefault = 0.4;
        public const double gCthruMin = 0.1;
        /// <summary>
        /// A through ratio of 1.0 is allowed, and SignalDelay returns zero delay for it.
        /// </summary>
        public const double gCthruMax = 1.0;
        public const double gCleftMin = 0.01;
        public const double gCleftMax = 0.25;
        public static AreaType AreaTypeDefault = AreaType.Transitioning;
        public const int ArvTypeDefault = 3;
        public const bool LTbayDefault = false;
        public const bool RTbayDefault = false;
        public const int LTBayLenMin = 50;
        public const int LTBayLenMax = 1600;
        public const double PctLTDefault = 10;
        public const int PctLTMin = 0;
        public const int PctLTMax = 45;
        public const double PctRTDefault = 10;
        public const int PctRTMin = 0;
        public const int PctRTMax = 45;
        public static int[] HighwayClassDefault = new int[] { 3, 3, 3, 1 };
        /// <summary>
        /// These K-factor limits are on a percent scale, where 9 means 9%, while KfactDefault holds
        /// fractions such as 0.09.
        /// </summary>
        public const double Kfact100UrbanMin = 9;
        public const double Kfact100RuralMin = 9.5;
        public const double Kfact100Max = 20;
        public const double KfactOtherMin = 1.0;
        public const double KfactOtherMax = 20;
        public const double KfactPkHrUrbanMin = 9.0;
        public const double KfactPkHrRuralMin = 9.5;
        /// <summary>
        /// Directional split limits are in percent, while DfactDefault holds fractions such as
        /// 0.565.
        /// </summary>
        public const double DfactMin = 50;
        public const double DfactMax = 100;
        public const double PHFMin = 0.75;
        public const double PHFMax = 0.95;
        public const double SegLengthMin = 0.0;
        public const int SegLengthMax = 15;
        public const int AADTmin = 1000;
        public const int AADTmax = 100000;
        public const int DDHVmin = 100;
        public const int DirectionalHourlyVolumeMax = 10000;
        /// <summary>
        /// Free-flow speed limits in mph. FFSmax is reused as the last FFSpeedDefault entry and, as
        /// the number 60, in PctNoPassZoneDefault.
        /// </summary>
        public const int FFSmin = 25;
        public const int FFSmax = 60;
        public static int[] PostedSpeedDefault = new int[] { 50, 50, 50, 55 };
        public static int[] FFSpeedDefault = new int[] { 55, 55, 55, FFSmax };
        /// <summary>
        /// Resolves to 80, 60, 60 and 20 percent, since FFSmax is 60.
        /// </summary>
        public static int[] PctNoPassZoneDefault = new int[] { 80, FFSmax, FFSmax, 20 };
        public static int[] SegmentLengthDefault = new int[] { 5, 5, 5, 10 };
        /// <summary>
        /// Lengths in feet, the unit the facility calculations divide by 5280: 10560 is 2 miles,
        /// 15840 is 3 and 21120 is 4.
        /// </summary>
        public static int[] SegmentTwoLaneFacilityLengthDefault = new int[] { 10560, 15840, 15840, 21120 };
        public static long[] AADTDefault = new long[] { 12000, 10000, 8000, 7000 };
        public static double[] KfactDefault = new double[] { 0.09, 0.09, 0.095, 0.095 };
        /// <summary>
        /// Directional factors as fractions: 0.565 puts 56.5% of two-way traffic in the peak
        /// direction, matching how off-peak volume is derived as peak × (1 − D) / D.
        /// </summary>
        public static double[] DfactDefault = new double[] { 0.565, 0.570, 0.575, 0.580 };
        public static double[] PHFDefault = new double[] { 1.0, 1.0, 1.0, 1.0 };
        public static double[] PctHVDefault = new double[] { 2, 4, 4, 5 };
        public const double PassLaneLengthDefault = 1.0;
        public const double PassLaneLengthMin = 0.0;
        public const double PassLaneLengthMax = 3;
        public const int PctNoPassingMin = 0;
        public const int PctNoPassingMax = 100;
        public const TerrainCategory TerrainDefault = TerrainCategory.Level;
        public const bool LTimpactDefault = false;
        public const bool MedianDefault = false;
        public static double[] LAFtwoLaneDefault = new double[] { 0.91, 0.84 };
        public static double[] LAFmultiLaneDefault = new double[] { 0.88, 0.76 };
        public const string VersionDate = "12/12/2012";
        public static int TwoLanePassLaneSpacingDefault = 8;
        public static int TwoLaneBaseCapacityDefault = 1700;
        /// <summary>
        /// Six entries, unlike the four-entry defaults above.
        /// </summary>
        public static int[] MultilaneBaseCapacityDefault = new int[] { 2300, 2250, 2200, 2100, 2000, 1900 };
        // Maximum Allowable Service Volumes... based on FFS
        public static double[] maxPTSF1 = new double[] { 35, 50, 65, 80 };
        public static double[] maxPTSF2 = new double[] { 40, 55, 70, 85 };
        public static double[] maxSpeed = new double[] { 55, 50, 45, 40 };
        /// <summary>
        /// Five entries, where the neighbouring maximum tables have four.
        /// </summary>
        public static double[] maxPctFFS = new double[] { 91.67, 83.33, 75.00, 66.67, 58.33 };
        public static int[] MaxSerVol = new int[] { 1500, 1650, 1600, 1850 };
        // Select Box values 
        public static string[] TwoLanePostedSpeedValues = new string[] { "35", "40", "45", "50", "55", "60", "65" };
        public static string[] TwoLaneFFSpeedValues = new string[] { "40", "45", "50", "55", "60", "65", "70" };
        public static string[] MultiLanePostedSpeedValues = new string[] { "40", "45", "50", "55", "60", "65" };
        public static string[] MultiLaneFFSpeedValues = new string[] { "45", "50", "55", "60", "65", "70" };
        // Error Messages 
        public static string ErrorTextPkDirVol = "The volume in the peak direction must be greater than or equal to the volume in the off-peak direction.";
        public static string ErrorTextOffPkDirVol = "The volume in the off-peak direction must be less than or equal to the volume in the peak direction.";
        public static string ErrorTextAADTvsDDHV = "Entered AADT is too high relative to the directional hourly volume. It is recommended that you double check daily and hourly demand volumes.";
        /// <summary>
        /// Shown when directional hourly volume is low relative to AADT; the text points to the
        /// alternative K study period or a changed AADT.
        /// </summary>
        public static string ErrorTextDDHVvsAADT = "Entered directional hourly volume is below the typical value for these facility and area type conditions.This typically represents an oversaturated condition and a higher demand volume must be entered before proceeding. To overcome this restriction, the analyst must use the 'Kother' study period or alter the AADT. However, in Florida, using an alternate study period or a non-approved AADT will probably lead to PELTELIN non-acceptance of the LOS analysis.";
    }
}
