/*
 * Shows a decimal number of hours as hours and minutes, so 1.75 becomes "1:45 h". Zero and
 * non-decimal values show blank, and ConvertBack returns 0.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace drateTro.Formatter
{
    public class MyStundenMinutenFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is decimal)
            {
                decimal decimalValue = (decimal)value;
                if (Math.Abs(decimalValue) > decimal.Zero)
                {
                    // The int cast truncates toward zero, and the minutes use the absolute
                    // fraction, so -1.5 gives "-1:30 h"; leftover seconds are dropped.
                    int stunden = (int)decimalValue;
                    int minuten = (int)Math.Abs((decimalValue - stunden) * 60);

                    string result = string.Format("{0}:{1:00} h", stunden, minuten); 

                    return (Math.Abs(decimalValue) == decimal.Zero) ? "" : result; 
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
