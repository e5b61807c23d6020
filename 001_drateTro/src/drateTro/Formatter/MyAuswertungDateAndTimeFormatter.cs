using System;
using drateTro.Global;
using System.Windows.Data;

namespace drateTro.Formatter {
    /// <summary>
    /// formatiert ein Datum mit Uhrzeit
    /// </summary>
    public class MyAuswertungDateAndTimeFormatter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // MinValue counts as "not set" and shows "-"; MaxValue shows an empty string instead.
            if ((value is DateTime) && ((DateTime)value > DateTime.MinValue)) {
                var dt = (DateTime)value;
                if (dt == DateTime.MinValue || dt == DateTime.MaxValue) {
                    return "";
                }
                return string.Format(MyGlobal.MyCultureInfo, "{0:dd.MM.yyyy HH:mm}", dt);
            }
            return "-";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value is string s) {
                // Parses with the pattern Convert produces, or the short date pattern "d". On
                // failure dt is MinValue, which Convert shows as "-".
                DateTime.TryParseExact(s, new[] { "dd.MM.yyyy HH:mm", "d" }, MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out var dt);
                return dt;
            }

            if (value is DateTime) {
                return value;
            }
            return DateTime.MinValue;
        }
    }
}
