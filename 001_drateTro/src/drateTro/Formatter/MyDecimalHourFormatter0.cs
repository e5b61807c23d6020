/*
 * Formats decimal and int values as a grouped number followed by the word translated under
 * GlobalHeader-Stunden, and parses such text back to a decimal or int. Zero is formatted like any
 * other value. The string converter parameter sets the decimal places of decimals.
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
    public class MyDecimalHourFormatter0 : IValueConverter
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

                sFormat = "#,##0.00 ";

                // "0" gives no decimals and "1" gives one; anything else keeps two, so 7.25 with
                // no parameter shows 7.25 followed by the hours word.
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

                // Both branches of this test, and of the int test below, append the same
                // GlobalHeader-Stunden text, so the result is the same whether or not the value is
                // one.
                if (Math.Abs(tdWert - 1m) < 0.01m)
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Stunden");
                }
                else
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Stunden");
                }
            }

            if (value is int)
            {
                int tdWert = (int)value;
                sFormat = "#,##0 ";

                if (tdWert == 1)
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Stunden");
                }
                else
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Stunden");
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

                    // The translated GlobalHeader-Stunden and GlobalHeader-Tag words and all
                    // spaces are removed, leaving only the number for Convert.ToDecimal.
                    tText = tText.Replace(MyGlobal.GetTranslation("GlobalHeader-Stunden"), "").Replace(MyGlobal.GetTranslation("GlobalHeader-Tag"), "").Replace(" ", "");


                    if (tText.Length < 1)
                        return 0;

                    decimal tdWert = System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);

                    // For int and int? targets, Convert.ToInt32 rounds the decimal to the nearest
                    // integer with halves to even, so 8.5 becomes 8. Other targets get the
                    // decimal.
                    if (targetType == typeof(int) || targetType == typeof(int?))
                        return System.Convert.ToInt32(tdWert);

                    return tdWert;
                }
                catch
                {
                    // Empty text, unparsable text and non-string input all return a boxed int 0.
                    return 0;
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
