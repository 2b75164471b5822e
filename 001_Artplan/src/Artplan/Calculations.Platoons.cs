namespace Artplan
{
    public partial class Calculations
    {
        #region Progression factors

        /// <summary>
        /// Platoon ratio Rp for arrival types 1 to 6, as listed for signalized intersections in the
        /// Highway Capacity Manual (exhibit 16-11 of the 2000 edition). Rp times g/C is the share
        /// of vehicles arriving on green.
        /// </summary>
        public static double PlatoonRatio(int arvType)
        {
            double[] ratio = { 0.333, 0.667, 1.000, 1.333, 1.667, 2.000 };
            return ratio[arvType - 1];
        }

        /// <summary>
        /// Supplemental adjustment factor f_PA for platoons arriving during green, for arrival types
        /// 1 to 6 (same exhibit). It multiplies the progression adjustment factor.
        /// </summary>
        public static double SupplementalPlatoonAdjFact(int arvType)
        {
            double[] factor = { 1.00, 0.93, 1.00, 1.15, 1.00, 1.00 };
            return factor[arvType - 1];
        }

        #endregion
    }
}
