/*
 * Formats decimal, double or numeric text as currency with MyGlobal.MyCultureInfoCurrency, and
 * parses edited text back into the bound type. A string converter parameter is a multiplier
 * applied before formatting. A bool parameter controls whether zero text is shown. Only one of the
 * two can be passed at a time.
 */
using drateTro.Global;
using System;
using System.Windows.Data;

namespace drateTro.Formatter
{
    internal class MyCurrencyFormatter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Defaults are a factor of 1 and zero text shown as a zero amount.
            decimal multiplikator = decimal.One;
            bool removeZero = true;
            if (parameter is string)
            {
                decimal.TryParse( (string)parameter, out multiplikator );
            }
            if( parameter is bool )
            {
                removeZero = (bool)parameter;
            }
            // A numeric zero is never formatted: a decimal or double 0 falls through to the empty
            // string at the end. With parameter "2", 12.5m is formatted as 25 in currency format.
            if (value is decimal && Math.Abs( (decimal)value ) > decimal.Zero)
                return ((decimal)value * multiplikator).ToString( "C", MyGlobal.MyCultureInfoCurrency );

            if (value is double && Math.Abs( (double)value ) > (double)0)
                return ((double)value * (double)multiplikator).ToString( "C", MyGlobal.MyCultureInfoCurrency );

            // Text is parsed with the current thread culture, and unreadable text leaves 0. A bool
            // parameter of false then shows zero as empty text, while the default true shows a
            // zero amount.
            if( value is string && !string.IsNullOrWhiteSpace( (string)value ) )
            {
                decimal.TryParse( (string)value, out decimal wert );
                wert *= multiplikator;
                if (!removeZero && wert == decimal.Zero)
                {
                    return "";
                }
                return wert.ToString( "C", MyGlobal.MyCultureInfoCurrency );
            }            

            return "";
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is string)
            {
                try
                {
                    string val = (value as string);
                    if (val.Length < 1)
                        return ZeroFor( targetType );

                    // Only "€" and "$" are stripped. Any other symbol stays in the text, fails the
                    // parse and leads to zero through the catch.
                    val = val.Replace( "€", "" ).Replace( "$", "" );

                    if (targetType == typeof( decimal ))
                        return System.Convert.ToDecimal( val, MyGlobal.MyCultureInfoCurrency );

                    if (targetType == typeof( double ))
                        return System.Convert.ToDouble( val, MyGlobal.MyCultureInfoCurrency );

                    // A string target gets the parsed decimal written out again with the current
                    // culture's ToString.
                    if (targetType == typeof( string ))
                        return System.Convert.ToDecimal( val, MyGlobal.MyCultureInfoCurrency ).ToString();
                }
                catch
                {
                    // Any parse failure yields zero of the target type.
                    return ZeroFor( targetType );
                }
            }

            // Non-string values, and target types other than decimal, double and string (for
            // example decimal?), end here as int 0.
            return 0;
        }

        /// <summary>
        /// Returns zero in the shape the target expects: 0d for double or double?, the text "0" for
        /// string, and decimal zero otherwise.
        /// </summary>
        private static object ZeroFor( Type targetType )
        {
            if (targetType == typeof( double ) || targetType == typeof( double? ))
                return 0d;
            if (targetType == typeof( string ))
                return decimal.Zero.ToString();
            return decimal.Zero;
        }
    }
}
