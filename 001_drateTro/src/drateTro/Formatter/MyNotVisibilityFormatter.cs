/*
 * Inverts a visibility test: empty or whitespace strings, int zero and false give Visible. Null,
 * non-blank strings, non-zero ints, true and every other type give Hidden. Hidden keeps the
 * element's layout space, unlike Collapsed. ConvertBack cannot recover the source, so it returns
 * the empty value for string, int or bool targets and null otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyNotVisibilityFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Visibility.Hidden;
            }
            else if (value is string)
            {
                return string.IsNullOrWhiteSpace(value as string) ? Visibility.Visible : Visibility.Hidden;
            }
            else if (value is int intValue)
            {
                return intValue == 0 ? Visibility.Visible : Visibility.Hidden;
            }
            else if (value is bool boolValue)
            {
                return boolValue ? Visibility.Hidden : Visibility.Visible;
            }

            return Visibility.Hidden; 
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(string)) return "";
            if (targetType == typeof(int)) return 0;
            if (targetType == typeof(bool)) return false;

            return null;
        }
    }
}
