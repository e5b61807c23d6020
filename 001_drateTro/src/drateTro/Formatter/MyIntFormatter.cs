/*
 * Converts integers to text for WPF bindings and back. Convert writes any non-zero int with format
 * "0" in MyGlobal.MyCultureInfo and returns an empty string for zero or non-int values, so zero
 * shows as a blank field. ConvertBack turns such text into an Int32 and gives 0 for empty or
 * unparsable input.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using drateTro.Global;

namespace drateTro.Formatter
{
    public class MyIntFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool showZero = true;

            // A bool binding parameter replaces the default of true; parameters of any other type
            // leave it unchanged.
            if (parameter is bool)
            {
                showZero = (bool)parameter;
            }

            if ((value is int) && (Math.Abs((int)value) > 0))
            {
                decimal tempValue = (int)value;

                if (!showZero && (tempValue == decimal.Zero))
                {
                    return "";
                }

                return tempValue.ToString("0", MyGlobal.MyCultureInfo);
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                try
                {
                    string sValue = value as string;

                    // An emptied field yields 0 instead of a parse error.
                    if (sValue.Length < 1)
                    {
                        return 0;
                    }

                    // Only Int32 targets are parsed; any other target type falls through to 0.
                    if (targetType == typeof(Int32))
                    {
                        return System.Convert.ToInt32(sValue, MyGlobal.MyCultureInfo);
                    }
                }
                catch
                {
                    return 0;
                }
            }

            return 0;
        }
    }
}
