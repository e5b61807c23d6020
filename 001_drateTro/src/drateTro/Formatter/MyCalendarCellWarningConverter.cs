using privoRo.Lohn.Fehlzeiten;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.Formatter
{
    /// <summary>
    /// Fills the warning badge of one day of the absence calendar: with parameter true the badge
    /// shape, with false its content. A day without a warning gets an empty shape and no content,
    /// so no badge is drawn.
    /// </summary>
    public class MyCalendarCellWarningConverter : IValueConverter
    {
        private static readonly Geometry _warningGeometry = Geometry.Parse("M 8,0 L 16,14 L 0,14 Z");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isGeometry = parameter is bool b && b;
            if (value is DataFehlzeitenKalenderTag tag && tag.IsWarning)
            {
                return isGeometry ? _warningGeometry : "!";
            }
            return isGeometry ? Geometry.Empty : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
