/*
 * Carries export files for one variable, keyed by FkZeiterfassungStammVariableLfdNr. It holds a
 * byte array content and a file name for each of five areas: Mandant, Mitarbeiter, Tag, Woche and
 * Monat. Clear sets every content to null and every name to an empty string. CopyFrom takes all
 * eleven values from another instance, or clears on null. The file-name properties are marked so
 * Newtonsoft writes them even when empty.
 */
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungStammVariableExport : BindableBase
    {
        public DataZeiterfassungStammVariableExport()
        {
            Clear();
        }

        public void Clear()
        {
            FkZeiterfassungStammVariableLfdNr = 0;
            // A missing content is null, not an empty array, so code reading Length or the bytes
            // has to check for null first.
            ContentMandant = null;
            ContentMitarbeiter = null;
            ContentTag = null;
            ContentWoche = null;
            ContentMonat = null;
            DateinameMandant = "";
            DateinameMitarbeiter = "";
            DateinameTag = "";
            DateinameWoche = "";
            DateinameMonat = "";
        }

        public void CopyFrom(DataZeiterfassungStammVariableExport source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkZeiterfassungStammVariableLfdNr = source.FkZeiterfassungStammVariableLfdNr;
            // Assigning a byte[] copies only the reference. After CopyFrom, both objects share the
            // same arrays, and changing the bytes in one shows in the other. The file names are
            // strings and cannot change in place.
            ContentMandant = source.ContentMandant;
            ContentMitarbeiter = source.ContentMitarbeiter;
            ContentTag = source.ContentTag;
            ContentWoche = source.ContentWoche;
            ContentMonat = source.ContentMonat;
            DateinameMandant = source.DateinameMandant;
            DateinameMitarbeiter = source.DateinameMitarbeiter;
            DateinameTag = source.DateinameTag;
            DateinameWoche = source.DateinameWoche;
            DateinameMonat = source.DateinameMonat;
        }

        private int _fkZeiterfassungStammVariableLfdNr;
        private byte[] _contentMandant;
        private byte[] _contentMitarbeiter;
        private byte[] _contentTag;
        private byte[] _contentWoche;
        private byte[] _contentMonat;
        private string _dateinameMandant = "";
        private string _dateinameMitarbeiter = "";
        private string _dateinameTag = "";
        private string _dateinameWoche = "";
        private string _dateinameMonat = "";

        public int FkZeiterfassungStammVariableLfdNr
        {
            get => _fkZeiterfassungStammVariableLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammVariableLfdNr, value);
        }

        /// <summary>
        /// Newtonsoft writes byte arrays as base64 strings, so the file contents travel inside the
        /// JSON text.
        /// </summary>
        public byte[] ContentMandant
        {
            get => _contentMandant;
            set => SetProperty(ref _contentMandant, value);
        }

        public byte[] ContentMitarbeiter
        {
            get => _contentMitarbeiter;
            set => SetProperty(ref _contentMitarbeiter, value);
        }

        public byte[] ContentTag
        {
            get => _contentTag;
            set => SetProperty(ref _contentTag, value);
        }

        public byte[] ContentWoche
        {
            get => _contentWoche;
            set => SetProperty(ref _contentWoche, value);
        }

        public byte[] ContentMonat
        {
            get => _contentMonat;
            set => SetProperty(ref _contentMonat, value);
        }

        /// <summary>
        /// DefaultValue("") declares the empty string as the default. DefaultValueHandling.Include
        /// writes the value even when it equals that default, overriding a serializer setting that
        /// would skip default values. So an empty file name still appears in the JSON.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DateinameMandant 
        { 
            get => _dateinameMandant; 
            set => SetProperty(ref _dateinameMandant, value); 
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DateinameMitarbeiter 
        {
            get => _dateinameMitarbeiter;
            set => SetProperty(ref _dateinameMitarbeiter, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DateinameTag 
        {
            get => _dateinameTag;
            set => SetProperty(ref _dateinameTag, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DateinameWoche 
        {
            get => _dateinameWoche;
            set => SetProperty(ref _dateinameWoche, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DateinameMonat 
        {
            get => _dateinameMonat;
            set => SetProperty(ref _dateinameMonat, value);
        }

    }
}
