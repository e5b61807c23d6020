/*
 * Shows a DateTime in the short date pattern of MyGlobal.MyCultureInfo, and turns typed text back
 * into a date. MinValue, MaxValue and non-date values show as empty text.
 */
using drateTro.Global;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyDateFormatter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value is DateTime && (DateTime)value > DateTime.MinValue )
            {
                DateTime zeitpunkt = (DateTime)value;
                if( zeitpunkt == DateTime.MinValue || zeitpunkt == DateTime.MaxValue )
                {
                    return "";
                }

                // Format "d" is the culture's short date pattern. Under de-DE, for example, 5
                // March 2024 prints as "05.03.2024".
                return string.Format( MyGlobal.MyCultureInfo, "{0:d}", zeitpunkt );
            }

            return "";
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is string)
            {
                // Empty text gives MinValue, which Convert renders as empty; text that is no date of
                // the application culture leaves the stored date unchanged.
                if (string.IsNullOrWhiteSpace( (string)value ))
                {
                    return DateTime.MinValue;
                }
                return DateTime.TryParse( (string)value, MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out DateTime datum ) ? datum : Binding.DoNothing;
            }
            // A bound DateTime passes back unchanged. Any other value, including null, gives
            // MinValue.
            if (value is DateTime)
            {
                return value;
            }

            return DateTime.MinValue;
        }
    }
}
