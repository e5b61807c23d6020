/*
 * Turns the values of a multi-binding into one string, using the converter parameter as a
 * composite format with the values as its arguments. When no format is given or the format does
 * not fit the values, the values are simply joined with spaces.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.LohnReisekostenPages
{
  /// <summary>
  /// Formats several bound values with the format string given as converter parameter.
  /// </summary>
  public class MultiFormatConverter : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      var format = parameter as string;
      if (string.IsNullOrEmpty(format) || values == null)
      {
        // A null array yields an empty string; without a format, e.g. values 5 and "EUR" give "5
        // EUR".
        return values == null ? string.Empty : string.Join(" ", values);
      }
      try
      {
        return string.Format(culture, format, values);
      }
      catch (FormatException)
      {
        // Thrown for instance when the format refers to {2} but only two values are bound.
        return string.Join(" ", values);
      }
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      // Conversion is one-way; nothing is written back to the sources.
      return null;
    }
  }
}
