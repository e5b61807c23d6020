using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.Formatter
{
    /// <summary>
    /// Turns a colour text ("#FF0080C0" or a colour name) into a brush and a solid brush back into
    /// its "#AARRGGBB" text; empty or unknown text gives no brush.
    /// </summary>
    public class MyBrushStringFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string text) || string.IsNullOrWhiteSpace(text))
                return null;

            try
            {
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString(text));
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is SolidColorBrush brush ? brush.Color.ToString(CultureInfo.InvariantCulture) : "";
        }
    }
}
