using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows an enum value by its name and reads the name back into the enum.
    /// </summary>
    public class MyEnumStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string name && targetType.IsEnum && Enum.TryParse(targetType, name, out object wert))
                return wert;
            return Binding.DoNothing;
        }
    }
}
