/*
 * Carries text sources and file names for one model, keyed by FkZeiterfassungStammModellLfdNr.
 * There is one Source string and one Dateiname string for each area: Mandant, Mitarbeiter, Tag,
 * Woche and Monat. The layout follows DataZeiterfassungStammVariableExport, but the sources are
 * strings instead of byte arrays, and the key refers to a model instead of a variable. Clear sets
 * the key to 0 and all ten strings to empty, and CopyFrom copies all eleven values or clears on
 * null.
 */
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungStammVariableSource : BindableBase
    {
        public DataZeiterfassungStammVariableSource()
        {
            Clear();
        }

        public void Clear()
        {
            // Unlike the export class, nothing here becomes null: every string starts empty in its
            // field initializer and is reset to empty here.
            FkZeiterfassungStammModellLfdNr = 0;
            SourceMandant = "";
            SourceMitarbeiter = "";
            SourceTag = "";
            SourceWoche = "";
            SourceMonat = "";
            DateinameMandant = "";
            DateinameMitarbeiter = "";
            DateinameTag = "";
            DateinameWoche = "";
            DateinameMonat = "";
        }

        public void CopyFrom(DataZeiterfassungStammVariableSource source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Strings are immutable, so copying the references leaves the two instances
            // independent of each other.
            FkZeiterfassungStammModellLfdNr = source.FkZeiterfassungStammModellLfdNr;
            SourceMandant = source.SourceMandant;
            SourceMitarbeiter = source.SourceMitarbeiter;
            SourceTag = source.SourceTag;
            SourceWoche = source.SourceWoche;
            SourceMonat = source.SourceMonat;
            DateinameMandant = source.DateinameMandant;
            DateinameMitarbeiter = source.DateinameMitarbeiter;
            DateinameTag = source.DateinameTag;
            DateinameWoche = source.DateinameWoche;
            DateinameMonat = source.DateinameMonat;
        }

        private int _fkZeiterfassungStammModellLfdNr;
        private string _sourceMandant = "";
        private string _sourceMitarbeiter = "";
        private string _sourceTag = "";
        private string _sourceWoche = "";
        private string _sourceMonat = "";
        private string _dateinameMandant = "";
        private string _dateinameMitarbeiter = "";
        private string _dateinameTag = "";
        private string _dateinameWoche = "";
        private string _dateinameMonat = "";

        public int FkZeiterfassungStammModellLfdNr
        {
            get => _fkZeiterfassungStammModellLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammModellLfdNr, value);
        }

        /// <summary>
        /// The Include handling together with DefaultValue("") writes the source even when it is
        /// empty, so the serialized object carries all ten string properties every time.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SourceMandant 
        { 
            get => _sourceMandant; 
            set => SetProperty(ref _sourceMandant, value); 
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SourceMitarbeiter 
        {
            get => _sourceMitarbeiter;
            set => SetProperty(ref _sourceMitarbeiter, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SourceTag 
        {
            get => _sourceTag;
            set => SetProperty(ref _sourceTag, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SourceWoche 
        {
            get => _sourceWoche;
            set => SetProperty(ref _sourceWoche, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SourceMonat 
        {
            get => _sourceMonat;
            set => SetProperty(ref _sourceMonat, value);
        }
        /// <summary>
        /// The file names follow the same JSON rule, with one property per area in the same order
        /// as the Source properties above.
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
