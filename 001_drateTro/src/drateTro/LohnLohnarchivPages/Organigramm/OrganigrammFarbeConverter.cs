using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    ///     Übersetzt einen Farbstring (z. B. „#FF8A65") in einen WPF-Brush.
    /// </summary>
    /// <remarks>
    ///     Ist der Wert leer oder kein gültiger Farbstring, wird die Brush-Ressource
    ///     zurückgegeben, deren Schlüssel im Konverter-Parameter steht
    ///     (ohne Parameter „Brush.Neutral.StrokeWeak").
    /// </remarks>
    public class OrganigrammFarbeConverter : IValueConverter
    {
        /// <summary>
        /// A non-empty colour string is tried first. The resource fallback is used for null,
        /// non-string, blank or unparsable values.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // 1) Farbstring direkt umwandeln.
            if (value is string str && !string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    var color = ColorConverter.ConvertFromString(str);
                    // ConvertFromString can return a non-Color object. That case falls through to
                    // the fallback.
                    if (color is Color c) return new SolidColorBrush(c);
                }
                catch (FormatException)
                {
                    // ungültiger Farbstring: Fallback-Ressource verwenden.
                }
            }

            // 2) Fallback auf die Brush-Ressource aus dem Parameter.
            var fallbackKey = parameter as string;
            if (string.IsNullOrWhiteSpace(fallbackKey))
                fallbackKey = "Brush.Neutral.StrokeWeak";

            // Returns null when no application exists or the resource is not a Brush.
            return Application.Current?.TryFindResource(fallbackKey) as Brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
