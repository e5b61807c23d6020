/*
 * Formats decimal and double hour counts as a grouped number with two decimals and the suffix h,
 * and parses that text back. Zero shows as an empty field. Both directions use
 * MyGlobal.MyCultureInfo for separators.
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
    public class MyDecimalTimeFormatter : IValueConverter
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
                decimal tdValue = (decimal)value;

                if (Math.Abs(tdValue) > 0m)
                {
                    // The h is not a custom numeric format specifier and is copied as text: 7.5
                    // gives 7.50 h.
                    return tdValue.ToString("#,##0.00 h", MyGlobal.MyCultureInfo);
                }
            }

            if (value is double)
            {
                double tdValue = (double)value;

                if (Math.Abs(tdValue) > 0d)
                {
                    return tdValue.ToString("#,##0.00 h", MyGlobal.MyCultureInfo);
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
                    // Only a lower-case h is removed, along with all spaces, before parsing.
                    tText = tText.Replace("h", "").Replace(" ", "");
                    if (tText.Length < 1)
                        return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;

                    if (targetType == typeof(decimal))
                    {
                        return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                    }

                    // Every target other than decimal, int included, gets a double.
                    return System.Convert.ToDouble(tText, MyGlobal.MyCultureInfo);
                }
                catch
                {
                    // Empty text and parse failures return the zero matching a decimal or double
                    // target, and an int 0 for anything else.
                    return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;
                }
            }

            return 0;
        }


        #endregion
    }

}
