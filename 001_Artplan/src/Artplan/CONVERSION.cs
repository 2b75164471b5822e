namespace Artplan
{
    /// <summary>
    /// Unit conversions shared by the calculations.
    /// </summary>
    public static class CONVERSION
    {
        public const double FT_PER_MILE = 5280.0;
        public const double SEC_PER_HR = 3600.0;
    }
}
