/*
 * Shows distances as grouped numbers with the literal km suffix: one decimal for decimal values
 * and none for int values. Edited text is parsed back to an int or a decimal. Zero shows as an
 * empty field, and MyGlobal.MyCultureInfo supplies the separators both ways.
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
    public class MyDistanceFormatter : IValueConverter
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
                    // 12.34 shows as 12.3 km. Only one decimal place is kept, unlike the two used
                    // by the km converter above.
                    return ((decimal)value).ToString("#,##0.0 km", MyGlobal.MyCultureInfo);
                }
                else
                {
                    return "";
                }
            }

            if (value is int)
            {
                if (Math.Abs((int)value) > 0)
                {
                    return ((int)value).ToString("#,##0 km", MyGlobal.MyCultureInfo);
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
                    tText = tText.Replace("km", "").Replace(" ", "");
                    // After the suffix and spaces are removed, empty text gives a boxed int 0
                    // whatever the target.
                    if (tText.Length < 1)
                        return 0;

                    // Int targets accept group separators, while decimal targets go through
                    // Convert.ToDecimal.
                    if (targetType == typeof(int))
                    {
                        return int.Parse(tText, NumberStyles.Integer | NumberStyles.AllowThousands, MyGlobal.MyCultureInfo);
                    }
                    else
                    if (targetType == typeof(decimal))
                    {
                        return System.Convert.ToDecimal(tText, MyGlobal.MyCultureInfo);
                    }
                }
                catch
                {
                    return 0;
                }
            }

            // Other target types, parse failures and non-string input all end with a boxed int 0.
            return 0;
        }


        #endregion
    }
}
