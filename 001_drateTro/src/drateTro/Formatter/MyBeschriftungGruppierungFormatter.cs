/*
 * Multi-binding converter that finds the display label of a grouping value. values[0] must be the
 * eBeschriftungGruppierung value and values[1] a List of DataCombobox items for that enum. The
 * result is the BezeichnungGlobal of the first item whose Wert matches. Too few values, wrong
 * types, no match or a null label all give an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace drateTro.Formatter
{
    using privoRo.Global;
    using privoRo.Lohn.Zeiterfassung;
    using static privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell;
    using System.Windows.Controls;

    public class MyBeschriftungGruppierungFormatter : IMultiValueConverter
    {
        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            if (values == null || values.Length < 2)
            {
                return "";
            }

            if (!(values[0] is eBeschriftungGruppierung gruppierung))
            {
                return "";
            }

            if (!(values[1] is List<DataCombobox<eBeschriftungGruppierung>> liste))
            {
                return "";
            }

            return liste.FirstOrDefault( x => x.Wert == gruppierung )?.BezeichnungGlobal ?? "";
        }

        /// <summary>
        /// Always throws, so the multi-binding can only be used one-way.
        /// </summary>
        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
