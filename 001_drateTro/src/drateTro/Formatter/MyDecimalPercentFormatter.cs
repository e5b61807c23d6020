/*
 * Formats a decimal as a percentage with two decimals and grouping, and parses the text back. The
 * value is used as the percent figure without scaling, unlike the percent-100 converter, which
 * multiplies by 100 for display.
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
    public class MyDecimalPercentFormatter : IValueConverter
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
                    // 12.5 gives 12.50 %, while zero gives an empty string so an unset value stays
                    // blank.
                    return ((decimal)value).ToString("#,##0.00", MyGlobal.MyCultureInfo) + " %";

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
                    if (tText.Length < 1)
                        return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;

                    // A successful parse returns a decimal whatever the target type, and the catch
                    // supplies a typed zero when parsing fails.
                    return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                }
                catch
                {
                    return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;
                }
            }

            // Non-string input returns a boxed int 0.
            return 0;
        }


        #endregion
    }

}
