/*
 * Shows a non-zero decimal or double rounded to a whole number with group separators in
 * MyGlobal.MyCultureInfo, and parses edited text back into decimal or double. Zero shows as empty
 * text, and empty text comes back as zero.
 */
using drateTro.Global;
using System;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyDecimal0Formatter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is decimal && Math.Abs( (decimal)value ) > decimal.Zero)
                return ((decimal)value).ToString( "#,##0", MyGlobal.MyCultureInfo );

            if (value is double && Math.Abs( (double)value ) > (double)0)
                return ((double)value).ToString( "#,##0", MyGlobal.MyCultureInfo );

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
                        return targetType == typeof( decimal ) ? (object)decimal.Zero : targetType == typeof( double ) ? (object)0d : 0;

                    if (targetType == typeof( decimal ))
                        return System.Convert.ToDecimal( val, MyGlobal.MyCultureInfo );

                    if (targetType == typeof( double ))
                        return System.Convert.ToDouble( val, MyGlobal.MyCultureInfo );
                }
                catch
                {
                    // Invalid text becomes zero of the target type.
                    return targetType == typeof( decimal ) ? (object)decimal.Zero : targetType == typeof( double ) ? (object)0d : 0;
                }
            }

            // Non-string values, and target types other than decimal and double (such as decimal?
            // or string), give int 0.
            return 0;
        }
    }
}
