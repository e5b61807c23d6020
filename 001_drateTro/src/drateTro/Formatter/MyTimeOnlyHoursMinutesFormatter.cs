/*
 * Converts the project's own TimeOnly type, aliased here in place of the System one, to "HH:mm"
 * text and back. Any other value shows "00:00".
 */
using privoRo.Global;

using System;
using System.Globalization;
using System.Windows.Data;
using TimeOnly = privoRo.Global.TimeOnly;

namespace drateTro.Formatter
{
    public class MyTimeOnlyHoursMinutesFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeOnly timeValue)
            {
                return string.Format("{0:D2}:{1:D2}", timeValue.Hour, timeValue.Minute);
            }

            return "00:00";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the first two colon-separated parts are read as hour and minute, so "07:30:15"
            // yields 07:30 and drops the seconds. Blank or unparsable text gives
            // TimeOnly.MinValue.
            if (value is string stringValue && !string.IsNullOrWhiteSpace(stringValue))
            {
                var parts = stringValue.Split(':');

                if (parts.Length >= 2 &&
                    int.TryParse(parts[0], out int h) &&
                    int.TryParse(parts[1], out int m))
                {
                    return new TimeOnly(h, m, 0, 0);
                }
            }

            return TimeOnly.MinValue;
        }
    }


}
