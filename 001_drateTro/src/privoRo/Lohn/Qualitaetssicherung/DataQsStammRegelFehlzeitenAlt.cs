/*
 * Holds one absence rule of the older form as a bindable object: an absence key, a description and
 * seventeen independent boolean flags instead of the eArtHinweis settings. Six flags start with
 * IsKeinFehler, six with IsKeinHinweis and five with IsAnzahl, each one named after a time span.
 * The constructor runs Clear, CopyFrom copies another rule or the first entry of a list, and
 * IsEmpty reports whether every flag is false. All changes go through the property setters, so
 * Clear and CopyFrom behave like edits made through binding.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Qualitaetssicherung
    {
    /// <summary>
    /// Alte Fehlzeitenregel für die Qualitätssicherung (boolesche Felder statt eArtHinweis).
    /// </summary>
    public class DataQsStammRegelFehlzeitenAlt : BindableBase
        {
        #region Private Felder

        /// <summary>
        /// The two strings are not part of IsEmpty, so a rule that has a key but no flag still
        /// counts as empty.
        /// </summary>
        private string _ausfallschluessel                      = "";
        private string _bezeichnung                            = "";
        /// <summary>
        /// All seventeen flags start false, which matches both Clear and the condition under which
        /// IsEmpty is true.
        /// </summary>
        private bool   _isKeinFehlerZukunftUnbearbeitet        = false;
        private bool   _isKeinFehlerMonatUnbearbeitet          = false;
        private bool   _isKeinFehlerMonatBearbeitet            = false;
        private bool   _isKeinFehlerVormonatUnbearbeitet       = false;
        private bool   _isKeinFehlerVorVormonatUnbearbeitet    = false;
        private bool   _isKeinFehlerVergangenheitUnbearbeitet  = false;
        private bool   _isKeinHinweisZukunftUnbearbeitet       = false;
        private bool   _isKeinHinweisMonatUnbearbeitet         = false;
        /// <summary>
        /// The name of this field does not follow the pattern of its IsKeinFehler counterpart
        /// IsKeinFehlerMonatBearbeitet; it is used exactly as spelled in the property, Clear,
        /// CopyFrom and IsEmpty.
        /// </summary>
        private bool   _isKeinHinweisMonatBearbeitetUnbearbeitet = false;
        private bool   _isKeinHinweisVormonatUnbearbeitet      = false;
        private bool   _isKeinHinweisVorVormonatUnbearbeitet   = false;
        private bool   _isKeinHinweisVergangenheitUnbearbeitet = false;
        private bool   _isAnzahlZukunftAnzeigen                = false;
        private bool   _isAnzahlMonatAnzeigen                  = false;
        private bool   _isAnzahlVormonatAnzeigen               = false;
        private bool   _isAnzahlVorVormonatAnzeigen            = false;
        private bool   _isAnzahlVergangenheitAnzeigen          = false;

        #endregion

        #region Konstruktor

        public DataQsStammRegelFehlzeitenAlt()
            {
            // Clear assigns through the properties, so a new object goes through the same setters
            // as later edits.
            Clear();
            }

        /// <summary>Bindefähige Felder auf der Form zurücksetzen.</summary>
        public void Clear()
            {
            // Resets all nineteen data fields; afterwards IsEmpty is true because every flag is
            // false.
            Ausfallschluessel                      = "";
            Bezeichnung                            = "";
            IsKeinFehlerZukunftUnbearbeitet        = false;
            IsKeinFehlerMonatUnbearbeitet          = false;
            IsKeinFehlerMonatBearbeitet            = false;
            IsKeinFehlerVormonatUnbearbeitet       = false;
            IsKeinFehlerVorVormonatUnbearbeitet    = false;
            IsKeinFehlerVergangenheitUnbearbeitet  = false;
            IsKeinHinweisZukunftUnbearbeitet       = false;
            IsKeinHinweisMonatUnbearbeitet         = false;
            IsKeinHinweisMonatBearbeitetUnbearbeitet = false;
            IsKeinHinweisVormonatUnbearbeitet      = false;
            IsKeinHinweisVorVormonatUnbearbeitet   = false;
            IsKeinHinweisVergangenheitUnbearbeitet = false;
            IsAnzahlZukunftAnzeigen                = false;
            IsAnzahlMonatAnzeigen                  = false;
            IsAnzahlVormonatAnzeigen               = false;
            IsAnzahlVorVormonatAnzeigen            = false;
            IsAnzahlVergangenheitAnzeigen          = false;
            }

        /// <summary>Kopiert alle Datenfelder aus <paramref name="source"/>.</summary>
        public void CopyFrom(DataQsStammRegelFehlzeitenAlt source)
            {
            // A null source resets the rule instead of leaving earlier flags in place.
            if (source == null)
                {
                Clear();
                return;
                }

            // Copies all nineteen data fields; a flag added to the class needs a line here, in
            // Clear and in IsEmpty, or copies and the empty check will both miss it.
            Ausfallschluessel                      = source.Ausfallschluessel;
            Bezeichnung                            = source.Bezeichnung;
            IsKeinFehlerZukunftUnbearbeitet        = source.IsKeinFehlerZukunftUnbearbeitet;
            IsKeinFehlerMonatUnbearbeitet          = source.IsKeinFehlerMonatUnbearbeitet;
            IsKeinFehlerMonatBearbeitet            = source.IsKeinFehlerMonatBearbeitet;
            IsKeinFehlerVormonatUnbearbeitet       = source.IsKeinFehlerVormonatUnbearbeitet;
            IsKeinFehlerVorVormonatUnbearbeitet    = source.IsKeinFehlerVorVormonatUnbearbeitet;
            IsKeinFehlerVergangenheitUnbearbeitet  = source.IsKeinFehlerVergangenheitUnbearbeitet;
            IsKeinHinweisZukunftUnbearbeitet       = source.IsKeinHinweisZukunftUnbearbeitet;
            IsKeinHinweisMonatUnbearbeitet         = source.IsKeinHinweisMonatUnbearbeitet;
            IsKeinHinweisMonatBearbeitetUnbearbeitet = source.IsKeinHinweisMonatBearbeitetUnbearbeitet;
            IsKeinHinweisVormonatUnbearbeitet      = source.IsKeinHinweisVormonatUnbearbeitet;
            IsKeinHinweisVorVormonatUnbearbeitet   = source.IsKeinHinweisVorVormonatUnbearbeitet;
            IsKeinHinweisVergangenheitUnbearbeitet = source.IsKeinHinweisVergangenheitUnbearbeitet;
            IsAnzahlZukunftAnzeigen                = source.IsAnzahlZukunftAnzeigen;
            IsAnzahlMonatAnzeigen                  = source.IsAnzahlMonatAnzeigen;
            IsAnzahlVormonatAnzeigen               = source.IsAnzahlVormonatAnzeigen;
            IsAnzahlVorVormonatAnzeigen            = source.IsAnzahlVorVormonatAnzeigen;
            IsAnzahlVergangenheitAnzeigen          = source.IsAnzahlVergangenheitAnzeigen;
            }

        /// <summary>Kopiert aus einer Liste (erster Eintrag).</summary>
        public void CopyFrom(List<DataQsStammRegelFehlzeitenAlt> liste, bool isClearOnEmpty = true)
            {
            // Null and empty lists are handled alike; isClearOnEmpty decides whether the rule is
            // reset or keeps its values.
            if (liste == null || liste.Count < 1)
                {
                if (isClearOnEmpty)
                    Clear();
                return;
                }
            // Only the first entry is copied, so any later entries in the list have no effect.
            CopyFrom(liste[0]);
            }

        #endregion

        #region Properties

        /// <summary>
        /// Include makes Newtonsoft write both strings even when they are "", while the boolean
        /// flags follow the serializer's global default-value setting.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Ausfallschluessel
            {
            get { return _ausfallschluessel; }
            set { SetProperty(ref _ausfallschluessel, value); }
            }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
            {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
            }

        /// <summary>
        /// Each IsKeinFehler flag stands alone; setting one does not change any IsKeinHinweis or
        /// IsAnzahl flag for the same time span.
        /// </summary>
        public bool IsKeinFehlerZukunftUnbearbeitet
            {
            get { return _isKeinFehlerZukunftUnbearbeitet; }
            set { SetProperty(ref _isKeinFehlerZukunftUnbearbeitet, value); }
            }

        public bool IsKeinFehlerMonatUnbearbeitet
            {
            get { return _isKeinFehlerMonatUnbearbeitet; }
            set { SetProperty(ref _isKeinFehlerMonatUnbearbeitet, value); }
            }

        public bool IsKeinFehlerMonatBearbeitet
            {
            get { return _isKeinFehlerMonatBearbeitet; }
            set { SetProperty(ref _isKeinFehlerMonatBearbeitet, value); }
            }

        public bool IsKeinFehlerVormonatUnbearbeitet
            {
            get { return _isKeinFehlerVormonatUnbearbeitet; }
            set { SetProperty(ref _isKeinFehlerVormonatUnbearbeitet, value); }
            }

        public bool IsKeinFehlerVorVormonatUnbearbeitet
            {
            get { return _isKeinFehlerVorVormonatUnbearbeitet; }
            set { SetProperty(ref _isKeinFehlerVorVormonatUnbearbeitet, value); }
            }

        public bool IsKeinFehlerVergangenheitUnbearbeitet
            {
            get { return _isKeinFehlerVergangenheitUnbearbeitet; }
            set { SetProperty(ref _isKeinFehlerVergangenheitUnbearbeitet, value); }
            }

        public bool IsKeinHinweisZukunftUnbearbeitet
            {
            get { return _isKeinHinweisZukunftUnbearbeitet; }
            set { SetProperty(ref _isKeinHinweisZukunftUnbearbeitet, value); }
            }

        public bool IsKeinHinweisMonatUnbearbeitet
            {
            get { return _isKeinHinweisMonatUnbearbeitet; }
            set { SetProperty(ref _isKeinHinweisMonatUnbearbeitet, value); }
            }

        public bool IsKeinHinweisMonatBearbeitetUnbearbeitet
            {
            get { return _isKeinHinweisMonatBearbeitetUnbearbeitet; }
            set { SetProperty(ref _isKeinHinweisMonatBearbeitetUnbearbeitet, value); }
            }

        public bool IsKeinHinweisVormonatUnbearbeitet
            {
            get { return _isKeinHinweisVormonatUnbearbeitet; }
            set { SetProperty(ref _isKeinHinweisVormonatUnbearbeitet, value); }
            }

        public bool IsKeinHinweisVorVormonatUnbearbeitet
            {
            get { return _isKeinHinweisVorVormonatUnbearbeitet; }
            set { SetProperty(ref _isKeinHinweisVorVormonatUnbearbeitet, value); }
            }

        public bool IsKeinHinweisVergangenheitUnbearbeitet
            {
            get { return _isKeinHinweisVergangenheitUnbearbeitet; }
            set { SetProperty(ref _isKeinHinweisVergangenheitUnbearbeitet, value); }
            }

        /// <summary>
        /// The five IsAnzahl flags have no Bearbeitet variant, unlike the IsKeinFehler and
        /// IsKeinHinweis groups for the month.
        /// </summary>
        public bool IsAnzahlZukunftAnzeigen
            {
            get { return _isAnzahlZukunftAnzeigen; }
            set { SetProperty(ref _isAnzahlZukunftAnzeigen, value); }
            }

        public bool IsAnzahlMonatAnzeigen
            {
            get { return _isAnzahlMonatAnzeigen; }
            set { SetProperty(ref _isAnzahlMonatAnzeigen, value); }
            }

        public bool IsAnzahlVormonatAnzeigen
            {
            get { return _isAnzahlVormonatAnzeigen; }
            set { SetProperty(ref _isAnzahlVormonatAnzeigen, value); }
            }

        public bool IsAnzahlVorVormonatAnzeigen
            {
            get { return _isAnzahlVorVormonatAnzeigen; }
            set { SetProperty(ref _isAnzahlVorVormonatAnzeigen, value); }
            }

        public bool IsAnzahlVergangenheitAnzeigen
            {
            get { return _isAnzahlVergangenheitAnzeigen; }
            set { SetProperty(ref _isAnzahlVergangenheitAnzeigen, value); }
            }

        /// <summary>
        /// True only when all seventeen flags are false; the key and the description are not
        /// checked. Example: a rule with Ausfallschluessel set and only IsAnzahlMonatAnzeigen true
        /// gives false, and with that flag cleared it gives true. JsonIgnore keeps this computed
        /// value out of the JSON, so it is never written or read back.
        /// </summary>
        [JsonIgnore]
        public bool IsEmpty => !IsKeinFehlerZukunftUnbearbeitet
            && !IsKeinFehlerMonatUnbearbeitet
            && !IsKeinFehlerMonatBearbeitet
            && !IsKeinFehlerVormonatUnbearbeitet
            && !IsKeinFehlerVorVormonatUnbearbeitet
            && !IsKeinFehlerVergangenheitUnbearbeitet
            && !IsKeinHinweisZukunftUnbearbeitet
            && !IsKeinHinweisMonatUnbearbeitet
            && !IsKeinHinweisMonatBearbeitetUnbearbeitet
            && !IsKeinHinweisVormonatUnbearbeitet
            && !IsKeinHinweisVorVormonatUnbearbeitet
            && !IsKeinHinweisVergangenheitUnbearbeitet
            && !IsAnzahlZukunftAnzeigen
            && !IsAnzahlMonatAnzeigen
            && !IsAnzahlVormonatAnzeigen
            && !IsAnzahlVorVormonatAnzeigen
            && !IsAnzahlVergangenheitAnzeigen;

        #endregion
        }
    }
