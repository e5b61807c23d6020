/*
 * Converts a personnel number to text and back, with 0 standing for no number.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows a personnel number as text; 0 means none and shows as empty.
    /// </summary>
    public class PersonalnummerToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Invariant culture means no group separators, so 1234 shows as "1234".
            if (value is int nummer)
                return nummer == 0 ? "" : nummer.ToString(CultureInfo.InvariantCulture);

            return value?.ToString() ?? "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty or non-numeric text gives 0, the same as no number.
            return int.TryParse(value as string, NumberStyles.Integer, CultureInfo.InvariantCulture, out int nummer) ? nummer : 0;
        }
    }
}
