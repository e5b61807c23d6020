/*
 * Multi-binding converter in which values[0] is an amount and values[1] a currency record. A
 * non-zero decimal amount is formatted with grouping, two decimals and the record's Symbol, or
 * with the culture's own currency format when no record is given. Zero and non-decimal values show
 * blank. ConvertBack strips everything but digits, commas, dots and minus signs, parses the rest,
 * and pairs it with a new currency object.
 */
using privoRo.Lohn.Reisekosten;

using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyMultiCurrencyFormatter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            decimal betrag = 0.00m;
            // Only the first two array entries are read, so the binding supplies the amount first
            // and the currency second.
            if (values[0] is decimal)
            {
                betrag = (decimal)values[0];
                if (Math.Abs(betrag) > decimal.Zero)
                {
                    var waehrungStamm = values[1] as DataReisekostenStammWaehrung;

                    if (waehrungStamm != null)
                    {
                        return $"{betrag.ToString("#,##0.00", Global.MyGlobal.MyCultureInfo)} {waehrungStamm.Symbol}";
                    }

                    // Sonst die aktuelle System-Währung verwenden
                    return betrag.ToString("C", Global.MyGlobal.MyCultureInfo);
                }
            }

            return "";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            decimal betrag = 0.00m;

            // Sonderzeichen raus
            var sBetrag = Regex.Replace(value as string, @"[^0-9,.\-]", "").TrimEnd(new char[] { '.', ',' });

            // The parse uses the current culture, and a failed parse leaves betrag at 0.
            decimal.TryParse(sBetrag, out betrag);

            DataReisekostenStammWaehrung tempWaehrung = new DataReisekostenStammWaehrung();

            return new object[] { betrag, tempWaehrung };
        }
    }
}
