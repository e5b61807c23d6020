/*
 * Holds one place record for travel costs: its key, a currency key with a currency name, German
 * and English names, an ISO 3166-2 code, a flag name, a nationality key number and a
 * Sonderfunktion marker. Scalars are set through SetProperty from BindableBase. The constructor
 * calls Clear, so a new instance starts with empty strings, zero keys and Sonderfunktion Keine.
 * CopyFrom copies a single record, or the first row of a list. GetBezeichnungGlobal returns the
 * German or English name for a language and falls back to German.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using static privoRo.Lohn.Reisekosten.DataReisekostenStammOrt;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenStammOrt : BindableBase
    {
        #region Lokale Variablen

        private int _reisekostenStammOrtLfdNr;

        private int _fkWechselkursWaehrungLfdNr;

        private string _bezeichnungDeutsch = "";
        private string _bezeichnungEnglisch = "";
        private string _iso3166_2 = "";
        private string _flagName = "";
        private string _waehrungName = "";

        /// <summary>
        /// Clear sets this to Keine, which is also 0, the enum's default value, so a new instance
        /// and a cleared one agree.
        /// </summary>
        private eSonderfunktion _sonderfunktion;
        private int _staatsangehoerigkeitsschluessel;


        #endregion

        #region Konstruktoren..

        public DataReisekostenStammOrt()
        {
            Clear();
        }

        #endregion

        #region Funktionen

        /// <summary>
        /// Resets every field in place. The key numbers go to 0, the text fields to "" and the
        /// marker to Keine.
        /// </summary>
        public void Clear()
        {
            ReisekostenStammOrtLfdNr = 0;

            FkWechselkursWaehrungLfdNr = 0;

            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            Iso3166_2 = "";
            FlagName = "";
            WaehrungName = "";
            Staatsangehoerigkeitsschluessel = 0;

            Sonderfunktion = eSonderfunktion.Keine;
        }

        /// <summary>
        /// A null source clears this object instead of throwing. Every field, including the
        /// record's own number, is copied through the setters.
        /// </summary>
        public void CopyFrom(DataReisekostenStammOrt source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ReisekostenStammOrtLfdNr = source.ReisekostenStammOrtLfdNr;

            FkWechselkursWaehrungLfdNr = source.FkWechselkursWaehrungLfdNr;

            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            Iso3166_2 = source.Iso3166_2;
            FlagName = source.FlagName;
            WaehrungName = source.WaehrungName;
            Staatsangehoerigkeitsschluessel = source.Staatsangehoerigkeitsschluessel;

            Sonderfunktion = source.Sonderfunktion;
        }

        /// <summary>
        /// Only the first element is used. For a list of two places, liste[0] is copied and
        /// liste[1] is ignored. A null or empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammOrt> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        #endregion

        #region Eigenschaften

        /// <summary>
        /// Laufende Nummer der Tabelle ReisekostenStammOrt
        /// </summary>
        public int ReisekostenStammOrtLfdNr
        {
            get { return _reisekostenStammOrtLfdNr; }
            set { SetProperty(ref _reisekostenStammOrtLfdNr, value); }
        }

        /// <summary>
        /// Fremdschlüssel - Tabelle WechselkursWaehrung
        /// </summary>
        public int FkWechselkursWaehrungLfdNr
        {
            get { return _fkWechselkursWaehrungLfdNr; }
            set { SetProperty(ref _fkWechselkursWaehrungLfdNr, value); }
        }

        /// <summary>
        /// Bezeichnung des Ortes (deutsch).
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungDeutsch
        {
            get { return _bezeichnungDeutsch; }
            set { SetProperty(ref _bezeichnungDeutsch, value); }
        }

        /// <summary>
        /// Bezeichnung des Ortes (englisch).
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungEnglisch
        {
            get { return _bezeichnungEnglisch; }
            set { SetProperty(ref _bezeichnungEnglisch, value); }
        }

        /// <summary>
        /// ISO-3166-2 Code
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Iso3166_2
        {
            get { return _iso3166_2; }
            set { SetProperty(ref _iso3166_2, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string FlagName
        {
            get { return _flagName; }
            set { SetProperty(ref _flagName, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WaehrungName
        {
            get { return _waehrungName; }
            set { SetProperty(ref _waehrungName, value); }
        }

        public eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { SetProperty(ref _sonderfunktion, value); }
        }

        public int Staatsangehoerigkeitsschluessel
        {
            get { return _staatsangehoerigkeitsschluessel; }
            set { SetProperty(ref _staatsangehoerigkeitsschluessel, value); }
        }

        #endregion

        #region Teilklasse - Auflistungen

        /// <summary>
        /// Each member has an explicit number, so reordering the members does not change the number
        /// any member stands for.
        /// </summary>
        public enum eSonderfunktion
        {
            Keine = 0,
            Deutschland = 1,
            Flug = 2,
            A1Bescheinigung = 3,
        }

        /// <summary>
        /// Each read builds a new list of four entries, so a caller can change its copy without
        /// affecting others. JsonIgnore keeps it out of Newtonsoft output. The BezeichnungKey
        /// strings are keys for display text, not the text shown.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSonderfunktion>> TableSonderfunktionen
        {
            get
            {
                return new List<DataCombobox<eSonderfunktion>>()
                {
                    new DataCombobox<eSonderfunktion>() { Wert = eSonderfunktion.Keine, BezeichnungKey = "Combobox-Empty" },
                    new DataCombobox<eSonderfunktion>() { Wert = eSonderfunktion.Deutschland, BezeichnungKey = "Combobox-Deutschland" },
                    new DataCombobox<eSonderfunktion>() { Wert = eSonderfunktion.Flug, BezeichnungKey = "Combobox-Flug" },
                    new DataCombobox<eSonderfunktion>() { Wert = eSonderfunktion.A1Bescheinigung, BezeichnungKey = "Combobox-A1Bescheinigung" }
                };
            }
        }

        #endregion

        #region Funktionen - Return Eigenschaften

        /// <summary>
        /// Both English variants return BezeichnungEnglisch, and German or any unlisted language
        /// returns BezeichnungDeutsch. For example, englischUS gives the English name. No fallback
        /// applies if the chosen name is empty.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            switch (sprache)
            {
                case MyGlobal.eSprache.deutsch:
                    return BezeichnungDeutsch;
                case MyGlobal.eSprache.englisch:
                    return BezeichnungEnglisch;
                case MyGlobal.eSprache.englischUS:
                    return BezeichnungEnglisch;
                // Covers any eSprache value not listed above, so the method always returns one of
                // the two stored names and never throws.
                default:
                    return BezeichnungDeutsch;
            }
        }

        #endregion
    }
}
