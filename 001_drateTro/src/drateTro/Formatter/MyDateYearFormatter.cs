/*
 * Shows a DateTime as its four-digit year in MyGlobal.MyCultureInfo. A non-zero decimal shows as a
 * count of years with two decimals, followed by the translated "GlobalHeader-Jahre" text. Zero,
 * MinValue, MaxValue and other types give empty text, and ConvertBack always yields MinValue.
 */
using drateTro.Global;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyDateYearFormatter : IValueConverter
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

                return string.Format( MyGlobal.MyCultureInfo, "{0:yyyy}", zeitpunkt );
            }
            if (value is decimal && Math.Abs( (decimal)value ) > decimal.Zero)
                return ((decimal)value).ToString( "#,##0.00 ", MyGlobal.MyCultureInfo ) + MyGlobal.GetTranslation("GlobalHeader-Jahre");

            return "";
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            return DateTime.MinValue;
        }
    }
}
