using privoRo.Global;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    ///     Eine Attribut-Zeile im Organigramm: ein Icon-Schlüssel plus der
    ///     zugehörige Text.
    /// </summary>
    public class OrganigrammAttributZeile : BindableBase
    {
        /// <summary>
        /// Both fields start as empty strings, never null, unless a caller passes null.
        /// </summary>
        private string _iconKey = "";
        private string _text = "";

        /// <summary>
        /// The values go through the properties, so PropertyChanged fires for values that differ
        /// from the initial empty strings.
        /// </summary>
        public OrganigrammAttributZeile(string iconKey, string text)
        {
            IconKey = iconKey;
            Text = text;
        }

        /// <summary>Ressourcenschlüssel des Icons.</summary>
        public string IconKey
        {
            get => _iconKey;
            set => SetProperty(ref _iconKey, value);
        }

        /// <summary>Anzuzeigender Text.</summary>
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }
    }
}
