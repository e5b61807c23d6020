/*
 * Formats decimal and int values as a grouped number plus a translated day word, and parses such
 * text back. It uses the singular key GlobalHeader-Tag for a value of one and GlobalHeader-Tage
 * otherwise. Zero is shown too, as 0.00 or 0 followed by the plural word, and the string parameter
 * sets the decimal places of decimals.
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
    public class MyDecimalDaysFormatter0 : IValueConverter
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

                // A decimal within 0.01 of one counts as singular. For 1.005 the gap is 0.005 <
                // 0.01, so it takes GlobalHeader-Tag; for 0.99 the gap is exactly 0.01, so it
                // keeps the plural.
                if (Math.Abs(tdWert - 1m) < 0.01m)
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Tag");
                }
                else
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Tage");
                }
            }

            if (value is int)
            {
                int tdWert = (int)value;
                sFormat = "#,##0 ";

                // Ints use an exact comparison, so only 1 takes the singular word.
                if (tdWert == 1)
                {
                    return tdWert.ToString(sFormat, MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Tag");
                }
                else
                {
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

                    // The plural word is removed before the singular one. If the singular text is
                    // contained in the plural text, the opposite order would leave the plural's
                    // extra letters behind and the parse would fail.
                    tText = tText.Replace(MyGlobal.GetTranslation("GlobalHeader-Tage"), "").Replace(MyGlobal.GetTranslation("GlobalHeader-Tag"), "").Replace(" ", "");


                    if (tText.Length < 1)
                        return 0;

                    decimal tdWert = System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);

                    // Int and int? targets get the parsed decimal rounded by Convert.ToInt32,
                    // which sends halves to the even neighbour, so 2.5 becomes 2. Every other
                    // target gets the decimal itself.
                    if (targetType == typeof(int) || targetType == typeof(int?))
                        return System.Convert.ToInt32(tdWert);

                    return tdWert;
                }
                catch
                {
                    // Empty text, parse failures and non-string input all give a boxed int 0,
                    // whatever the target type.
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
