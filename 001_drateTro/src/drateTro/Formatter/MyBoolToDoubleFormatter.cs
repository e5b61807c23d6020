/*
 * Turns a bool or string binding value into either zero or a number given as the converter
 * parameter. Every path of Convert returns a boxed double, and ConvertBack always gives false.
 */
using System;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyBoolToDoubleFormatter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value is bool )
            {
                bool boolValue = (bool)value;
                double zielWert = 0;
                // The parameter may be an int, a double or a string. A string is read with
                // double.TryParse in the current culture, and a failed parse leaves 0. Any other
                // parameter type also leaves 0.
                if( parameter is int )
                {
                    zielWert = (int)parameter;
                }
                if( parameter is string )
                {
                    double.TryParse( (string)parameter, out zielWert );
                }
                if( parameter is double )
                {
                    zielWert = (double)parameter;
                }
                // For example, true with parameter 20 gives 20.0, and false gives 0.
                return boolValue ? zielWert : 0;
            }

            if( value is string )
            {
                string wert = (string)value;
                double zielWert = 0;
                if( parameter is int )
                {
                    zielWert = (int)parameter;
                }
                if( parameter is string )
                {
                    double.TryParse( (string)parameter, out zielWert );
                }
                if( parameter is double )
                {
                    zielWert = (double)parameter;
                }

                // A string value acts as a flag: any non-blank text gives the parameter number.
                // For example, "abc" with parameter 20 gives 20.0, while null, empty or whitespace
                // text gives 0.
                return string.IsNullOrWhiteSpace( wert ) ? 0 : zielWert;
            }

            // Any other value type, including null, gives 0.
            return 0d;

        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            return false;
        }
    }
}
