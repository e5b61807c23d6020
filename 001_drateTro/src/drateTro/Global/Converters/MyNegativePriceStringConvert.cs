/*
 * Shows an amount with its sign flipped as currency text and parses it back with the flip undone.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows an amount with its sign turned round in the application currency; zero shows as empty.
    /// </summary>
    public class MyNegativePriceStringConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Zero shows as empty, just like null and non-numeric values.
            if (value == null || !decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal betrag) || betrag == decimal.Zero)
                return "";
            // The "C" format adds the symbol and decimal places of MyGlobal.MyCultureInfoCurrency.
            return (-betrag).ToString("C", MyGlobal.MyCultureInfoCurrency);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // NumberStyles.Any accepts the currency symbol in the text. Parsing uses the currency
            // culture, while the type change uses MyCultureInfo.
            if (value is string text && decimal.TryParse(text, NumberStyles.Any, MyGlobal.MyCultureInfoCurrency, out decimal betrag))
                return System.Convert.ChangeType(-betrag, Nullable.GetUnderlyingType(targetType) ?? targetType, MyGlobal.MyCultureInfo);
            return Binding.DoNothing;
        }
    }
}
