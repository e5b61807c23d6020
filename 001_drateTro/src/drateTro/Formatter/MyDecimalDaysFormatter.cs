/*
 * Shows decimal and int values as a grouped number followed by the translated word for days, and
 * turns such text back into a number. An optional string converter parameter sets the decimal
 * places for decimals. Formatting uses MyGlobal.MyCultureInfo, and the unit word comes from
 * MyGlobal.GetTranslation under GlobalHeader-Tage in both directions.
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
    public class MyDecimalDaysFormatter : IValueConverter
    {
        #region Members

        #endregion

        #region Ctor

        #endregion

        #region IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string sFormat;

            if (value is decimal)
            {
                decimal tdWert = (decimal)value;

                // Zero skips this return and falls through to the final empty string, as it does
                // in the int branch, so an unset value leaves the cell blank.
                if (Math.Abs(tdWert) > 0m)
                {
                    sFormat = "#,##0.00 ";

                    // Parameter "0" drops the decimals and "1" keeps one. Any other string, or a
                    // non-string, keeps the default two, so 3.456 with "1" gives 3.5 followed by
                    // the unit word.
                    if (parameter is string)
                    {
                        switch ((string)parameter)
                        {
                            case "0":
                                sFormat = "#,##0 ";
                                break;

                            case "1":
                                sFormat = "#,##0.0 ";
                                break;
                        }
                    }

                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Tage");
                }
            }

            if (value is int)
            {
                int tdWert = (int)value;

                if (Math.Abs(tdWert) > 0)
                {
                    sFormat = "#,##0 ";

                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Tage");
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

                    // The translated unit word and every space are removed before parsing, so this
                    // must use the same key as Convert.
                    tText = tText.Replace(MyGlobal.GetTranslation("GlobalHeader-Tage"), "").Replace(" ", "");

                    if (targetType == typeof(int))
                    {
                        return tText.Length < 1 ? 0 : int.Parse(tText, NumberStyles.Integer | NumberStyles.AllowThousands, MyGlobal.MyCultureInfo);
                    }

                    // For non-int targets, empty text gives a typed zero. Otherwise the result is
                    // always a decimal, even when a double is requested.
                    if (tText.Length < 1)
                        return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;

                    return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                }
                catch
                {
                    return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;
                }
            }
            else
            {
                return 0;
            }
        }


        #endregion
    }
}
