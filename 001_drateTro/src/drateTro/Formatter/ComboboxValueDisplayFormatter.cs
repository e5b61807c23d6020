/*
 * Turns a bound value into display text by looking it up in the item list passed as the converter
 * parameter. Each item is read by reflection: the first item whose Wert property equals the value
 * supplies its BezeichnungGlobal, else its BezeichnungKey, else the Wert itself as text. Without a
 * list, with a null value or with no matching item, the value's own text or an empty string is
 * returned.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Formatter {
    public class ComboboxValueDisplayFormatter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if ((parameter is IEnumerable items) && value != null) {
                foreach (var item in items) {
                    var propWert = item.GetType().GetProperty("Wert");
                    if (propWert == null) {
                        continue;
                    }

                    var wert = propWert.GetValue(item);
                    // object.Equals on boxed values also compares their types, so a bound int 3
                    // never matches an item whose Wert is a long 3.
                    if (object.Equals(wert, value)) {
                        var propDisplayProperty = item.GetType().GetProperty("BezeichnungGlobal")?.GetValue(item);
                        if (propDisplayProperty != null) {
                            return propDisplayProperty.ToString();
                        }

                        propDisplayProperty = item.GetType().GetProperty("BezeichnungKey")?.GetValue(item);
                        if (propDisplayProperty != null) {
                            return propDisplayProperty.ToString();
                        }

                        return wert?.ToString() ?? "";
                    }
                }
            }
            return value?.ToString() ?? "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
