using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace drateTro.Formatter
{
    /// <summary>
    /// Gives the image source of a 16-pixel icon named by the value (Images16/&lt;name&gt;.png);
    /// an empty name or a missing icon gives no image.
    /// </summary>
    public class MyStringToImageFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string name) || string.IsNullOrWhiteSpace(name))
                return null;

            try
            {
                return new BitmapImage(new Uri("pack://application:,,,/drateTro;component/Images16/" + name + ".png", UriKind.Absolute));
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
