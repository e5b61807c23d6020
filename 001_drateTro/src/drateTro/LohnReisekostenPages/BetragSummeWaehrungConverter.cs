/*
 * Formats an amount for a multi-binding as text with two decimals in the binding culture, and puts
 * the currency name after it when a second string value is present. Converting back throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Zeigt die Summe in Währung zusammen mit dem Kurznamen der Währung an.
    /// </summary>
    public class BetragSummeWaehrungConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A missing first value or one that is not a boxed decimal gives an empty string
            // rather than an exception.
            if (values == null || values.Length == 0 || !(values[0] is decimal betrag))
            {
                return string.Empty;
            }

            // A missing, non-string or empty second value leaves only the number, with no trailing
            // space; 12.5m with "USD" gives "12.50 USD" in a culture that uses a decimal point.
            string waehrung = values.Length > 1 && values[1] is string text ? text : string.Empty;

            if (string.IsNullOrEmpty(waehrung))
            {
                return betrag.ToString("N2", culture);
            }

            return $"{betrag.ToString("N2", culture)} {waehrung}";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
