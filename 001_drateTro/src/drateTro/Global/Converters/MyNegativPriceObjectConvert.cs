using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Turns the sign of an amount round, keeping its number type (for sorting and editing).
    /// </summary>
    public class MyNegativPriceObjectConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value switch
            {
                decimal d => -d,
                double d => -d,
                int i => -i,
                _ => value,
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}
