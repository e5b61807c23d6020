using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows an enum value as its number and reads the number back into the enum.
    /// </summary>
    public class MyEnumIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Enum ? System.Convert.ToInt32(value) : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int wert && targetType.IsEnum)
                return Enum.ToObject(targetType, wert);
            return Binding.DoNothing;
        }
    }
}
