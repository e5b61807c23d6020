/*
 * Formats a sum from value[0] (decimal or double) according to the unit code in value[1]. The code
 * is € or C for currency, H for hours, or D for days with a translated suffix, all in
 * MyGlobal.MyCultureInfo. A sum of zero, a sum of any other type, an unknown code, or anything
 * other than exactly two values yields an empty string.
 */
using System;
using drateTro.Global;
using System.Windows.Data;

namespace drateTro.Formatter {
    /// <summary>
    /// Formatiert eine Summe decimal od double und einen zusätzlichen String
    /// bei 0 wird ein Leerstring erzeugt
    /// bei 12.34 und h = 12.34h
    /// </summary>
    public class MyAggregationFormatter : IMultiValueConverter {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value.Length != 2 || (value[1] is not string)) {
                return "";
            }
            var typ = (string)value[1];
            // Trimming and upper-casing let " h" match "H" and "c" match "C".
            typ = typ.Trim().ToUpper();
            decimal menge = 0;
            if (value[0] is decimal decimalValue) {
                menge = decimalValue;
            }

            if (value[0] is double doubleValue) {
                // Casting a double outside decimal's range, or NaN, throws OverflowException.
                menge = (decimal)doubleValue;
            }

            if (Math.Abs(menge) == 0) {
                return "";
            }

            if ((typ == "€") || (typ == "C"))
                return menge.ToString("C", MyGlobal.MyCultureInfo);
            if ((typ == "H"))
                return menge.ToString("#,##0.00 h", MyGlobal.MyCultureInfo);
            if ((typ == "D"))
                return menge.ToString("#,##0.00 ", MyGlobal.MyCultureInfo) + MyGlobal.GetTranslation("GlobalHeader-Tage");
            return "";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            return new object[1];
        }
    }
}
