/*
 * Turns a bool into a green or red brush for a status mark.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.Formatter
{
    /// <summary>
    /// A status mark: true fills green, false red.
    /// </summary>
    public class BoolToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not true, including null and non-bool values, gives red.
            return value is bool b && b ? Brushes.Green : Brushes.Red;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display only: a value coming back from the target is ignored.
            return Binding.DoNothing;
        }
    }
}
