/*
 * Formats decimal and double values with four decimal places and thousands grouping for display
 * through a WPF binding, and parses the edited text back into a number. Both directions use
 * MyGlobal.MyCultureInfo rather than the culture the binding passes in, so group and decimal signs
 * follow that shared setting.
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
    public class MyDecimal4Formatter : IValueConverter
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
                // Zero shows as an empty field rather than 0.0000, and 1234.5 gives 1,234.5000,
                // written with the culture's group and decimal signs.
                if (Math.Abs((decimal)value) > 0m)
                {
                    return ((decimal)value).ToString("#,##0.0000", MyGlobal.MyCultureInfo);
                }
                else
                {
                    return "";
                }
            }

            if (value is double)
            {
                if (Math.Abs((double)value) > 0d)
                {
                    return ((double)value).ToString("#,##0.0000", MyGlobal.MyCultureInfo);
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
                    // Empty text means zero. It is boxed as a double only for a double target and
                    // as a decimal otherwise, and a parse failure below reaches the catch with the
                    // same result.
                    if (tText.Length < 1)
                        return targetType == typeof(double) ? 0d : 0m;

                    if (targetType == typeof(decimal))
                    {
                        return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                    }

                    if (targetType == typeof(double))
                    {
                        return System.Convert.ToDouble(tText, MyGlobal.MyCultureInfo);
                    }


                }
                catch
                {
                    return targetType == typeof(double) ? 0d : 0m;
                }
            }
            // Non-string input ends here with a boxed int 0. So does a string whose target is
            // neither decimal nor double.
            return 0;
        }


        #endregion
    }

}
