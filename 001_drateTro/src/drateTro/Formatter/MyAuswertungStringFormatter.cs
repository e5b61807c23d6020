using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows a text column of an evaluation; a missing value gives an empty cell.
    /// </summary>
    public class MyAuswertungStringFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
