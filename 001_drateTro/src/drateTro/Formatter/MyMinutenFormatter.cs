/*
 * Shows a positive int or decimal count of minutes followed by the translated minutes unit, and
 * shows a blank for zero, negatives or other types. ConvertBack strips that unit text and trims,
 * then parses what remains as an int. If that fails it tries a decimal parse truncated toward
 * zero, and anything else becomes 0.
 */
using drateTro.Global;
using System;
using System.Linq;
using System.Windows.Data;
using System.Globalization;

namespace drateTro.Formatter
{
    public class MyMinutenFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                int intValue = (int)value;
                if (intValue > 0)
                {
                    return string.Format("{0} {1}", intValue, MyGlobal.GetTranslation("GlobalHeader-Minuten"));
                }
            }
            else if (value is decimal)
            {
                decimal decimalValue = (decimal)value;
                if (decimalValue > decimal.Zero)
                {
                    // Format "0" rounds the decimal to whole minutes for display, so 12.6 shows as
                    // 13.
                    return string.Format("{0:0} {1}", decimalValue, MyGlobal.GetTranslation("GlobalHeader-Minuten"));
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string valueAsString)
            {
                // Removing the unit first means that both "15" and the full displayed text parse.
                string valueWithoutUnit = valueAsString.Replace(MyGlobal.GetTranslation("GlobalHeader-Minuten"), "").Trim();

                if (int.TryParse(valueWithoutUnit, out int intValue))
                {
                    return intValue;
                }

                // NumberStyles.Any with the binding culture accepts separators and signs that
                // int.TryParse rejects, and the cast drops the fraction, so "7,9" in a German
                // culture gives 7.
                if (decimal.TryParse(valueWithoutUnit, NumberStyles.Any, culture, out decimal decimalValue))
                {
                    return (int)decimalValue;
                }
            }

            return 0;
        }
    }
}
