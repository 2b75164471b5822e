namespace Artplan
{
    /// <summary>
    /// Holds the input defaults and the LOS thresholds of arterial planning. Every member is
    /// static. Four-entry tables are indexed by AreaType, two-entry tables by arterial class - 1,
    /// and CycleLengthDefault and SigControlDefault by the class itself.
    /// </summary>
    public static class ParmRanges
    {
        // Project and arterial defaults by area type
        public static int[] ArtClassDefault = new int[] { 1, 1, 1, 1 };
        public static double[] KfactDefault = new double[] { 0.09, 0.09, 0.09, 0.095 };
        public static double[] DfactDefault = new double[] { 0.55, 0.55, 0.55, 0.55 };
        public static double[] PHFDefault = new double[] { 0.92, 0.92, 0.92, 0.88 };
        public static double[] PctHVDefault = new double[] { 2, 2, 3, 4 };
        /// <summary>
        /// Largest directional LOS E service volume per lane normally accepted for the area.
        /// </summary>
        public static int[] MaxSerVol = new int[] { 1000, 1000, 1000, 1000 };
        public static double[] AreaPopulationDefault = new double[] { 1000000, 500000, 100000, 5000 };

        // Intersection defaults. ArtClass rows 1 and 2 of the cycle lengths and signal control are
        // rewritten by ArterialData.SetDefaultValues.
        public static int[,] CycleLengthDefault = new int[,] { { 120, 120, 120 }, { 120, 120, 120 }, { 120, 120, 120 }, { 90, 90, 90 } };
        public static SigControlType[] SigControlDefault = new SigControlType[] { SigControlType.ActuatedCoordinated, SigControlType.ActuatedCoordinated, SigControlType.ActuatedCoordinated };
        /// <summary>
        /// By SigControlType: coordinated signals get favourable platoons (4), isolated fully
        /// actuated signals random arrivals (3).
        /// </summary>
        public static int[] ArrTypeDefault = new int[] { 4, 4, 3 };
        public static int[] NumThruLanesDefault = new int[] { 2, 2, 2, 2 };
        public static int[] PctLTDefault = new int[] { 12, 12, 12, 12 };
        public static int[] PctRTDefault = new int[] { 12, 12, 12, 12 };
        public static bool[] ExclLTlaneDefault = new bool[] { true, true, true, true };
        public static bool[] ExclRTlaneDefault = new bool[] { false, false, false, false };
        public static LTphasingType LTphasing = LTphasingType.Protected;
        public static int[] NumLTLanesDefault = new int[] { 1, 1, 1, 1 };
        public static int[] LTbayLenDefault = new int[] { 235, 235, 235, 235 };
        public static double[] gCLeftDefault = new double[] { 0.1, 0.1, 0.1, 0.1 };
        /// <summary>
        /// Curb-to-curb width of the cross street (ft).
        /// </summary>
        public static int[] IntWidthDefault = new int[] { 70, 60, 50, 40 };

        // Segment defaults; segment lengths are in feet
        public static int[] SegLengthDefault = new int[] { 2640, 1320 };
        public static long[] AADTDefault = new long[] { 40000, 32000, 22000, 12000 };
        public static int[] PostedSpeedDefault = new int[] { 45, 35 };
        public static int[] FFSpeedDefault = new int[] { 50, 40 };
        public static MedianType[] MedianDefault = new MedianType[] { MedianType.Restrictive, MedianType.Restrictive, MedianType.NonRestrictive, MedianType.None };
        public static int[] MidBlockPctTurnsDefault = new int[] { 10, 10, 10, 10 };
        public static double[] PropSegWithCurbDefault = new double[] { 1.0, 1.0, 0.5, 0.0 };

        // Multimodal defaults
        public static double[] BusFreqDefault = new double[] { 4, 2, 1, 0 };
        public static double[] PassLoadFactor = new double[] { 0.8, 0.8, 0.8, 0.8 };
        public static AmenitiesLevel[] AmenitiesDefault = new AmenitiesLevel[] { AmenitiesLevel.Fair, AmenitiesLevel.Fair, AmenitiesLevel.Fair, AmenitiesLevel.Poor };
        /// <summary>
        /// Distance between a side path and the roadway (ft).
        /// </summary>
        public static double SidePathSepDefault = 5;

        // LOS thresholds, 1-based: entry n is the bound between grade n and the next one
        /// <summary>
        /// Average travel speeds (mi/h) of the arterial class, set by GetLOSBoundaries.
        /// </summary>
        public static double[] ThreshSpeed = new double[6];
        /// <summary>
        /// Control delay per vehicle (s) at a signalized intersection.
        /// </summary>
        public static double[] ThreshDelay = new double[] { 0, 10, 20, 35, 55, 80 };
        /// <summary>
        /// Bicycle and pedestrian LOS scores.
        /// </summary>
        public static double[] ThreshBikePed = new double[] { 0, 1.5, 2.5, 3.5, 4.5, 5.5 };

        /// <summary>
        /// Speed thresholds of the urban street classes of the Highway Capacity Manual 2000
        /// (exhibit 15-2): arterial class 1 (posted 40 mi/h or more) takes urban street class I,
        /// class 2 (35 mi/h or less) class III. The delay and score thresholds do not depend on the
        /// area or class.
        /// </summary>
        public static void GetLOSBoundaries(AreaType area, int artClass)
        {
            if (artClass == 1)
                ThreshSpeed = new double[] { 0, 42, 34, 27, 21, 16 };
            else
                ThreshSpeed = new double[] { 0, 30, 24, 18, 14, 10 };
        }
    }
}
