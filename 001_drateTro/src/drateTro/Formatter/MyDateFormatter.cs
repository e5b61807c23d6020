using drateTro.Global;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows a date in the short-date pattern of the application culture; MinValue and MaxValue
    /// show as empty.
    /// </summary>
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

                return string.Format( MyGlobal.MyCultureInfo, "{0:d}", zeitpunkt );
            }

            return "";
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is string)
            {
                // If parsing fails, datum stays at MinValue, which Convert then renders as empty.
                DateTime.TryParseExact( (string)value, "d", MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out DateTime datum );
                return datum;
            }
            if (value is DateTime)
            {
                return value;
            }

            return DateTime.MinValue;
        }
    }
}
