/*
 * Hides the element while the bound value is null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Collapses the element while the value is null.
    /// </summary>
    public class MyNullVisiblityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Every non-null value shows the element, including empty text, 0 and false.
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display only: a value coming back from the target is ignored.
            return Binding.DoNothing;
        }
    }
}
