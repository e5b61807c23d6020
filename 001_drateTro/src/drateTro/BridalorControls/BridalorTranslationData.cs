/*
 * Holds one text per language for a single label, as twenty string properties that raise
 * PropertyChanged only when a value really changes, so WPF bindings can edit them in place.
 * GetTranslation and SetTranslation map a BridalorTranslationLanguage value to the matching
 * property and go through the same properties, so a write by language notifies listeners exactly
 * like a direct set. EnglischUS has no field of its own and shares the Englisch slot in both
 * directions. Every field starts as an empty string, so an untouched instance returns empty text
 * for each language rather than null.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace drateTro.BridalorControls
{
    /// <summary>
    /// INotifyPropertyChanged is what lets a TwoWay binding, such as those the translation dialog
    /// creates, refresh its text box when a property is changed from code.
    /// </summary>
    public class BridalorTranslationData : INotifyPropertyChanged, IBridalorTranslationSource
    {
        /// <summary>
        /// Starting each field at string.Empty means a new instance shows blank text boxes and
        /// GetTranslation has a non-null value to return before anything is assigned.
        /// </summary>
        private string _deutsch = string.Empty;
        private string _englisch = string.Empty;
        private string _niederlaendisch = string.Empty;
        private string _franzoesisch = string.Empty;
        private string _italienisch = string.Empty;
        private string _polnisch = string.Empty;
        private string _tuerkisch = string.Empty;
        private string _rumaenisch = string.Empty;
        private string _bulgarisch = string.Empty;
        private string _spanisch = string.Empty;
        private string _portugiesisch = string.Empty;
        private string _ukrainisch = string.Empty;
        private string _schwedisch = string.Empty;
        private string _finnisch = string.Empty;
        private string _katalanisch = string.Empty;
        private string _kroatisch = string.Empty;
        private string _tschechisch = string.Empty;
        private string _daenisch = string.Empty;
        private string _ungarisch = string.Empty;
        private string _norwegisch = string.Empty;

        /// <summary>
        /// Raised by SetProperty with the name of the changed property; it stays null while nobody
        /// subscribes, which the null-conditional invoke in SetProperty tolerates.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Each property below follows the same pattern: the getter returns its backing field, and
        /// the setter goes through SetProperty, so assigning a string equal to the current one is
        /// ignored and raises no event.
        /// </summary>
        public string Deutsch
        {
            get => _deutsch;
            set => SetProperty(ref _deutsch, value);
        }

        /// <summary>
        /// Englisch also stands for EnglischUS in GetTranslation and SetTranslation, so text
        /// written for either language replaces the other's.
        /// </summary>
        public string Englisch
        {
            get => _englisch;
            set => SetProperty(ref _englisch, value);
        }

        public string Niederlaendisch
        {
            get => _niederlaendisch;
            set => SetProperty(ref _niederlaendisch, value);
        }

        public string Franzoesisch
        {
            get => _franzoesisch;
            set => SetProperty(ref _franzoesisch, value);
        }

        public string Italienisch
        {
            get => _italienisch;
            set => SetProperty(ref _italienisch, value);
        }

        public string Polnisch
        {
            get => _polnisch;
            set => SetProperty(ref _polnisch, value);
        }

        public string Tuerkisch
        {
            get => _tuerkisch;
            set => SetProperty(ref _tuerkisch, value);
        }

        public string Rumaenisch
        {
            get => _rumaenisch;
            set => SetProperty(ref _rumaenisch, value);
        }

        public string Bulgarisch
        {
            get => _bulgarisch;
            set => SetProperty(ref _bulgarisch, value);
        }

        public string Spanisch
        {
            get => _spanisch;
            set => SetProperty(ref _spanisch, value);
        }

        public string Portugiesisch
        {
            get => _portugiesisch;
            set => SetProperty(ref _portugiesisch, value);
        }

        public string Ukrainisch
        {
            get => _ukrainisch;
            set => SetProperty(ref _ukrainisch, value);
        }

        public string Schwedisch
        {
            get => _schwedisch;
            set => SetProperty(ref _schwedisch, value);
        }

        public string Finnisch
        {
            get => _finnisch;
            set => SetProperty(ref _finnisch, value);
        }

        public string Katalanisch
        {
            get => _katalanisch;
            set => SetProperty(ref _katalanisch, value);
        }

        public string Kroatisch
        {
            get => _kroatisch;
            set => SetProperty(ref _kroatisch, value);
        }

        public string Tschechisch
        {
            get => _tschechisch;
            set => SetProperty(ref _tschechisch, value);
        }

        public string Daenisch
        {
            get => _daenisch;
            set => SetProperty(ref _daenisch, value);
        }

        public string Ungarisch
        {
            get => _ungarisch;
            set => SetProperty(ref _ungarisch, value);
        }

        public string Norwegisch
        {
            get => _norwegisch;
            set => SetProperty(ref _norwegisch, value);
        }

        /// <summary>
        /// Returns the text stored for language, reading EnglischUS from Englisch. The ??
        /// string.Empty on each arm turns a null that was assigned through a setter into "", so a
        /// caller never gets null back. Any value without an arm of its own falls to the discard
        /// and returns the Deutsch text.
        /// </summary>
        public string GetTranslation(BridalorTranslationLanguage language)
        {
            return language switch
            {
                BridalorTranslationLanguage.Deutsch => Deutsch ?? string.Empty,
                BridalorTranslationLanguage.Englisch => Englisch ?? string.Empty,
                BridalorTranslationLanguage.EnglischUS => Englisch ?? string.Empty,
                BridalorTranslationLanguage.Niederlaendisch => Niederlaendisch ?? string.Empty,
                BridalorTranslationLanguage.Franzoesisch => Franzoesisch ?? string.Empty,
                BridalorTranslationLanguage.Italienisch => Italienisch ?? string.Empty,
                BridalorTranslationLanguage.Polnisch => Polnisch ?? string.Empty,
                BridalorTranslationLanguage.Tuerkisch => Tuerkisch ?? string.Empty,
                BridalorTranslationLanguage.Rumaenisch => Rumaenisch ?? string.Empty,
                BridalorTranslationLanguage.Bulgarisch => Bulgarisch ?? string.Empty,
                BridalorTranslationLanguage.Spanisch => Spanisch ?? string.Empty,
                BridalorTranslationLanguage.Portugiesisch => Portugiesisch ?? string.Empty,
                BridalorTranslationLanguage.Ukrainisch => Ukrainisch ?? string.Empty,
                BridalorTranslationLanguage.Schwedisch => Schwedisch ?? string.Empty,
                BridalorTranslationLanguage.Finnisch => Finnisch ?? string.Empty,
                BridalorTranslationLanguage.Katalanisch => Katalanisch ?? string.Empty,
                BridalorTranslationLanguage.Kroatisch => Kroatisch ?? string.Empty,
                BridalorTranslationLanguage.Tschechisch => Tschechisch ?? string.Empty,
                BridalorTranslationLanguage.Daenisch => Daenisch ?? string.Empty,
                BridalorTranslationLanguage.Ungarisch => Ungarisch ?? string.Empty,
                BridalorTranslationLanguage.Norwegisch => Norwegisch ?? string.Empty,
                _ => Deutsch ?? string.Empty,
            };
        }

        /// <summary>
        /// Writes through the public setters, so the equality check and PropertyChanged apply as
        /// for a direct assignment. Unlike GetTranslation there is no default branch: a language
        /// with no case changes nothing. A null text is stored as given, and GetTranslation later
        /// reads it back as "".
        /// </summary>
        public void SetTranslation(BridalorTranslationLanguage language, string text)
        {
            switch (language)
            {
                case BridalorTranslationLanguage.Deutsch:
                    Deutsch = text;
                    break;
                case BridalorTranslationLanguage.Englisch:
                // The stacked labels send both English variants to one property; for example
                // SetTranslation(EnglischUS, "Color") followed by GetTranslation(Englisch) returns
                // "Color".
                case BridalorTranslationLanguage.EnglischUS:
                    Englisch = text;
                    break;
                case BridalorTranslationLanguage.Niederlaendisch:
                    Niederlaendisch = text;
                    break;
                case BridalorTranslationLanguage.Franzoesisch:
                    Franzoesisch = text;
                    break;
                case BridalorTranslationLanguage.Italienisch:
                    Italienisch = text;
                    break;
                case BridalorTranslationLanguage.Polnisch:
                    Polnisch = text;
                    break;
                case BridalorTranslationLanguage.Tuerkisch:
                    Tuerkisch = text;
                    break;
                case BridalorTranslationLanguage.Rumaenisch:
                    Rumaenisch = text;
                    break;
                case BridalorTranslationLanguage.Bulgarisch:
                    Bulgarisch = text;
                    break;
                case BridalorTranslationLanguage.Spanisch:
                    Spanisch = text;
                    break;
                case BridalorTranslationLanguage.Portugiesisch:
                    Portugiesisch = text;
                    break;
                case BridalorTranslationLanguage.Ukrainisch:
                    Ukrainisch = text;
                    break;
                case BridalorTranslationLanguage.Schwedisch:
                    Schwedisch = text;
                    break;
                case BridalorTranslationLanguage.Finnisch:
                    Finnisch = text;
                    break;
                case BridalorTranslationLanguage.Katalanisch:
                    Katalanisch = text;
                    break;
                case BridalorTranslationLanguage.Kroatisch:
                    Kroatisch = text;
                    break;
                case BridalorTranslationLanguage.Tschechisch:
                    Tschechisch = text;
                    break;
                case BridalorTranslationLanguage.Daenisch:
                    Daenisch = text;
                    break;
                case BridalorTranslationLanguage.Ungarisch:
                    Ungarisch = text;
                    break;
                case BridalorTranslationLanguage.Norwegisch:
                    Norwegisch = text;
                    break;
            }
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member, for example "Deutsch" when
        /// called from the Deutsch setter, so each event names the right property without a string
        /// literal; a call from any other member would report that member's name instead.
        /// </summary>
        private void SetProperty(ref string field, string value, [CallerMemberName] string? propertyName = null)
        {
            // String == compares by value, so assigning "Haus" over "Haus" returns here and
            // listeners see no change event for a repeated value.
            if (field == value)
            {
                return;
            }

            // The field is written before the event fires, so a handler that reads the property
            // during PropertyChanged already sees the new value.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
