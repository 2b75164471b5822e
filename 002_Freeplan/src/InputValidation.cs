/*
 * Static helpers for checking entered text. Both parse tests use invariant-culture
 * NumberStyles.Any parsing, and a third method builds range error messages.
 */
using System;
using System.Text;

#pragma warning disable 1591

internal static class InputValidation
{
    public static bool IsNumeric(object value)
    {
        return double.TryParse(Convert.ToString(value), System.Globalization.NumberStyles.Any,
            System.Globalization.NumberFormatInfo.InvariantInfo, out var myitem);
    }

    public static bool IsUnsignedInteger(object value)
    {
        return uint.TryParse(Convert.ToString(value), System.Globalization.NumberStyles.Any,
            System.Globalization.NumberFormatInfo.InvariantInfo, out var myitem);
    }

    /// <summary>
    /// For example, ("Demand", 0, 4400) gives "Demand must be greater than or equal to 0 and less
    /// than or equal to 4400".
    /// </summary>
    public static string BuildRangeMessage(string param, double min, double max)
    {
        var sb = new StringBuilder();
        sb.Append(param)
            .Append(" must be greater than or equal to ")
            .Append(min).Append(" and less than or equal to ")
            .Append(max);
        return sb.ToString();
    }
}
