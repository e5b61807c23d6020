/*
 * Converts a DateTime to date-and-time text in MyGlobal.MyCultureInfo and back, treating the
 * extreme values as no date.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows date and time in the application culture; MinValue and MaxValue show as empty.
    /// </summary>
    public class MyDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The "g" format uses the culture's short date followed by its short time, without
            // seconds.
            if (value is DateTime zeitpunkt && zeitpunkt != DateTime.MinValue && zeitpunkt != DateTime.MaxValue)
                return string.Format(MyGlobal.MyCultureInfo, "{0:g}", zeitpunkt);
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unparsable text gives MinValue, which Convert shows as empty again.
            if (value is string text && DateTime.TryParse(text, MyGlobal.MyCultureInfo, DateTimeStyles.None, out DateTime zeitpunkt))
                return zeitpunkt;
            return DateTime.MinValue;
        }
    }
}
