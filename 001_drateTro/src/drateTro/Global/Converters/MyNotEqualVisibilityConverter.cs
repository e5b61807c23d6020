using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows the element while the value differs from the parameter, collapses it when they are equal.
    /// </summary>
    public class MyNotEqualVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Equals(value?.ToString(), parameter?.ToString()) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
