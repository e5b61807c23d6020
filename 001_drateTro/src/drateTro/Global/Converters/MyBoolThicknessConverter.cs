/*
 * Turns a bool into a border thickness that applies the same width to all four sides.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// A border for true (thickness from the parameter, else 1), none for false.
    /// </summary>
    public class MyBoolThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool b && b))
                return new Thickness(0);
            // The parameter must be a string, such as "2", which gives a width of 2 on every side.
            // With invariant parsing, "2.5" gives 2.5. A missing or unparsable parameter gives 1.
            return double.TryParse(parameter as string, NumberStyles.Any, CultureInfo.InvariantCulture, out double dicke) ? new Thickness(dicke) : new Thickness(1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
