/*
 * Maps a bound value to a bool that is true when the value is set: non-empty text, a non-zero int,
 * true, or a date after DateTime.MinValue. The parameter Invert, in any letter case, flips the
 * result. Any other string parameter turns the text check into an equality test.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Data;
using System.Windows;
using drateTro.Global;
using System.Windows.Controls;
using privoRo.Global;

namespace drateTro.Formatter
{
    class MyEnableFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool invert = string.Equals(parameter as string, "Invert", StringComparison.OrdinalIgnoreCase);

            if (value == null) return invert ? true : false;

            if (value is string)
            {
                string tText = (string)((string)value);
                if (invert)
                    return string.IsNullOrWhiteSpace(tText);
                else
                {
                    // Without Invert, a string parameter is compared with the text after both are
                    // trimmed and lower-cased, so " Yes " matches "yes". A missing or non-string
                    // parameter just tests for non-blank text.
                    string sSearch = parameter as string;
                    if (sSearch == null)
                        return string.IsNullOrWhiteSpace(tText) ? false : true;
                    else
                        return tText.ToLower().Trim()== sSearch.ToLower().Trim();
                }
            }

            if (value is int)
            {
                int tValue = (int)value;
                return invert ? (Math.Abs(tValue) == 0) : (Math.Abs(tValue) > 0);
            }

            if (value is bool)
            {
                bool tValue = (bool)value;
                return invert ? !tValue : tValue;
            }

            if (value is DateTime)
            {
                DateTime tValue = (DateTime)value;
                return invert ? (tValue <= DateTime.MinValue) : (tValue > DateTime.MinValue);
            }

            // Any other non-null type counts as set.
            return invert ? false : true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is ignored. Each listed target type gets its empty default, and other
            // types get null.
            if (targetType == typeof(string)) return "";
            if (targetType == typeof(int)) return 0;
            if (targetType == typeof(bool)) return false;
            if (targetType == typeof(DateTime)) return DateTime.MinValue;

            return null;
        }


    }
}
