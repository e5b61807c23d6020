/*
 * Holds one travel type record with a numeric key, a Mandant reference and one name per language:
 * German, English, Dutch, French and Italian. The constructor runs Clear, and both CopyFrom
 * overloads copy every property from a source or clear on null or empty input. BezeichnungGlobal
 * picks the name matching the current MyGlobal.Sprache on each read, while GetBezeichnungGlobal
 * applies the same mapping to a language passed in. Each language setter also names
 * BezeichnungGlobal through SetPropertyEx.
 */
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenStammReiseart : BindableBase
    {
        private int _reisekostenStammReiseartLfdNr;
        private int _fkMandantLfdNr;
        private string _bezeichnungDeutsch = "";
        private string _bezeichnungEnglisch = "";
        private string _bezeichnungNiederlaendisch = "";
        private string _bezeichnungFranzoesisch = "";
        private string _bezeichnungItalienisch = "";

        public DataReisekostenStammReiseart()
        {
            Clear();
        }

        public void Clear()
        {
            // Clear sets every text to empty, so BezeichnungGlobal returns an empty string for any
            // language after Clear.
            ReisekostenStammReiseartLfdNr = 0;
            FkMandantLfdNr = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }

        public void CopyFrom(DataReisekostenStammReiseart source)
        {
            if (source == null) {
                Clear();
                return;
            }

            ReisekostenStammReiseartLfdNr = source.ReisekostenStammReiseartLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            BezeichnungItalienisch = source.BezeichnungItalienisch;
        }

        /// <summary>
        /// Uses only the first list entry; a null or empty list clears the instance. The list type
        /// is written fully qualified because this file has no using for
        /// System.Collections.Generic.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataReisekostenStammReiseart> liste)
        {
            if (liste == null || liste.Count < 1) {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Eindeutige Identifikation des Datensatzes in der Datenbank
        /// IDENTITY(1,1) NOT NULL
        /// </summary>
        public int ReisekostenStammReiseartLfdNr
        {
            get => _reisekostenStammReiseartLfdNr;
            set => SetProperty(ref _reisekostenStammReiseartLfdNr, value);
        }

        /// <summary>
        /// Mandant
        /// </summary>
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        /// <summary>
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_REISEART_BezeichnungDeutsch] DEFAULT('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungDeutsch
        {
            get => _bezeichnungDeutsch;
            // Every language setter passes nameof(BezeichnungGlobal), because BezeichnungGlobal
            // may return any of these five fields depending on the current language.
            set => SetPropertyEx(ref _bezeichnungDeutsch, value, nameof(BezeichnungGlobal));
        }

        /// <summary>
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_REISEART_BezeichnungEnglisch] DEFAULT('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungEnglisch
        {
            get => _bezeichnungEnglisch;
            set => SetPropertyEx(ref _bezeichnungEnglisch, value, nameof(BezeichnungGlobal));
        }

        /// <summary>
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_REISEART_BezeichnungNiederlaendisch] DEFAULT('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungNiederlaendisch
        {
            get => _bezeichnungNiederlaendisch;
            set => SetPropertyEx(ref _bezeichnungNiederlaendisch, value, nameof(BezeichnungGlobal));
        }

        /// <summary>
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_REISEART_BezeichnungFranzoesisch] DEFAULT('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungFranzoesisch
        {
            get => _bezeichnungFranzoesisch;
            set => SetPropertyEx(ref _bezeichnungFranzoesisch, value, nameof(BezeichnungGlobal));
        }

        /// <summary>
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_REISEART_BezeichnungItalienisch] DEFAULT('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungItalienisch
        {
            get => _bezeichnungItalienisch;
            set => SetPropertyEx(ref _bezeichnungItalienisch, value, nameof(BezeichnungGlobal));
        }

        /// <summary>
        /// Excluded from JSON because it only mirrors one of the stored language fields.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            // Reads MyGlobal.Sprache at every access, so the result follows the language in effect
            // at that moment. Both English variants return BezeichnungEnglisch, and any language
            // not listed falls back to BezeichnungDeutsch; for example, with Sprache set to
            // englischUS and BezeichnungEnglisch "Business trip" the result is "Business trip".
            get => MyGlobal.Sprache switch
            {
                MyGlobal.eSprache.deutsch => BezeichnungDeutsch,
                MyGlobal.eSprache.englisch => BezeichnungEnglisch,
                MyGlobal.eSprache.englischUS => BezeichnungEnglisch,
                MyGlobal.eSprache.franzoesisch => BezeichnungFranzoesisch,
                MyGlobal.eSprache.italienisch => BezeichnungItalienisch,
                MyGlobal.eSprache.niederlaendisch => BezeichnungNiederlaendisch,
                _ => BezeichnungDeutsch
            };
            // The setter does nothing, so assigning BezeichnungGlobal, for example from a binding,
            // leaves all five language fields unchanged.
            set
            { }
        }

        /// <summary>
        /// Uses the same mapping as the BezeichnungGlobal getter, but for a language given by the
        /// caller, so it does not depend on MyGlobal.Sprache; both switches must list the same
        /// cases for the two results to match for the same language.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            return sprache switch
            {
                MyGlobal.eSprache.deutsch => BezeichnungDeutsch,
                MyGlobal.eSprache.englisch => BezeichnungEnglisch,
                MyGlobal.eSprache.englischUS => BezeichnungEnglisch,
                MyGlobal.eSprache.franzoesisch => BezeichnungFranzoesisch,
                MyGlobal.eSprache.italienisch => BezeichnungItalienisch,
                MyGlobal.eSprache.niederlaendisch => BezeichnungNiederlaendisch,
                _ => BezeichnungDeutsch
            };
        }
    }
}
