using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    ///     Übersetzt einen Statusfarben-Namen („Neutral", „Success", …) in einen
    ///     WPF-Brush aus den Ressourcen.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///         Der Ressourcenschlüssel lautet „Brush.{Farbe}.{Teil}"; der Teil kommt aus
    ///         dem Konverter-Parameter (Standard „Fill"), die Farbe aus dem Wert
    ///         (Standard „Neutral").
    ///     </para>
    ///     <para>
    ///         Bei „Neutral" wird „Fill" zu „FillWeak" und „Text" zu „TextWeak".
    ///     </para>
    /// </remarks>
    public class OrganigrammStatusFarbeConverter : IValueConverter
    {
        /// <summary>
        /// For example, value "Success" with parameter "Stroke" gives "Brush.Success.Stroke", and
        /// null with no parameter gives "Brush.Neutral.FillWeak".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var farbeKey = value as string;
            if (string.IsNullOrWhiteSpace(farbeKey)) farbeKey = "Neutral";

            var teilKey = parameter as string;
            if (string.IsNullOrWhiteSpace(teilKey)) teilKey = "Fill";

            // Only "Fill" and "Text" have weak variants for Neutral. Other parts are used
            // unchanged.
            if (farbeKey == "Neutral")
            {
                if (teilKey == "Fill") teilKey = "FillWeak";
                if (teilKey == "Text") teilKey = "TextWeak";
            }

            var resourceKey = "Brush." + farbeKey + "." + teilKey;

            // A missing resource yields null, not an exception.
            return Application.Current?.TryFindResource(resourceKey) as Brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
