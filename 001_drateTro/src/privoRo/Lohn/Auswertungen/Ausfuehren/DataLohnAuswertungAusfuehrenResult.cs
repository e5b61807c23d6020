/*
 * Bundles, on top of the inherited filter settings, template choices, filter flags, ten group
 * labels, two date pairs, an employee-number range, a field list and two Bezeichnung objects. The
 * constructor creates the list and both Bezeichnung objects before calling Clear, because Clear
 * and CopyFrom work on those objects in place rather than replacing them. Clear resets the base
 * first, then its own values. CopyFrom copies the base part first, then its own values, and falls
 * back to Clear on null. The number range and group labels are written to JSON even when they hold
 * their default values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace privoRo.Lohn.Auswertungen.Ausfuehren
{
    public class DataLohnAuswertungAusfuehrenResult : DataLohnAuswertungEinstellungenFilter
    {
        private int _fkBridalorAuswertungenEinstellungenLfdNr = 0;

        private int _fkDatevCacheBuchungsliste1LfdNr = 0;
        private int _fkDatevCacheBuchungsliste2LfdNr = 0;

        /// <summary>
        /// The default range 1 to 99999 appears three times: here, in Clear and in the DefaultValue
        /// attributes on the properties. All three must change together to keep a fresh instance, a
        /// cleared one and the serializer's default in step.
        /// </summary>
        private int _filterMitarbeiternummerVon = 1;
        private int _filterMitarbeiternummerBis = 99999;

        /// <summary>
        /// Start values for the three template enums; Clear restores the same members, Unbekannt
        /// for template and interval and Standard for the sub-template.
        /// </summary>
        private MyGlobalEnums.eAuswertungTemplate _auswertungTemplate = MyGlobalEnums.eAuswertungTemplate.Unbekannt;
        private MyGlobalEnums.eAuswertungSubTemplate _auswertungSubTemplate = MyGlobalEnums.eAuswertungSubTemplate.Standard;
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervallListen = MyGlobalEnums.eAuswertungsintervallListen.Unbekannt;

        /// <summary>
        /// Every flag here starts false, Clear sets each back to false, and CopyFrom copies each
        /// from the source.
        /// </summary>
        private bool _isModify = false;
        private bool _isFilterMitarbeiter = false;
        private bool _isFilterBetriebe = false;
        private bool _isFilterAbteilungen = false;
        private bool _isFilterMitarbeitergruppen = false;
        private bool _isFilterMitarbeiternummern = false;

        private bool _isFilterKostenstellen = false;
        
        private bool _isFilterGruppe1 = false;
        private bool _isFilterGruppe2 = false;
        private bool _isFilterGruppe3 = false;
        private bool _isFilterGruppe4 = false;
        private bool _isFilterGruppe5 = false;
        private bool _isFilterGruppe6 = false;
        private bool _isFilterGruppe7 = false;
        private bool _isFilterGruppe8 = false;
        private bool _isFilterGruppe9 = false;
        private bool _isFilterGruppe10 = false;

        private bool _isFilterGeschlecht = false;
        private bool _isFilterStatusMitarbeiter = false;
        private bool _isFilterFibugruppe = false;
        private bool _isFilterKostentraeger = false;
        private bool _isFilterBeschaeftigungsbetrieb = false;
        private bool _isFilterZeile = false;

        /// <summary>
        /// Has no initializer, so it holds the language default false until Clear, which the
        /// constructor calls, sets it to false explicitly.
        /// </summary>
        private bool _isExcelExport;
        
        /// <summary>
        /// Ten labels numbered in parallel with IsFilterGruppe1 to IsFilterGruppe10; this class
        /// stores them as separate values and does not link a flag to its label. The empty string,
        /// not null, is both the starting value and the cleared value.
        /// </summary>
        private string _bezeichnungGruppe1 = "";
        private string _bezeichnungGruppe2 = "";
        private string _bezeichnungGruppe3 = "";
        private string _bezeichnungGruppe4 = "";
        private string _bezeichnungGruppe5 = "";
        private string _bezeichnungGruppe6 = "";
        private string _bezeichnungGruppe7 = "";
        private string _bezeichnungGruppe8 = "";
        private string _bezeichnungGruppe9 = "";
        private string _bezeichnungGruppe10 = "";

        /// <summary>
        /// Two date pairs, all starting at DateTime.MinValue; the setters accept any date, so a Von
        /// date after its Bis date is stored as given.
        /// </summary>
        private DateTime _datumVon = DateTime.MinValue;
        private DateTime _datumBis = DateTime.MinValue;
        private DateTime _datumWerteVon = DateTime.MinValue;
        private DateTime _datumWerteBis = DateTime.MinValue;



        /// <summary>
        /// The list and both Bezeichnung objects must exist before Clear runs, since Clear calls
        /// AuswertungFelder.Clear and ClearBezeichnung on them; swapping the order would throw a
        /// NullReferenceException during construction.
        /// </summary>
        public DataLohnAuswertungAusfuehrenResult()
        {
            AuswertungFelder = new List<DataLohnAuswertungAusfuehrenFeld>();
            
            Beschreibung = new BindableBaseBezeichnung();
            Bezeichnung = new BindableBaseBezeichnung();

            Clear();
        }



        /// <summary>
        /// Calls base.Clear first so the inherited filter values are reset too. It then restores
        /// every own value to its initializer value, the range 1 to 99999 and IsListeMitZeitraum
        /// included. The list and the two Bezeichnung objects are emptied in place, so other code
        /// holding the same list instance sees it emptied as well.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            FkBridalorAuswertungenEinstellungenLfdNr = 0;

            FkDatevCacheBuchungsliste1LfdNr = 0;
            FkDatevCacheBuchungsliste2LfdNr = 0;

            AuswertungTemplate = MyGlobalEnums.eAuswertungTemplate.Unbekannt;
            AuswertungSubTemplate = MyGlobalEnums.eAuswertungSubTemplate.Standard;
            AuswertungsintervallListen = MyGlobalEnums.eAuswertungsintervallListen.Unbekannt;

            IsModify = false;

            IsFilterMitarbeiter = false;
            IsFilterMitarbeiternummern = false;
            IsFilterBetriebe = false;
            IsFilterAbteilungen = false;
            IsFilterMitarbeitergruppen = false;
            IsFilterKostenstellen = false;
            IsFilterGruppe1 = false;
            IsFilterGruppe2 = false;
            IsFilterGruppe3 = false;
            IsFilterGruppe4 = false;
            IsFilterGruppe5 = false;
            IsFilterGruppe6 = false;
            IsFilterGruppe7 = false;
            IsFilterGruppe8 = false;
            IsFilterGruppe9 = false;
            IsFilterGruppe10 = false;
            IsFilterGeschlecht = false;
            IsFilterStatusMitarbeiter = false;
            IsFilterFibugruppe = false;
            IsFilterKostentraeger = false;
            IsFilterBeschaeftigungsbetrieb = false;
            IsFilterZeile = false;
            IsListeMitZeitraum = false;

            BezeichnungGruppe1 = "";
            BezeichnungGruppe2 = "";
            BezeichnungGruppe3 = "";
            BezeichnungGruppe4 = "";
            BezeichnungGruppe5 = "";
            BezeichnungGruppe6 = "";
            BezeichnungGruppe7 = "";
            BezeichnungGruppe8 = "";
            BezeichnungGruppe9 = "";
            BezeichnungGruppe10 = "";

            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;

            DatumWerteVon = DateTime.MinValue;
            DatumWerteBis = DateTime.MinValue;

            IsExcelExport = false;

            FilterMitarbeiternummerVon = 1;
            FilterMitarbeiternummerBis = 99999;

            AuswertungFelder.Clear();

            Beschreibung.ClearBezeichnung();
            Bezeichnung.ClearBezeichnung();
        }

        /// <summary>
        /// A null source resets via Clear. Otherwise base.CopyFrom copies the inherited filter
        /// part, then each own value is assigned from the source. The flags are set in a different
        /// order than in Clear but cover the same set, IsListeMitZeitraum included.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungAusfuehrenResult source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            this.FkBridalorAuswertungenEinstellungenLfdNr = source.FkBridalorAuswertungenEinstellungenLfdNr;

            this.FkDatevCacheBuchungsliste1LfdNr = source.FkDatevCacheBuchungsliste1LfdNr;
            this.FkDatevCacheBuchungsliste2LfdNr = source.FkDatevCacheBuchungsliste2LfdNr;

            this.AuswertungTemplate = source.AuswertungTemplate;
            this.AuswertungSubTemplate = source.AuswertungSubTemplate;
            this.AuswertungsintervallListen = source.AuswertungsintervallListen;

            this.IsModify = source.IsModify;

            this.IsFilterMitarbeiter = source.IsFilterMitarbeiter;
            this.IsFilterBetriebe = source.IsFilterBetriebe;
            this.IsFilterAbteilungen = source.IsFilterAbteilungen;
            this.IsFilterMitarbeiternummern = source.IsFilterMitarbeiternummern;
            this.IsFilterMitarbeitergruppen = source.IsFilterMitarbeitergruppen;
            this.IsFilterKostenstellen = source.IsFilterKostenstellen;
            this.IsFilterFibugruppe = source.IsFilterFibugruppe;
            this.IsFilterKostentraeger = source.IsFilterKostentraeger;
            this.IsFilterBeschaeftigungsbetrieb = source.IsFilterBeschaeftigungsbetrieb;
            this.IsFilterGruppe1 = source.IsFilterGruppe1;
            this.IsFilterGruppe2 = source.IsFilterGruppe2;
            this.IsFilterGruppe3 = source.IsFilterGruppe3;
            this.IsFilterGruppe4 = source.IsFilterGruppe4;
            this.IsFilterGruppe5 = source.IsFilterGruppe5;
            this.IsFilterGruppe6 = source.IsFilterGruppe6;
            this.IsFilterGruppe7 = source.IsFilterGruppe7;
            this.IsFilterGruppe8 = source.IsFilterGruppe8;
            this.IsFilterGruppe9 = source.IsFilterGruppe9;
            this.IsFilterGruppe10 = source.IsFilterGruppe10;
            this.IsFilterGeschlecht = source.IsFilterGeschlecht;
            this.IsFilterStatusMitarbeiter = source.IsFilterStatusMitarbeiter;
            this.IsFilterZeile = source.IsFilterZeile;
            this.IsListeMitZeitraum = source.IsListeMitZeitraum;

            this.BezeichnungGruppe1 = source.BezeichnungGruppe1;
            this.BezeichnungGruppe2 = source.BezeichnungGruppe2;
            this.BezeichnungGruppe3 = source.BezeichnungGruppe3;
            this.BezeichnungGruppe4 = source.BezeichnungGruppe4;
            this.BezeichnungGruppe5 = source.BezeichnungGruppe5;
            this.BezeichnungGruppe6 = source.BezeichnungGruppe6;
            this.BezeichnungGruppe7 = source.BezeichnungGruppe7;
            this.BezeichnungGruppe8 = source.BezeichnungGruppe8;
            this.BezeichnungGruppe9 = source.BezeichnungGruppe9;
            this.BezeichnungGruppe10 = source.BezeichnungGruppe10;

            this.IsExcelExport = source.IsExcelExport;

            this.DatumVon = source.DatumVon;
            this.DatumBis = source.DatumBis;

            this.DatumWerteVon = source.DatumWerteVon;
            this.DatumWerteBis = source.DatumWerteBis;

            this.FilterMitarbeiternummerVon = source.FilterMitarbeiternummerVon;
            this.FilterMitarbeiternummerBis = source.FilterMitarbeiternummerBis;

            // The list is refilled rather than replaced: after Clear, AddRange adds the source's
            // element references, so the two instances keep separate lists that hold the same
            // field objects. For example, a source with three fields gives this list three entries
            // pointing at those same three objects. source.AuswertungFelder must not be null, as
            // AddRange throws ArgumentNullException on null.
            this.AuswertungFelder.Clear();
            this.AuswertungFelder.AddRange(source.AuswertungFelder);

            // Copies into the existing Beschreibung and Bezeichnung objects instead of taking the
            // source's references, so both must be non-null here; the constructor creates them,
            // and they stay non-null unless a caller assigns null.
            Beschreibung.CopyFrom(source.Beschreibung);
            Bezeichnung.CopyFrom(source.Bezeichnung);
        }

        /// <summary>
        /// Uses only liste[0]; a null or empty list resets via Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungAusfuehrenResult> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        /// <summary>
        /// Like most properties below, the setter passes the backing field by ref to the inherited
        /// SetProperty; only the auto-properties at the end skip it.
        /// </summary>
        public int FkBridalorAuswertungenEinstellungenLfdNr
        {
            get { return _fkBridalorAuswertungenEinstellungenLfdNr; }
            set { SetProperty(ref _fkBridalorAuswertungenEinstellungenLfdNr, value); }
        }

        /// <summary>
        /// Lfd.-Nr. des CacheBuchungslisteLadezeit des 1. selektierten Monatslaufe
        /// </summary>
        public int FkDatevCacheBuchungsliste1LfdNr
        {
            get { return _fkDatevCacheBuchungsliste1LfdNr; }
            set { SetProperty(ref _fkDatevCacheBuchungsliste1LfdNr, value); }
        }

        /// <summary>
        /// Lfd.-Nr. des CacheBuchungslisteLadezeit des 2. selektierten Monatslaufe
        /// </summary>
        public int FkDatevCacheBuchungsliste2LfdNr
        {
            get { return _fkDatevCacheBuchungsliste2LfdNr; }
            set { SetProperty(ref _fkDatevCacheBuchungsliste2LfdNr, value); }
        }

        /// <summary>
        /// Template, sub-template and interval are independent enum values; no setter checks how
        /// they combine.
        /// </summary>
        public MyGlobalEnums.eAuswertungTemplate AuswertungTemplate
        {
            get { return _auswertungTemplate; }
            set { SetProperty(ref _auswertungTemplate, value); }
        }

        public MyGlobalEnums.eAuswertungSubTemplate AuswertungSubTemplate
        {
            get { return _auswertungSubTemplate; }
            set{ SetProperty(ref _auswertungSubTemplate, value); }
        }

        public MyGlobalEnums.eAuswertungsintervallListen AuswertungsintervallListen
        {
            get { return _auswertungsintervallListen; }
            set { SetProperty(ref _auswertungsintervallListen, value); }
        }

        /// <summary>
        /// Within this class IsModify is assigned only by Clear and CopyFrom, so a copy reports the
        /// same IsModify as its source.
        /// </summary>
        public bool IsModify
        {
            get { return _isModify; }
            set { SetProperty(ref _isModify, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this number even when it equals
        /// the DefaultValue of 1, overriding serializer settings that would skip default values.
        /// The DefaultValue matches the field initializer and Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(1)]
        public int FilterMitarbeiternummerVon
        {
            get { return _filterMitarbeiternummerVon; }
            set { SetProperty(ref _filterMitarbeiternummerVon, value); }
        }

        /// <summary>
        /// Upper end of the employee-number range, written to JSON the same way even at its default
        /// of 99999. No setter checks that Von stays at or below Bis, so Von 500 with Bis 100, for
        /// example, is stored as given.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(99999)]
        public int FilterMitarbeiternummerBis
        {
            get { return _filterMitarbeiternummerBis; }
            set { SetProperty(ref _filterMitarbeiternummerBis, value); }
        }

        /// <summary>
        /// Each IsFilter flag below is an independent bool starting false; setting one changes no
        /// other flag and no range value.
        /// </summary>
        public bool IsFilterMitarbeiter
        {
            get { return _isFilterMitarbeiter; }
            set { SetProperty(ref _isFilterMitarbeiter, value); }
        }

        public bool IsFilterBetriebe
        {
            get { return _isFilterBetriebe; }
            set { SetProperty(ref _isFilterBetriebe, value); }
        }

        public bool IsFilterAbteilungen
        {
            get { return _isFilterAbteilungen; }
            set { SetProperty(ref _isFilterAbteilungen, value); }
        }

        public bool IsFilterMitarbeitergruppen
        {
            get { return _isFilterMitarbeitergruppen; }
            set { SetProperty(ref _isFilterMitarbeitergruppen, value); }
        }
        
        public bool IsFilterMitarbeiternummern
        {
            get { return _isFilterMitarbeiternummern; }
            set { SetProperty(ref _isFilterMitarbeiternummern, value); }
        }

        public bool IsFilterKostenstellen
        {
            get { return _isFilterKostenstellen; } 
            set { SetProperty(ref _isFilterKostenstellen, value); }
        }

        public bool IsFilterStatusMitarbeiter
        {
            get { return _isFilterStatusMitarbeiter; }
            set { SetProperty(ref _isFilterStatusMitarbeiter, value); }
        }

        public bool IsFilterFibugruppe
        {
            get { return _isFilterFibugruppe; }
            set { SetProperty(ref _isFilterFibugruppe, value); }
        }

        public bool IsFilterKostentraeger
        {
            get { return _isFilterKostentraeger; }
            set { SetProperty(ref _isFilterKostentraeger, value); }
        }

        public bool IsFilterBeschaeftigungsbetrieb
        {
            get { return _isFilterBeschaeftigungsbetrieb; }
            set { SetProperty(ref _isFilterBeschaeftigungsbetrieb, value); }
        }

        /// <summary>
        /// IsFilterGruppe1 to IsFilterGruppe10 are numbered in parallel with BezeichnungGruppe1 to
        /// BezeichnungGruppe10 further down, but each flag is stored, cleared and copied separately
        /// from its label.
        /// </summary>
        public bool IsFilterGruppe1
        {
            get { return _isFilterGruppe1; }
            set { SetProperty(ref _isFilterGruppe1, value); }
        }

        public bool IsFilterGruppe2
        {
            get { return _isFilterGruppe2; }
            set { SetProperty(ref _isFilterGruppe2, value); }
        }

        public bool IsFilterGruppe3
        {
            get { return _isFilterGruppe3; }
            set { SetProperty(ref _isFilterGruppe3, value); }
        }

        public bool IsFilterGruppe4
        {
            get { return _isFilterGruppe4; }
            set { SetProperty(ref _isFilterGruppe4, value); }
        }

        public bool IsFilterGruppe5
        {
            get { return _isFilterGruppe5; }
            set { SetProperty(ref _isFilterGruppe5, value); }
        }

        public bool IsFilterGruppe6
        {
            get { return _isFilterGruppe6; }
            set { SetProperty(ref _isFilterGruppe6, value); }
        }

        public bool IsFilterGruppe7
        {
            get { return _isFilterGruppe7; }
            set { SetProperty(ref _isFilterGruppe7, value); }
        }

        public bool IsFilterGruppe8
        {
            get { return _isFilterGruppe8; }
            set { SetProperty(ref _isFilterGruppe8, value); }
        }

        public bool IsFilterGruppe9
        {
            get { return _isFilterGruppe9; }
            set { SetProperty(ref _isFilterGruppe9, value); }
        }

        public bool IsFilterGruppe10
        {
            get { return _isFilterGruppe10; }
            set { SetProperty(ref _isFilterGruppe10, value); }
        }

        public bool IsFilterGeschlecht
        {
            get { return _isFilterGeschlecht; }
            set { SetProperty(ref _isFilterGeschlecht, value); }
        }

        public bool IsFilterZeile
        {
            get { return _isFilterZeile; }
            set { SetProperty(ref _isFilterZeile, value); }
        }

        /// <summary>
        /// Written to JSON even as an empty string because of DefaultValueHandling.Include; the
        /// DefaultValue of "" matches the initializer and Clear, and the same holds for all ten
        /// labels.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe1
        {
            get { return _bezeichnungGruppe1; }
            set { SetProperty(ref _bezeichnungGruppe1, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe2
        {
            get { return _bezeichnungGruppe2; }
            set { SetProperty(ref _bezeichnungGruppe2, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe3
        {
            get { return _bezeichnungGruppe3; }
            set { SetProperty(ref _bezeichnungGruppe3, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe4
        {
            get { return _bezeichnungGruppe4; }
            set { SetProperty(ref _bezeichnungGruppe4, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe5
        {
            get { return _bezeichnungGruppe5; }
            set { SetProperty(ref _bezeichnungGruppe5, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe6
        {
            get { return _bezeichnungGruppe6; }
            set { SetProperty(ref _bezeichnungGruppe6, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe7
        {
            get { return _bezeichnungGruppe7; }
            set { SetProperty(ref _bezeichnungGruppe7, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe8
        {
            get { return _bezeichnungGruppe8; }
            set { SetProperty(ref _bezeichnungGruppe8, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe9
        {
            get { return _bezeichnungGruppe9; }
            set { SetProperty(ref _bezeichnungGruppe9, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungGruppe10
        {
            get { return _bezeichnungGruppe10; }
            set { SetProperty(ref _bezeichnungGruppe10, value); }
        }

        public bool IsExcelExport
        {
            get { return _isExcelExport; }
            set{ SetProperty(ref _isExcelExport, value); }
        }

        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }

        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }

        /// <summary>
        /// A second date pair, handled separately from DatumVon and DatumBis; each of the four
        /// dates is copied and cleared on its own.
        /// </summary>
        public DateTime DatumWerteVon
        {
            get { return _datumWerteVon; }
            set { SetProperty(ref _datumWerteVon, value); }
        }

        public DateTime DatumWerteBis
        {
            get { return _datumWerteBis; }
            set { SetProperty(ref _datumWerteBis, value); }
        }

        

        /// <summary>
        /// Auto-properties with public setters. Clear and CopyFrom dereference both, so assigning
        /// null to either makes those calls throw NullReferenceException.
        /// </summary>
        public BindableBaseBezeichnung Beschreibung { get; set; }
        public BindableBaseBezeichnung Bezeichnung { get; set; }

        /// <summary>
        /// Also an auto-property: assigning another list replaces the instance that Clear and
        /// CopyFrom then empty and refill, and assigning null makes both calls throw.
        /// </summary>
        public List<DataLohnAuswertungAusfuehrenFeld> AuswertungFelder { get; set; }

        /// <summary>
        /// Unlike the other flags it has no backing field and no SetProperty call, so assignments
        /// skip whatever SetProperty adds; Clear still resets it to false and CopyFrom copies it.
        /// </summary>
        public bool IsListeMitZeitraum { get; set; }
    }
}
