/*
 * Shows distances as a grouped number with the literal suffix km: two decimals for decimal values
 * and none for int values. It parses such text back for a decimal, double or int source.
 * Formatting and parsing both use MyGlobal.MyCultureInfo, and zero shows as an empty field.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Data;
using System.Windows;
using drateTro.Global;
using System.Windows.Controls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.Formatter
{
    public class MyDecimalKmFormatter : IValueConverter
    {
        #region Members

        #endregion

        #region Ctor

        #endregion

        #region IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is decimal)
            {
                if (Math.Abs((decimal)value) > 0m)
                {
                    // The letters k and m are not custom numeric format specifiers, so they are
                    // copied into the output: 12.5 gives 12.50 km.
                    return ((decimal)value).ToString("#,##0.00 km", MyGlobal.MyCultureInfo);

                }
                else
                {
                    return "";
                }
            }

            if (value is int)
            {
                if (Math.Abs((int)value) > 0)
                {
                    return ((int)value).ToString("#,##0 km", MyGlobal.MyCultureInfo);

                }
                else
                {
                    return "";
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                try
                {
                    string tText = (string)((string)value);
                    // Removing the suffix and every space leaves only the number with its group
                    // and decimal signs for the parsers below.
                    tText = tText.Replace("km", "").Replace(" ", "");
                    if (tText.Length < 1)
                        return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;

                    if (targetType == typeof(decimal))
                    {
                        return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                    }
                    else
                    if (targetType == typeof(double))
                    {
                        return System.Convert.ToDouble(tText, MyGlobal.MyCultureInfo);
                    }
                    else
                    if (targetType == typeof(int))
                    {
                        // Int targets accept group separators through AllowThousands, so 1,200 km
                        // parses to 1200 when the comma is the culture's group sign. A decimal
                        // sign makes int.Parse throw, and the catch then returns 0.
                        return int.Parse(tText, NumberStyles.Integer | NumberStyles.AllowThousands, MyGlobal.MyCultureInfo);
                    }
                }
                catch
                {
                    return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;
                }
            }

            // Other target types leave the try block without a result and, like non-string input,
            // get a boxed int 0.
            return 0;
        }


        #endregion
    }
}
