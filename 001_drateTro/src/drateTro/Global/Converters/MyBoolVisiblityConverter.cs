/*
 * Shows the element for true and collapses it otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// true shows the element, false collapses it.
    /// </summary>
    public class MyBoolVisiblityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and any non-bool value collapse the element.
            return value is bool b && b ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden counts as false, the same as Collapsed.
            return value is Visibility v && v == Visibility.Visible;
        }
    }
}
