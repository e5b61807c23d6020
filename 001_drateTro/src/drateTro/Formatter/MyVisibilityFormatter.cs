/*
 * Maps a bound value to Visible or Hidden. Non-blank strings, non-zero ints and true show the
 * element, while null, blank strings, zero and false hide it. For the eArtVorbelegung enum only
 * Vorbelegung and VorbelegungUndAbfrageImWorkflow show it. Any other type falls through to
 * Visible, the reverse of MyNotVisibilityFormatter's default. ConvertBack returns a fixed value
 * per target type.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.Formatter
{
    public class MyVisibilityFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Visibility.Hidden;
            }
            else if (value is string)
            {
                return string.IsNullOrWhiteSpace(value as string) ? Visibility.Hidden : Visibility.Visible;
            }
            else if (value is int intValue)
            {
                return intValue == 0 ? Visibility.Hidden : Visibility.Visible;
            }
            else if (value is bool boolValue)
            {
                return boolValue ? Visibility.Visible : Visibility.Hidden;
            }

            else if (value is DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung artVorbelegung)
            {
                // Every other member of the enum, Keine among them, hides the element.
                if (artVorbelegung == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung || artVorbelegung == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow)
                    return Visibility.Visible;
                else return Visibility.Hidden;
            }

            // An unexpected value type leaves the element visible instead of hiding it.
            return Visibility.Visible; 
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Visibility carries no source value, so each supported target type gets its zero or
            // empty value, with Keine for the enum.
            if (targetType == typeof(string)) return "";
            if (targetType == typeof(int)) return 0;
            if (targetType == typeof(bool)) return false;
            if (targetType == typeof(DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung)) return DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Keine; 

            return null;
        }
    }
}
