/*
 * Shows a TimeSpan as total hours and minutes with an "h" suffix, so durations over a day keep
 * counting hours: 26.5 hours gives "26:30 h". Non-TimeSpan values show "0:00 h", and ConvertBack
 * parses that text back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using privoRo.Global;

namespace drateTro.Formatter
{
    public class MyTimeSpanHoursMinutesFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan ts)
            {
                int hours = (int)ts.TotalHours;
                // Minutes are shown without a sign, so a span of -1.5 hours prints as "-1:30 h".
                int minutes = Math.Abs(ts.Minutes);
                return string.Format("{0}:{1:00} h", hours, minutes);
            }

            return "0:00 h";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string str && !string.IsNullOrWhiteSpace(str))
            {
                str = str.Replace(" h", "").Trim(); // "h" entfernen

                string[] parts = str.Split(':');
                if (parts.Length == 2 &&
                    int.TryParse(parts[0], out int hour) &&
                    int.TryParse(parts[1], out int minute))
                {
                    // A leading minus on the hour text negates the minutes too, so "-1:30" yields
                    // -1 hour and -30 minutes instead of -0:30 overall.
                    return new TimeSpan(hour, parts[0].TrimStart().StartsWith("-") ? -minute : minute, 0);
                }
            }

            return TimeSpan.Zero;
        }
    }
}
