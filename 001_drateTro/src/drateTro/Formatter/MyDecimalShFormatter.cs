/*
 * Shows a signed amount as its absolute value followed by a sign letter, S for zero and positive
 * and H for negative. It turns such text back into a signed decimal or double. Formatting and
 * parsing use MyGlobal.MyCultureInfo.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using drateTro.Global;
using System.Windows.Controls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.Formatter
{
    class MyDecimalShFormatter : IValueConverter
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

                // Zero counts as positive, so 0 shows as 0.00 S and -25 shows as 25.00 H.
                string sSH = tdValue < 0m ? "H" : "S";

                tdValue = Math.Abs(tdValue);

                return tdValue.ToString("#,##0.00 " + sSH, MyGlobal.MyCultureInfo);
            }

            if (value is double)
            {
                double tdValue  = (double)value;

                string sSH = tdValue < 0d ? "H" : "S";

                tdValue = Math.Abs(tdValue);

                // This pattern has no space before the letter, so a double -25 shows as 25.00H.
                // The parsing below handles either form.
                return tdValue.ToString("#,##0.00" + sSH, MyGlobal.MyCultureInfo);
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

                    if (tText.Length < 1)
                        return 0;

                    // Any H anywhere in the text, in either case, makes the result negative.
                    int iMultiplier = tText.ToUpper().Contains("H") ? -1 : 1;

                    // Both letters become spaces and only the ends are trimmed, so 25.00 H becomes
                    // 25.00 before parsing and is then multiplied by -1.
                    tText = tText.ToUpper().Replace('S', ' ').Replace('H', ' ').Trim();


                    if (targetType == typeof(decimal))
                    {
                        return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo) * (decimal)iMultiplier;
                    }

                    if (targetType == typeof(double))
                    {
                        return System.Convert.ToDouble(tText, MyGlobal.MyCultureInfo) * iMultiplier;
                    }
                }
                catch
                {
                    // Empty or unparsable text, non-string input and target types other than
                    // decimal or double all end with a boxed int 0.
                    return 0;
                }
            }
            return 0;
        }


        #endregion
    }
}
