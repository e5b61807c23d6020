/*
 * Turns a short icon key such as "warning16" into either a glyph string or a brush, chosen by the
 * binding's target type, so one key can drive both an icon's text and its color. Keys are compared
 * after ToLower, so case does not matter. Null, blank or non-string values give black only when
 * the target type is exactly Brush, and an empty string otherwise. ConvertBack always returns an
 * empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;


namespace drateTro.Formatter
{
    public class StringToFontAwesomeFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                if (targetType == typeof(Brush)) return Brushes.Black;

                return ""; // Default leerer String
            }

            if (value is string variable)
            {
                if (string.IsNullOrWhiteSpace(variable))
                {
                    if (targetType == typeof(Brush)) return Brushes.Black;
                    return ""; // Default leerer String
                }

                // Unlike the earlier checks, this branch also accepts SolidColorBrush as the
                // target. Only the warning and error keys get their own colors; every other key,
                // info16 included, is black.
                if (targetType == typeof(Brush) || targetType == typeof(SolidColorBrush))
                {
                    // BrushConverter parses each hex color string, and a new brush is built on
                    // every call.
                    Brush brush = variable.ToLower() switch
                    {
                        "warning16" => new BrushConverter().ConvertFrom("#A16207") as SolidColorBrush,
                        "fehler16" => new BrushConverter().ConvertFrom("#EF4444") as SolidColorBrush,
                        _ => Brushes.Black
                    };
                    return brush; // Standardwert Schwarz
                }



                // Non-brush targets get a glyph. ok16 and check16 share the same one, and unknown
                // keys give an empty string, so nothing is drawn.
                return variable.ToLower() switch
                {
                    "warning16" => "\uf071", // Warnzeichen
                    "fehler16" => "\uf06A", // Fehlerzeichen
                    "info16" => "\uf05A", // Infozeichen
                    "ok16" => "\uf00C", // Erfolgszeichen
                    "check16" => "\uf00C", // Ham bock zeichen Zeichen
                    "delete16" => "\uf00D", // XX zeichen
                    "edit16" => "\uf044", // Bearbeiten
                    "view16" => "\uf06E", // Ansehen
                    _ => "", // Standardwert
                };


            }

            if (targetType == typeof(Brush)) return Brushes.Black;

            return ""; // Default leerer String
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack: Wird häufig nicht verwendet, also return "" könnte ok sein
            return "";
        }
    }
}
