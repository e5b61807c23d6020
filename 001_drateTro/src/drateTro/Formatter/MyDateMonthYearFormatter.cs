/*
 * Shows a DateTime as month and year, or in a custom format passed as the converter parameter,
 * using MyGlobal.MyCultureInfo. ConvertBack parses edited text with the same format, or with a
 * default format. Empty text maps to MinValue, which Convert shows as empty, so an empty field
 * stays empty after a round trip.
 */
using drateTro.Global;
using System;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyDateMonthYearFormatter : IValueConverter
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

                if (parameter is string parameterJahretext)
                {
                    // The parameter string is the whole custom format, for example "MMMM yyyy".
                    // ConvertBack uses the same parameter as its parse format, so text in a format
                    // TryParseExact cannot read leaves the stored date unchanged.
                    return string.Format(MyGlobal.MyCultureInfo, "{0:" + parameterJahretext + "}", zeitpunkt);
                }

                // Default display: March 2024 gives "03-2024".
                return string.Format(MyGlobal.MyCultureInfo, "{0:MM-yyyy}", zeitpunkt);
            }

            return "";
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is string strValue)
            {if (string.IsNullOrWhiteSpace(strValue))
                {
                    return DateTime.MinValue;
                }

                string format;
                if (parameter is string parameterJahreswert)
                {
                    format = parameterJahreswert;
                }
                else
                {
                    // The default "M-yyyy" also reads the two-digit month that Convert writes.
                    format = "M-yyyy";
                }
                                                
                // Exact parsing needs the text to match the format, e.g. "03-2024" or "3-2024" gives
                // 1 March 2024; other text leaves the stored date unchanged.
                if (DateTime.TryParseExact(strValue, format, MyGlobal.MyCultureInfo, System.Globalization.DateTimeStyles.None, out DateTime datum))
                {
                    return datum;
                }

                return Binding.DoNothing;
            }
            // A DateTime passes back as is, and other values give MinValue.
            if (value is DateTime)
            {
                return value;
            }

            return DateTime.MinValue;
        }
    }
}
