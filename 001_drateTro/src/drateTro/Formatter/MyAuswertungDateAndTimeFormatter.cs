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
                // Parses with the pattern Convert produces, leading zeros optional, or any date form
                // of the application culture. Empty text gives MinValue, which Convert shows as "-";
                // text that is no date leaves the stored value unchanged.
                if (string.IsNullOrWhiteSpace(s)) {
                    return DateTime.MinValue;
                }
                return DateTime.TryParseExact(s, "d.M.yyyy H:mm", MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out var dt)
                    || DateTime.TryParse(s, MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out dt) ? dt : Binding.DoNothing;
            }

            if (value is DateTime) {
                return value;
            }
            return DateTime.MinValue;
        }
    }
}
