/*
 * Static helpers for validating entered values. Two of them test whether a value's string form
 * parses as a double or an unsigned 64-bit integer, using invariant-culture formatting and a
 * number-style mask read from ConstantTable. The third composes a range error message.
 */
using System;
using System.Globalization;
using System.Text;

internal static class InputValidator
{
  public static bool IsDecimalValue(object value)
  {
    // Convert.ToString turns null into an empty string, which fails to parse, so null input
    // reports false.
    double result;
    bool isValid = double.TryParse(Convert.ToString(value), (NumberStyles)ConstantTable.GetInt(113), NumberFormatInfo.InvariantInfo, out result);
    return isValid;
  }

  public static bool IsUnsignedIntegerValue(object value)
  {
    ulong result;
    bool isValid = ulong.TryParse(Convert.ToString(value), (NumberStyles)ConstantTable.GetInt(113), NumberFormatInfo.InvariantInfo, out result);
    return isValid;
  }

  /// <summary>
  /// The bounds are appended with the current culture's number formatting, so the same limit can
  /// print differently on different machines.
  /// </summary>
  public static string BuildRangeMessage(string fieldName, double minValue, double maxValue)
  {
    StringBuilder message = new StringBuilder();
    message.Append(fieldName);
    message.Append(" must be greater than or equal to ");
    message.Append(minValue);
    message.Append(" and less than or equal to ");
    message.Append(maxValue);
    return message.ToString();
  }
}
