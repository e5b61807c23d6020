/*
 * Displays decimal and int counts of months as a grouped number followed by the word translated
 * from GlobalHeader-Monate, and parses that text back. Zero, or any other type of value, gives an
 * empty string. Parsing strips the same translated word that the display adds.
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
    public class MyDecimalMonthFormatter : IValueConverter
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
                decimal tWert = (decimal)value;

                // A zero decimal skips this return and, not being an int, falls to the empty
                // string at the end. A value of 1.5 gives 1.50 followed by the month word.
                if (Math.Abs((decimal)value) > 0m)
                {
                    return tWert.ToString("#,##0.00 ", MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Monate");
                }
            }

            if (value is int)
            {
                int tWert = (int)value;

                if (Math.Abs((int)value) > 0)
                {
                    return tWert.ToString("#,##0 ", MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Monate");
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

                    tText = tText.Replace(MyGlobal.GetTranslation("GlobalHeader-Monate"), "").Replace(" ", "");

                    if (tText.Length < 1)
                        return targetType == typeof(decimal) ? (object)0m : targetType == typeof(double) ? (object)0d : 0;

                    // Int targets parse with group separators allowed. Every other target, double
                    // included, receives a decimal.
                    if (targetType == typeof(int))
                    {
                        return int.Parse(tText, NumberStyles.Integer | NumberStyles.AllowThousands, MyGlobal.MyCultureInfo);
                    }

                    return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                }
                catch
                {
                    // A parse failure returns the zero matching a decimal or double target, and a
                    // boxed int 0 for any other target.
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
