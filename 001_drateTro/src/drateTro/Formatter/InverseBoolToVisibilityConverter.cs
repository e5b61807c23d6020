using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// True collapses the element and false shows it, the reverse of BooleanToVisibilityConverter.
    /// </summary>
    public class InverseBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is Visibility visibility && visibility == Visibility.Visible);
        }
    }
}
