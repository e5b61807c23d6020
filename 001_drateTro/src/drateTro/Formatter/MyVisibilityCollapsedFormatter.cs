/*
 * Maps a bound value to Visible or Collapsed, so that empty values take no layout space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Like MyVisibilityFormatter, but null, empty text, 0 and false collapse the element, so it
    /// takes no space in the layout.
    /// </summary>
    public class MyVisibilityCollapsedFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Visibility.Collapsed;
            // Text that is only whitespace collapses too.
            if (value is string text)
                return string.IsNullOrWhiteSpace(text) ? Visibility.Collapsed : Visibility.Visible;
            // Only an int zero collapses. Other numeric types, such as a decimal 0, fall through
            // to Visible.
            if (value is int intValue)
                return intValue == 0 ? Visibility.Collapsed : Visibility.Visible;
            if (value is bool boolValue)
                return boolValue ? Visibility.Visible : Visibility.Collapsed;

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns true only for Visible, so Hidden and Collapsed both give false.
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }
}
