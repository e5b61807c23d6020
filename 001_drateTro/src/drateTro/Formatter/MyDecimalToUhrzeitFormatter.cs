/*
 * Turns a decimal or double number of hours into text in the form hh:mm Uhr, and parses that text
 * back into decimal hours. Non-numeric input gives an empty string.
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
    public class MyDecimalToUhrzeitFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal dValue = 0m;
            if (value is decimal)
            {
                decimal tdValue = (decimal)value;
                dValue = tdValue;
            }
            else if (value is double)
            {
                double tdValue = (double)value;
                dValue = System.Convert.ToDecimal(tdValue);
            }
            else
            {
                return string.Empty; // Keine Zeit zuweisen, wenn der Wert nicht numerisch ist
            }

            TimeSpan time = TimeSpan.FromHours((double)Math.Abs(dValue));
            // Hours are the truncated total, so values past one day keep counting instead of
            // wrapping: 7.5 gives 07:30 Uhr and 25.25 gives 25:15 Uhr. Seconds are dropped, so
            // 7.51 hours, which is 7:30:36, shows as 07:30 Uhr.
            return string.Format("{0:D2}:{1:D2} Uhr", (int)(time.TotalHours), time.Minutes);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string timeString = value as string;
            // After the suffix is removed, the text must parse as a TimeSpan, so 07:30 gives 7.5.
            if (timeString != null && TimeSpan.TryParse(timeString.Replace(" Uhr", "").Trim(), out TimeSpan time))
            {
                return System.Convert.ToDecimal(time.TotalHours);
            }
            return 0m; // Standardwert, falls die Konvertierung fehlschlägt
        }
    }
}
