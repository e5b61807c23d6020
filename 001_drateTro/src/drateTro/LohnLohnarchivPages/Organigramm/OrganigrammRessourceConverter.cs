using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    ///     Übersetzt einen Ressourcenschlüssel in den zugehörigen String aus den
    ///     WPF-Ressourcen.
    /// </summary>
    /// <remarks>
    ///     Liefert einen leeren String, wenn der Schlüssel leer/null ist oder die
    ///     Ressource nicht gefunden wird.
    /// </remarks>
    public class OrganigrammRessourceConverter : IValueConverter
    {
        /// <summary>
        ///     Löst den Ressourcenschlüssel direkt zu einem String auf.
        /// </summary>
        public static string Aufloesen(string key)
        {
            // Returns an empty string, never null, so bound text never shows null.
            if (string.IsNullOrWhiteSpace(key)) return "";
            // Non-string resources under the key also give an empty string.
            return Application.Current?.TryFindResource(key) as string ?? "";
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Aufloesen(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
