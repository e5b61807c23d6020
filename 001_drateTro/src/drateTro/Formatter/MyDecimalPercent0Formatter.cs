/*
 * Shows a decimal as a whole-number percentage, followed by a space and a percent sign, and parses
 * it back. The number is taken as the percent value itself, with no scaling.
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
    public class MyDecimalPercent0Formatter : IValueConverter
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
                    // The format has no decimal places, so 12.6 shows as 13 %, while zero shows as
                    // an empty field.
                    return ((decimal)value).ToString("#,##0", MyGlobal.MyCultureInfo) + " %";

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
                    // Empty text and parse failures give a boxed int 0. A successful parse gives a
                    // decimal and keeps typed decimals, so 12.5 % returns 12.5 when the point is
                    // the culture's decimal sign.
                    if (tText.Length < 1)
                        return 0;

                    return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                }
                catch
                {
                    return 0;
                }
            }

            return 0;
        }


        #endregion
    }
}
