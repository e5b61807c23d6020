using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows a count as a whole number and zero as an empty cell; other values are shown as they
    /// are.
    /// </summary>
    public class MyIntZeroToEmptyStringFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case null:
                    return "";
                case int i:
                    return i == 0 ? "" : i.ToString("0", CultureInfo.CurrentCulture);
                case decimal d:
                    return d == decimal.Zero ? "" : d.ToString("0.##", CultureInfo.CurrentCulture);
                default:
                    return value.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
