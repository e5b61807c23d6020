/*
 * Shows a DateTime in the short date pattern of MyGlobal.MyCultureInfo and parses such text back.
 * DateTime.MinValue and values that are not dates are shown as "-", while DateTime.MaxValue is
 * shown as empty.
 */
using System;
using drateTro.Global;
using System.Windows.Data;

namespace drateTro.Formatter {
    /// <summary>
    /// formatiert ein Datum
    /// </summary>
    public class MyAuswertungDateFormatter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if ((value is DateTime) && ((DateTime)value > DateTime.MinValue)) {
                var dt = (DateTime)value;
                if (dt == DateTime.MinValue || dt == DateTime.MaxValue) {
                    return "";
                }
                return string.Format(MyGlobal.MyCultureInfo, "{0:d}", dt);
            }
            return "-";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value is string s) {
                // If parsing fails, dt stays DateTime.MinValue, which Convert then shows as "-".
                DateTime.TryParseExact(s, "d", MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out var dt);
                return dt;
            }

            if (value is DateTime) {
                return value;
            }
            return DateTime.MinValue;
        }
    }
}
