using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Checks the element while the enum value has the name given as parameter; checking it sets
    /// that value.
    /// </summary>
    public class MyEnumBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Equals(value?.ToString(), parameter?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool b && b && targetType.IsEnum && Enum.TryParse(targetType, parameter?.ToString(), out object wert))
                return wert;
            return Binding.DoNothing;
        }
    }
}
