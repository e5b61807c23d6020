/*
 * Shows an int packed as yyyyMMdd as date text, and zero month or day parts shorten the output.
 * ConvertBack always returns 0, so the binding only works for display.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyIntToDateFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                int date = (int)value;
                // The digits are split by position: for 12340506 the day is 6, the year is 1234,
                // and the month is 123405 - 123400 = 5.
                int day = date % 100;
                int year = date / 10000;
                int month = (date / 100) - (year * 100);
                
                if (date == 0)
                {
                    return "";
                }

                // With zero month and day the result is "1234"; with only the day zero it is
                // "05/1234"; otherwise it is "06.05.1234".
                if (month == 0 && day == 0)
                {
                    return string.Format("{0:0000}", year);
                }
                else if (day == 0)
                {
                    return string.Format("{0:00}/{1:0000}", month, year);
                }
                else
                {
                    return string.Format("{0:00}.{1:00}.{2:0000}", day, month, year);
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }
}
