/*
 * Formats a number as text and parses edited text back into the bound numeric type.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows a number with two decimal places and group separators (format from the parameter if given).
    /// </summary>
    public class MyZahlformatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A string parameter replaces the default format entirely. A parameter of any other
            // type is ignored.
            string format = parameter as string ?? "#,##0.00";
            // Only decimal, double and int are formatted. Other types, such as long or float, show
            // their plain ToString text.
            return value switch
            {
                decimal d => d.ToString(format, MyGlobal.MyCultureInfo),
                double d => d.ToString(format, MyGlobal.MyCultureInfo),
                int i => i.ToString(format, MyGlobal.MyCultureInfo),
                _ => value?.ToString() ?? "",
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsed with MyGlobal.MyCultureInfo and converted to the target type, unwrapping
            // Nullable. Unparsable text leaves the source unchanged.
            if (value is string text && decimal.TryParse(text, NumberStyles.Any, MyGlobal.MyCultureInfo, out decimal zahl))
                return System.Convert.ChangeType(zahl, Nullable.GetUnderlyingType(targetType) ?? targetType, MyGlobal.MyCultureInfo);
            return Binding.DoNothing;
        }
    }
}
