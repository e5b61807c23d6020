/*
 * Converts a decimal fraction to a percentage string by multiplying by 100, and reverses the
 * scaling when parsing. So 0.125 shows as 12.50 %, and edited text is divided by 100 again.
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
    public class MyDecimalPercent100Formatter : IValueConverter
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
                    // Zero shows as an empty field instead of 0.00 %.
                    return ((decimal)value * 100).ToString("#,##0.00", MyGlobal.MyCultureInfo) + " %";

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
                    tText = tText.Replace("%", "").Replace(" ", "");
                    // The percent sign and spaces are stripped before parsing. Empty text returns
                    // the zero matching a decimal or double target, and an int 0 otherwise.
                    if (tText.Length < 1)
                        return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;

                    // A parsed value always comes back as a decimal divided by 100, so 7.5 becomes
                    // 0.075.
                    return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo) / 100;
                }
                catch
                {
                    return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;
                }
            }

            return 0;
        }


        #endregion
    }
}
