/*
 * Holds one master record as bindable properties: the key text Ausfallschluessel, two category
 * enums, foreign key numbers, colour strings, 21 yes/no flags and six short names, five of them
 * per language. Clear and CopyFrom hide the base class's versions. Each first handles the
 * inherited part and then every field declared here, so both lists must grow together when a
 * property is added. KurznameGlobal picks one language short name according to MyGlobal.Sprache,
 * and the language setters pass its name to SetPropertyEx. Two static tables pair each enum value
 * with a text key for selection lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public partial class DataFehlzeitenStammFehlzeitenart : BindableBaseBezeichnung
    {
        #region #### METHODS ####
        public DataFehlzeitenStammFehlzeitenart()
        {
            // Running Clear here sets Faktor to 1 and both enums to Unbekannt, the starting state
            // the rest of the class assumes.
            Clear();
        }

        /// <summary>
        /// Declared new, not override. Code that holds this object as BindableBaseBezeichnung calls
        /// the base Clear, and the fields below are then left untouched. ClearBezeichnung resets
        /// the inherited part first.
        /// </summary>
        public new void Clear()
        {
            ClearBezeichnung();
            FehlzeitenStammFehlzeitenartLfdNr = 0;
            FkFehlzeitenStammFehlzeitenhierachieLfdNr = 0;
            Ausfallschluessel = "";
            Fehlzeitengruppe = eFehlzeitengruppe.Unbekannt;
            WorkflowArt = eWorkflowArt.Unbekannt;
            FkBridalorFarbePaletteLfdNr = 0;
            FkMandantLfdNr = 0;
            // Faktor is the only value here that resets to 1 instead of 0 or empty.
            Faktor = 1m;
            // Every one of the 21 flags from here to the end of the block is reset to false. A new
            // flag must be added both here and in CopyFrom, or a reset or copy leaves it
            // unchanged.
            IsArbeitsunfaehigkeitsbescheinigungErforderlich = false;
            IsAusfallschluesselBildungsurlaub = false;
            IsAusfallschluesselKindKrank = false;
            IsAusfallschluesselKrankheitsverwaltung = false;
            IsAusfallschluesselKurzarbeit = false;
            IsAusfallschluesselUrlaubsverwaltung = false;
			IsAusfallschluesselLayerArbeitsunfaehig = false;
			IsKeineSynchronisierungDatev = false;
            IsKeineLohnartBeiGehaltsempfaengern = false;
            IsMindertUrlaubsanspruch = false;
            IsAusfallschluesselHomeoffice = false;
			IsAusfallschluesselUnfall = false;
            IsAusfallschluesselUnterbrechungOhneLohnzahlung = false;
			IsAusfallschluesselLangzeiterkrankung = false;
			IsIgnoriertUrlaubssperren = false;
			IsKalendereintragBeiDatevHatVorrang = false;
			IsTeilausfallMoeglich = false;
			IsAusfallschluesselBeschaeftigungsverbot = false;
			IsAusfallschluesselKuerzungSvTage = false;
			IsAusfallschluesselImmerAnlegen = false;
			IsAusfallschluesselOhneFehlzeitenrichtlinie = false;
			// Clearing the five language short names goes through their SetPropertyEx setters,
			// which also name KurznameGlobal. KurznameZeiterfassung uses the plain setter.
			KurznameDeutsch = "";
			KurznameEnglisch = "";
			KurznameFranzoesisch = "";
			KurznameItalienisch = "";
			KurznameNiederlaendisch = "";
			KurznameZeiterfassung = "";
            Farbe = "";
            FarbeDark = "";
            FarbeBuchstabe = "";
        }
        
        /// <summary>
        /// Also declared new, so it runs only when called through this type. A null source resets
        /// the whole record through this class's Clear, including the inherited part.
        /// </summary>
        public new void CopyFrom(DataFehlzeitenStammFehlzeitenart source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base CopyFrom receives the same source first, so the inherited part is copied
            // before the fields declared here.
            base.CopyFrom(source);
            FehlzeitenStammFehlzeitenartLfdNr = source.FehlzeitenStammFehlzeitenartLfdNr;
            FkFehlzeitenStammFehlzeitenhierachieLfdNr = source.FkFehlzeitenStammFehlzeitenhierachieLfdNr;
            Ausfallschluessel = source.Ausfallschluessel;
            // The colour strings are copied in a different place than in Clear. Each setter is
            // independent, so the order of these assignments does not change the result.
            Farbe = source.Farbe;
            FarbeDark = source.FarbeDark;
            FarbeBuchstabe = source.FarbeBuchstabe;
            Fehlzeitengruppe = source.Fehlzeitengruppe;
            WorkflowArt = source.WorkflowArt;
            FkBridalorFarbePaletteLfdNr = source.FkBridalorFarbePaletteLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Faktor = source.Faktor;
            // All 21 flags are copied one by one. The order differs from Clear, so compare both
            // lists by name, not by position, when checking that every flag is handled.
            IsArbeitsunfaehigkeitsbescheinigungErforderlich = source.IsArbeitsunfaehigkeitsbescheinigungErforderlich;
            IsAusfallschluesselBildungsurlaub = source.IsAusfallschluesselBildungsurlaub;
            IsAusfallschluesselKindKrank = source.IsAusfallschluesselKindKrank;
            IsAusfallschluesselKrankheitsverwaltung = source.IsAusfallschluesselKrankheitsverwaltung;
            IsAusfallschluesselKurzarbeit = source.IsAusfallschluesselKurzarbeit;
            IsAusfallschluesselUrlaubsverwaltung = source.IsAusfallschluesselUrlaubsverwaltung;
			IsAusfallschluesselLayerArbeitsunfaehig = source.IsAusfallschluesselLayerArbeitsunfaehig;
			IsKeineSynchronisierungDatev = source.IsKeineSynchronisierungDatev;
			IsKeineLohnartBeiGehaltsempfaengern = source.IsKeineLohnartBeiGehaltsempfaengern;
            IsMindertUrlaubsanspruch = source.IsMindertUrlaubsanspruch;
            IsAusfallschluesselHomeoffice = source.IsAusfallschluesselHomeoffice;
            IsAusfallschluesselUnfall = source.IsAusfallschluesselUnfall;
			IsIgnoriertUrlaubssperren = source.IsIgnoriertUrlaubssperren;
			IsKalendereintragBeiDatevHatVorrang = source.IsKalendereintragBeiDatevHatVorrang;
			IsAusfallschluesselUnterbrechungOhneLohnzahlung = source.IsAusfallschluesselUnterbrechungOhneLohnzahlung;
			IsAusfallschluesselLangzeiterkrankung = source.IsAusfallschluesselLangzeiterkrankung;
			IsTeilausfallMoeglich = source.IsTeilausfallMoeglich;
			IsAusfallschluesselBeschaeftigungsverbot = source.IsAusfallschluesselBeschaeftigungsverbot;
			IsAusfallschluesselKuerzungSvTage = source.IsAusfallschluesselKuerzungSvTage;
			IsAusfallschluesselImmerAnlegen = source.IsAusfallschluesselImmerAnlegen;
			IsAusfallschluesselOhneFehlzeitenrichtlinie = source.IsAusfallschluesselOhneFehlzeitenrichtlinie;
			// Each language short name passes through SetPropertyEx, so during one copy the name
			// KurznameGlobal is handed over once for each of the five language setters.
			KurznameDeutsch = source.KurznameDeutsch;
			KurznameEnglisch = source.KurznameEnglisch;
			KurznameFranzoesisch = source.KurznameFranzoesisch;
			KurznameItalienisch = source.KurznameItalienisch;
			KurznameNiederlaendisch = source.KurznameNiederlaendisch;
			KurznameZeiterfassung = source.KurznameZeiterfassung;
		}
        #endregion
        #region #### PROPERTIES ####
        private int _fehlzeitenStammFehlzeitenartLfdNr = 0;
        public int FehlzeitenStammFehlzeitenartLfdNr
        {
            get => _fehlzeitenStammFehlzeitenartLfdNr;
            set => SetProperty(ref _fehlzeitenStammFehlzeitenartLfdNr, value);
        }

        private int _fkBridalorFarbePaletteLfdNr = 0;
        public int FkBridalorFarbePaletteLfdNr
        {
            get => _fkBridalorFarbePaletteLfdNr;
            set => SetProperty(ref _fkBridalorFarbePaletteLfdNr, value);
        }

        /// <summary>
        /// Starts at Unbekannt (0), the same value Clear assigns.
        /// </summary>
        private eFehlzeitengruppe _fehlzeitengruppe = eFehlzeitengruppe.Unbekannt;
        public eFehlzeitengruppe Fehlzeitengruppe
        {
            get => _fehlzeitengruppe;
            set => SetProperty(ref _fehlzeitengruppe, value);
        }

        private string _ausfallschluessel = "";
        public string Ausfallschluessel
        {
            get => _ausfallschluessel;
            set => SetProperty(ref _ausfallschluessel, value);
        }

        /// <summary>
        /// Unlike the five language names, this setter does not name KurznameGlobal, and
        /// GetKurznameGlobal never reads this value.
        /// </summary>
        private string _kurznameZeiterfassung = "";
        public string KurznameZeiterfassung
        {
            get => _kurznameZeiterfassung;
            set => SetProperty(ref _kurznameZeiterfassung, value);
        }

        private string _kurznameDeutsch = "";
        public string KurznameDeutsch
        {
            get => _kurznameDeutsch;
            // SetPropertyEx also receives the name KurznameGlobal, the derived property whose
            // getter can return this value. The four other language setters do the same.
            set => SetPropertyEx(ref _kurznameDeutsch, value, nameof(KurznameGlobal));
        }

        private string _kurznameEnglisch = "";
        public string KurznameEnglisch
        {
            get => _kurznameEnglisch;
            set => SetPropertyEx(ref _kurznameEnglisch, value, nameof(KurznameGlobal));
        }

        private string _kurznameNiederlaendisch = "";
        public string KurznameNiederlaendisch
        {
            get => _kurznameNiederlaendisch;
            set => SetPropertyEx(ref _kurznameNiederlaendisch, value, nameof(KurznameGlobal));
        }

        private string _kurznameFranzoesisch = "";
        public string KurznameFranzoesisch
        {
            get => _kurznameFranzoesisch;
            set => SetPropertyEx(ref _kurznameFranzoesisch, value, nameof(KurznameGlobal));
        }

        private string _kurznameItalienisch = "";
        public string KurznameItalienisch
        {
            get => _kurznameItalienisch;
            set => SetPropertyEx(ref _kurznameItalienisch, value, nameof(KurznameGlobal));
        }

        /// <summary>
        /// Starts at Unbekannt (0), the same value Clear assigns. This is a separate value from
        /// KeinWorkflow.
        /// </summary>
        private eWorkflowArt _workflowArt = eWorkflowArt.Unbekannt;
        public eWorkflowArt WorkflowArt
        {
            get => _workflowArt;
            set => SetProperty(ref _workflowArt, value);
        }

        /// <summary>
        /// The colour strings start empty and are plain text here. No format is checked in this
        /// class.
        /// </summary>
        private string _farbe = "";
        public string Farbe
        {
            get => _farbe;
            set => SetProperty(ref _farbe, value);
        }

        private string _farbeDark = "";
        public string FarbeDark
        {
            get => _farbeDark;
            set => SetProperty(ref _farbeDark, value);
        }

        private string _farbeBuchstabe = "";
        public string FarbeBuchstabe
        {
            get => _farbeBuchstabe;
            set => SetProperty(ref _farbeBuchstabe, value);
        }

        private bool _isArbeitsunfaehigkeitsbescheinigungErforderlich = false;
        public bool IsArbeitsunfaehigkeitsbescheinigungErforderlich
        {
            get => _isArbeitsunfaehigkeitsbescheinigungErforderlich;
            set => SetProperty(ref _isArbeitsunfaehigkeitsbescheinigungErforderlich, value);
        }

        private bool _isAusfallschluesselBildungsurlaub = false;
        public bool IsAusfallschluesselBildungsurlaub
        {
            get => _isAusfallschluesselBildungsurlaub;
            set => SetProperty(ref _isAusfallschluesselBildungsurlaub, value);
        }

        private bool _isAusfallschluesselKindKrank = false;
        public bool IsAusfallschluesselKindKrank
        {
            get => _isAusfallschluesselKindKrank;
            set => SetProperty(ref _isAusfallschluesselKindKrank, value);
        }

        private bool _isAusfallschluesselKrankheitsverwaltung = false;
        public bool IsAusfallschluesselKrankheitsverwaltung
        {
            get => _isAusfallschluesselKrankheitsverwaltung;
            set => SetProperty(ref _isAusfallschluesselKrankheitsverwaltung, value);
        }

        private bool _isAusfallschluesselKurzarbeit = false;
        public bool IsAusfallschluesselKurzarbeit
        {
            get => _isAusfallschluesselKurzarbeit;
            set => SetProperty(ref _isAusfallschluesselKurzarbeit, value);
        }

        private bool _isAusfallschluesselUrlaubsverwaltung = false;
        public bool IsAusfallschluesselUrlaubsverwaltung
        {
            get => _isAusfallschluesselUrlaubsverwaltung;
            set => SetProperty(ref _isAusfallschluesselUrlaubsverwaltung, value);
        }

        private bool _isKeineSynchronisierungDatev = false;
        public bool IsKeineSynchronisierungDatev
        {
            get => _isKeineSynchronisierungDatev;
            set => SetProperty(ref _isKeineSynchronisierungDatev, value);
        }

        /// <summary>
        /// Without an initializer this field starts false by language default, the same as the
        /// fields written with an explicit false.
        /// </summary>
        private bool _isAusfallschluesselLangzeiterkrankung;
        public bool IsAusfallschluesselLangzeiterkrankung
        {
            get => _isAusfallschluesselLangzeiterkrankung;
            set => SetProperty(ref _isAusfallschluesselLangzeiterkrankung, value);
        }
        private bool _isKeineLohnartBeiGehaltsempfaengern = false;
        public bool IsKeineLohnartBeiGehaltsempfaengern
        {
            get => _isKeineLohnartBeiGehaltsempfaengern;
            set => SetProperty(ref _isKeineLohnartBeiGehaltsempfaengern, value);
        }

        private bool _isMindertUrlaubsanspruch = false;
        public bool IsMindertUrlaubsanspruch
        {
            get => _isMindertUrlaubsanspruch;
            set => SetProperty(ref _isMindertUrlaubsanspruch, value);
        }

        private bool _isAusfallschluesselLayerArbeitsunfaehig = false;
        public bool IsAusfallschluesselLayerArbeitsunfaehig
        {
            get => _isAusfallschluesselLayerArbeitsunfaehig;
            set => SetProperty(ref _isAusfallschluesselLayerArbeitsunfaehig, value);
        }

        private bool _isAusfallschluesselHomeoffice = false;
        public bool IsAusfallschluesselHomeoffice
        {
            get => _isAusfallschluesselHomeoffice;
            set => SetProperty(ref _isAusfallschluesselHomeoffice, value);
        }

        private bool _isIgnoriertUrlaubssperren = false;
        public bool IsIgnoriertUrlaubssperren
        {
            get => _isIgnoriertUrlaubssperren;
            set => SetProperty(ref _isIgnoriertUrlaubssperren, value);
        }

        private bool _isAusfallschluesselUnfall = false;
        public bool IsAusfallschluesselUnfall
        {
            get => _isAusfallschluesselUnfall;
            set => SetProperty(ref _isAusfallschluesselUnfall, value);
        }

        private bool _isKalendereintragBeiDatevHatVorrang = false;
        public bool IsKalendereintragBeiDatevHatVorrang
        {
            get => _isKalendereintragBeiDatevHatVorrang;
            set => SetProperty(ref _isKalendereintragBeiDatevHatVorrang, value);
        }

        /// <summary>
        /// Like the other fields without an initializer, this starts false by language default.
        /// Clear and CopyFrom both handle it.
        /// </summary>
        private bool _isAusfallschluesselUnterbrechungOhneLohnzahlung;
        public bool IsAusfallschluesselUnterbrechungOhneLohnzahlung
        {
            get => _isAusfallschluesselUnterbrechungOhneLohnzahlung;
            set => SetProperty(ref _isAusfallschluesselUnterbrechungOhneLohnzahlung, value);
        }

        private bool _isTeilausfallMoeglich;
        public bool IsTeilausfallMoeglich
        {
            get => _isTeilausfallMoeglich;
            set => SetProperty(ref _isTeilausfallMoeglich, value);
        }

        private bool _isAusfallschluesselBeschaeftigungsverbot = false;
        public bool IsAusfallschluesselBeschaeftigungsverbot
        {
            get => _isAusfallschluesselBeschaeftigungsverbot;
            set => SetProperty(ref _isAusfallschluesselBeschaeftigungsverbot, value);
        }

        private bool _isAusfallschluesselKuerzungSvTage = false;
        public bool IsAusfallschluesselKuerzungSvTage
        {
            get => _isAusfallschluesselKuerzungSvTage;
            set => SetProperty(ref _isAusfallschluesselKuerzungSvTage, value);
        }

        private bool _isAusfallschluesselImmerAnlegen = false;
        public bool IsAusfallschluesselImmerAnlegen
        {
            get => _isAusfallschluesselImmerAnlegen;
            set => SetProperty(ref _isAusfallschluesselImmerAnlegen, value);
        }

        private bool _isAusfallschluesselOhneFehlzeitenrichtlinie = false;
        public bool IsAusfallschluesselOhneFehlzeitenrichtlinie
        {
            get => _isAusfallschluesselOhneFehlzeitenrichtlinie;
            set => SetProperty(ref _isAusfallschluesselOhneFehlzeitenrichtlinie, value);
        }

        /// <summary>
        /// Starts at 0 by language default, like the other key numbers. Clear resets it and
        /// CopyFrom copies it.
        /// </summary>
        private int _fkFehlzeitenStammFehlzeitenhierachieLfdNr;
        public int FkFehlzeitenStammFehlzeitenhierachieLfdNr
        {
            get => _fkFehlzeitenStammFehlzeitenhierachieLfdNr;
            set => SetProperty(ref _fkFehlzeitenStammFehlzeitenhierachieLfdNr, value);
        }
        #endregion
        #region #### EXTENDPROPERTIES ####
        /// <summary>
        /// Excluded from JSON because its value is derived from the language fields and the current
        /// MyGlobal.Sprache. Only the five language properties carry the data.
        /// </summary>
        [JsonIgnore]
        public string KurznameGlobal
        {
            // Reading it evaluates GetKurznameGlobal each time, so a change of MyGlobal.Sprache
            // shows up on the next read without any setter being called.
            get => GetKurznameGlobal(MyGlobal.Sprache);
            // The setter accepts and discards any value, so assigning KurznameGlobal changes
            // nothing. Set the language-specific property instead.
            set { }
        }

        public string GetKurznameGlobal(MyGlobal.eSprache sprache)
        {
            // englisch and englischUS share KurznameEnglisch. Any value not listed, and the case
            // of a missing match, falls through to the German name below.
            switch (sprache)
            {
                case MyGlobal.eSprache.deutsch: return KurznameDeutsch;
                case MyGlobal.eSprache.englisch: return KurznameEnglisch;
                case MyGlobal.eSprache.englischUS: return KurznameEnglisch;
                case MyGlobal.eSprache.franzoesisch: return KurznameFranzoesisch;
                case MyGlobal.eSprache.italienisch: return KurznameItalienisch;
                case MyGlobal.eSprache.niederlaendisch: return KurznameNiederlaendisch;
            }
            // There is no fallback for empty text. For italienisch with KurznameItalienisch empty,
            // the result is an empty string, not the German name.
            return KurznameDeutsch;
        }

        #endregion
        #region #### ENUMS ####
        /// <summary>
        /// Every member has an explicit number, so inserting a new member does not shift existing
        /// values. Unbekannt = 0 is the value the field initializer and Clear use.
        /// </summary>
        public enum eFehlzeitengruppe
        {
            Unbekannt = 0,
            Urlaub = 1,
            Sonderurlaub = 2,
            Krank = 3,
            Sonstiges = 4,
            UrlaubUnbezahlt = 5,
            KrankUnbezahlt = 6,
            SonstigesUnbezahlt = 7,
            Mutterschutz = 8,
            GeburtKind = 9
        };

        /// <summary>
        /// Same pattern: explicit numbers, with Unbekannt = 0 as the reset value. KeinWorkflow (1)
        /// is a separate member from it.
        /// </summary>
        public enum eWorkflowArt
        {
            Unbekannt = 0,
            KeinWorkflow = 1,
            Krankheit = 2,
            Urlaub = 3,
            Sonderurlaub = 4,
            Homeoffice = 5,
            Bildungsurlaub = 6,
            Fortbildung = 7,
            Freizeitausgleich = 8
        };
        #endregion
        #region #### Tables ####
        /// <summary>
        /// The expression body builds a new list on every read, so callers may change the returned
        /// list without affecting later reads. It holds all ten group values in a fixed display
        /// order, not numeric order, with Unbekannt last.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFehlzeitengruppe>> TableFehlzeitengruppe => new() {
            new() {
                // Each entry pairs an enum value with a text key. The keys follow the pattern
                // Combobox- plus the member name, so a new enum member needs a new entry and key
                // here.
                Wert = eFehlzeitengruppe.Krank,
                BezeichnungKey = "Combobox-Krank"
            },
            new() {
                Wert = eFehlzeitengruppe.KrankUnbezahlt,
                BezeichnungKey = "Combobox-KrankUnbezahlt"
            },
            new() {
                Wert = eFehlzeitengruppe.Sonderurlaub,
                BezeichnungKey = "Combobox-Sonderurlaub"
            },
            new() {
                Wert = eFehlzeitengruppe.Sonstiges,
                BezeichnungKey = "Combobox-Sonstiges"
            },
            new() {
                Wert = eFehlzeitengruppe.SonstigesUnbezahlt,
                BezeichnungKey = "Combobox-SonstigesUnbezahlt"
            },
            new() {
                Wert = eFehlzeitengruppe.Urlaub,
                BezeichnungKey = "Combobox-Urlaub"
            },
            new() {
                Wert = eFehlzeitengruppe.UrlaubUnbezahlt,
                BezeichnungKey = "Combobox-UrlaubUnbezahlt"
            },
            new() {
                Wert = eFehlzeitengruppe.Mutterschutz,
                BezeichnungKey = "Combobox-Mutterschutz"
            },
            new() {
                Wert = eFehlzeitengruppe.GeburtKind,
                BezeichnungKey = "Combobox-GeburtKind"
            },
            new() {
                Wert = eFehlzeitengruppe.Unbekannt,
                BezeichnungKey = "Combobox-Unbekannt"
            }
        };

        /// <summary>
        /// Also rebuilt on each read. It holds all nine workflow values, with KeinWorkflow first
        /// and Unbekannt second.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eWorkflowArt>> TableWorkflowArt => new() {
            new() {
                // Sonderurlaub and Urlaub use keys ending in Workflow, so their keys differ from
                // the same-named entries in TableFehlzeitengruppe. Other keys follow the Combobox-
                // plus member-name pattern.
                Wert = eWorkflowArt.KeinWorkflow,
                BezeichnungKey = "Combobox-KeinWorkflow"
            },
            new() {
                Wert = eWorkflowArt.Unbekannt,
                BezeichnungKey = "Combobox-Unbekannt"
            },
            new() {
                Wert = eWorkflowArt.Bildungsurlaub,
                BezeichnungKey = "Combobox-Bildungsurlaub"
            },
            new() {
                Wert = eWorkflowArt.Freizeitausgleich,
                BezeichnungKey = "Combobox-Freizeitausgleich"
            },
            new() {
                Wert = eWorkflowArt.Fortbildung,
                BezeichnungKey = "Combobox-Fortbildung"
            },
            new() {
                Wert = eWorkflowArt.Homeoffice,
                BezeichnungKey = "Combobox-Homeoffice"
            },
            new() {
                Wert = eWorkflowArt.Krankheit,
                BezeichnungKey = "Combobox-Krankheit"
            },
            new() {
                Wert = eWorkflowArt.Sonderurlaub,
                BezeichnungKey = "Combobox-SonderurlaubWorkflow"
            },
            new() {
                Wert = eWorkflowArt.Urlaub,
                BezeichnungKey = "Combobox-UrlaubWorkflow"
            }
        };
        #endregion
    }
}
