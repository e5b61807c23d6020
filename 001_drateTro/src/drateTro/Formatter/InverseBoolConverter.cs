using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Negates a bool both ways, e.g. IsReadOnly to IsEnabled; a value that is no bool gives true.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
