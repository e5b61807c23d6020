/*
 * Shows a number with its sign flipped and parses an edited value back with the flip undone.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows a number with its sign turned round, two decimal places.
    /// </summary>
    public class MyNegativStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ToString and TryParse both use the current culture, so the value's own text parses
            // back. A value that is not numeric shows as empty.
            if (value == null || !decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal zahl))
                return "";
            // Two decimals with group separators from MyGlobal.MyCultureInfo, so 1234.5 shows as
            // -1234.50 with that culture's separators.
            return (-zahl).ToString("#,##0.00", MyGlobal.MyCultureInfo);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string text && decimal.TryParse(text, NumberStyles.Any, MyGlobal.MyCultureInfo, out decimal zahl))
                return System.Convert.ChangeType(-zahl, Nullable.GetUnderlyingType(targetType) ?? targetType, MyGlobal.MyCultureInfo);
            return Binding.DoNothing;
        }
    }
}
