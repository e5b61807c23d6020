/*
 * Converts a decimal or double number of hours into a DateTime on today's date, and converts back
 * to hours from the time of day. Any other input type gives DateTime.MinValue.
 */
using drateTro.Global;
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using privoRo.Global;

namespace drateTro.Formatter
{
    public class MyDecimalToDateTimeFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal dValue = 0m;
            if (value is decimal)
            {
                decimal tdValue = (decimal)value;
                dValue = tdValue;
            }
            else
            if (value is double)
            {
                double tdValue = (double)value;
                dValue = System.Convert.ToDecimal(tdValue);
            }
            else
            {
                return DateTime.MinValue;
            }

            // The sign is dropped, and values of 24 or more roll into later days: 7.5 gives today
            // at 07:30, and 26 gives tomorrow at 02:00.
            TimeSpan time = TimeSpan.FromHours((double)Math.Abs(dValue));
            DateTime result = DateTime.Now.Date;
            return result.Add(time);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
            {
                // Only the time of day counts, so the date part is discarded and 07:30 returns
                // 7.5.
                return System.Convert.ToDecimal(((DateTime)value).TimeOfDay.TotalHours);
            }
            return 0;
        }
    }
}
