/*
 * Shows a non-zero decimal or double with two decimal places and group separators in
 * MyGlobal.MyCultureInfo, and parses edited text back into decimal or double. Zero shows as empty
 * text, and empty text comes back as zero.
 */
using drateTro.Global;
using System;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyDecimal2Formatter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is decimal && Math.Abs( (decimal)value ) > decimal.Zero)
                return ((decimal)value).ToString( "#,##0.00", MyGlobal.MyCultureInfo );

            if (value is double && Math.Abs((double)value) > 0d)
                return ((double)value).ToString( "#,##0.00", MyGlobal.MyCultureInfo );

            return "";
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if (value is string)
            {
                try
                {
                    string val = (value as string);
                    // Empty text gives 0d for a double target and 0m for every other target type.
                    // Whitespace-only text fails to parse and reaches the same zeros through the
                    // catch.
                    if (val.Length < 1)
                        return targetType == typeof( double ) ? 0d : 0m;

                    if (targetType == typeof( decimal ))
                        return System.Convert.ToDecimal( val, MyGlobal.MyCultureInfo );

                    if (targetType == typeof( double ))
                        return System.Convert.ToDouble( val, MyGlobal.MyCultureInfo );
                }
                catch
                {
                    // Invalid text becomes zero of the target type.
                    return targetType == typeof( double ) ? 0d : 0m;
                }
            }

            // Readable text for a target type other than decimal or double, and any non-string
            // value, ends here as int 0.
            return 0;
        }
    }
}
