/*
 * Holds one employee's payroll master data as a change-notifying object, together with the dated
 * histories behind several of its current values. Several Add methods append a dated entry to a
 * history list and, when that entry is the first one or strictly later than every stored one, also
 * copy its value into a matching flat property such as Sozialversicherungsnummer or Steuerklasse.
 * Three further Add methods keep only a single value plus a private valid-from date, and the
 * methods for activity keys, absences and employment periods only append. DateTime.MinValue and
 * empty strings are the unset markers set by the constructor, and many Add methods refuse a
 * MinValue date. Derived display strings are rebuilt on every read and marked JsonIgnore, while
 * CopyFrom overwrites this instance from another one and GetMitarbeiterMonat lazily creates
 * per-month entries.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    public partial class DataLohnLuGMitarbeiter : BindableBase, ITableLohnGruppierung
    {
        #region variablen

        /// <summary>
        /// Backing fields for the bindable properties below. Each one is assigned through its
        /// property, so SetProperty handles the change notification. After construction, date
        /// fields use DateTime.MinValue and text fields an empty string as their unset value.
        /// </summary>
        private int _mitarbeiternummer;
        private string _familienname;
        private string _vorname;
        private string _geburtsname;
        private string _geburtsort;
        private string _strassePostfach;
        private string _hausnummer;
        private string _postleitzahl;
        private string _ort;
        private int _geburtslandLfdNr;
        private int _staatsangehoerigkeitLfdNr;
        private string _betrieblichePersonalnummer;
        private int _vorsatzwortLfdNr;
        private string _akademischerGrad;
        private string _identifikationsnummer;
        /// <summary>
        /// Current insurance number. AddVersicherungsnummer keeps it equal to the history entry
        /// with the latest GueltigAb, and on equal dates the entry added first stays current.
        /// </summary>
        private string _sozialversicherungsnummer;
        /// <summary>
        /// Current tax class as a plain number. SteuerklasseKinder maps 1 to 6 to Roman numerals,
        /// so any other value, including the constructor's 0, shows only the child allowance there.
        /// </summary>
        private int _steuerklasse;
        private decimal _kinderfreibetrag;
        private DateTime _geburtsdatum;
        /// <summary>
        /// Current religion number of the employee. AddKonfessionMitarbeiter updates only this
        /// number, so the matching Bezeichnung field keeps whatever was assigned to it separately.
        /// </summary>
        private int _konfessionNummerMitarbeiter;
        private int _personengruppenschluessel;
        private int _betriebsstaettennummer;
        private string _konfessionBezeichnungMitarbeiter;
        /// <summary>
        /// Spouse counterpart of the two religion fields above, fed by AddKonfessionEhegatte in the
        /// same way.
        /// </summary>
        private int _konfessionNummerEhegatte;
        private string _konfessionBezeichnungEhegatte;
        /// <summary>
        /// Current flag taken from the latest DataIsZusatzbeitrag entry. AddZusatzbeitragManuell
        /// reads the letter J, in either case and with surrounding spaces ignored, as true.
        /// </summary>
        private bool _isZusatzbeitragManuell;
        /// <summary>
        /// Current contribution group key as text. AddBeitragsgruppenschluessel fills it from
        /// DataBeitragsgruppenschluessel.Beitragsgruppenschluessel, which is the four insurance
        /// parts run together.
        /// </summary>
        private string _beitragsgruppenschluessel;
        /// <summary>
        /// Only the Betriebsnummer of the latest DataKrankenkasse entry is mirrored here. The
        /// Geschaeftsstellennummer stays in the Krankenkassen history, and AddKrankenkasse leaves
        /// KrankenkasseBezeichnung untouched.
        /// </summary>
        private int _krankenkasseBetriebsnummer;
        private string _krankenkasseBezeichnung;
        private string _arbeitszeitkontoStammBezeichnung;
        /// <summary>
        /// Mirrors NummerArbeitszeitmodell of the latest ArbeitszeitkontoStamm entry.
        /// ArbeitszeitkontoStammBezeichnung above is not set by AddArbeitszeitkontoStamm.
        /// </summary>
        private int _arbeitszeitkontoStammNummer;
        private DateTime _ersteintrittsdatum;
        /// <summary>
        /// The labels and numbers of the two free groups are written in pairs by
        /// SetIndividuelleDaten, which trims the label and rounds the amount into the number.
        /// </summary>
        private string _individuelleGruppenbezeichnung1;
        private string _individuelleGruppenbezeichnung2;
        private int _individuelleGruppennummer1;
        private int _gruppennummerFibu;
        private int _individuelleGruppennummer2;
        private DateTime _endeProbezeit;
        private string _emailAdresse;
        private string _handynummer;
        private string _stammkostenstellennummer;
        private string _stammkostenstellenbezeichnung;
        /// <summary>
        /// Valid-from date of the home cost centre. CopyFrom reads it straight from the source's
        /// field rather than from its property, which yields the same value.
        /// </summary>
        private DateTime _stammkostenstelleGueltigAb;
        private string _abteilungsnummer;
        private int _mitarbeitergruppennnummer;
        private string _berufsbezeichnung;
        private int _internetMandantLohnMitarbeiterLfdNr;
        private bool _isKeineLohnabrechnungDatev;
        private string _sortierung;
        private string _bankverbindungIban;
        private string _bankverbindungBic;
        private string _bankverbindungInhaber;
        private string _bankverbindungAuslandIban;
        private string _bankverbindungAuslandBic;
        private bool _isAktiv;
        private DateTime _eintritt;
        private DateTime _austritt;
        /// <summary>
        /// Alternative entry date. SetIndividuelleDaten writes it when it receives the short code
        /// eintritt, and Eintritt itself is left unchanged.
        /// </summary>
        private DateTime _eintrittAbweichend;
        private DateTime _todestag;
        private decimal _alter;
        private decimal _betriebszugehoerigkeit;
        private string _mitarbeitergruppe;
        private string _abteilung;
        private int _nationNummerStaatsangehoerigkeit;
        private int _nationSchluesselStaatsangehoerigkeit;
        private string _nationBezeichnungDeutschStaatsangehoerigkeit;
        private int _nationNummerWohnort;
        private string _nationBezeichnungDeutschWohnort;
        private int _familienstandNummer;
        private string _familienstandBezeichnung;
        private string _geschlecht;
        private DateTime _aufenthaltserlaubnisBis;
        private DateTime _arbeitserlaubnisBis;
        private DateTime _datumA1BescheinigungBis;
        private DateTime _datumStudienbescheinigungBis;
        private int _leistungsgruppeStatistischeAemter;
        /// <summary>
        /// Current pay type. It has no history list; AddStandardentlohnung keeps only the value
        /// with the latest valid-from date and records that date in _standardentlohnungGueltigAb.
        /// </summary>
        private eStandardentlohnung _standardentlohnung;
        /// <summary>
        /// Seasonal worker flag, handled like _standardentlohnung through
        /// _saisonkennzeichenArbeitnehmerGueltigAb. The input letter j, in either case, means true.
        /// </summary>
        private bool _saisonkennzeichenArbeitnehmer;
        private string _bezeichnungStatusMitarbeiter;
        private string _bezeichnungMitarbeitergruppeHgb;
        /// <summary>
        /// Four quarter-end values, one for each quarter. They are stored as plain ints, start at
        /// zero and are copied one by one in CopyFrom.
        /// </summary>
        private int _beschaeftigtEndeQ1;
        private int _beschaeftigtEndeQ2;
        private int _beschaeftigtEndeQ3;
        private int _beschaeftigtEndeQ4;
        #endregion variablen

        #region getter/setter
        /// <summary>
        /// All simple properties follow one pattern: the getter returns the field and the setter
        /// hands the value to SetProperty. Where a derived property depends on this one, the setter
        /// checks SetProperty's result and raises a second notification for the derived property,
        /// so a bound view refreshes it too.
        /// </summary>
        public int Mitarbeiternummer { get { return _mitarbeiternummer; } set { SetProperty(ref _mitarbeiternummer, value); } }
        /// <summary>
        /// Kurzname is built from Familienname and Vorname, so a changed name also announces
        /// Kurzname. Assigning the same value again raises neither notification.
        /// </summary>
        public string Familienname { get { return _familienname; } set { if (SetProperty(ref _familienname, value)) OnPropertyChanged(nameof(Kurzname)); } }
        public string Vorname { get { return _vorname; } set { if (SetProperty(ref _vorname, value)) OnPropertyChanged(nameof(Kurzname)); } }
        public string Geburtsname { get { return _geburtsname; } set { SetProperty(ref _geburtsname, value); } }
        public string Geburtsort { get { return _geburtsort; } set { SetProperty(ref _geburtsort, value); } }
        /// <summary>
        /// StrassePostfach and Hausnummer feed StrasseHausnummer, so a change to either one
        /// announces it as well.
        /// </summary>
        public string StrassePostfach { get { return _strassePostfach; } set { if (SetProperty(ref _strassePostfach, value)) OnPropertyChanged(nameof(StrasseHausnummer)); } }
        public string Hausnummer { get { return _hausnummer; } set { if (SetProperty(ref _hausnummer, value)) OnPropertyChanged(nameof(StrasseHausnummer)); } }
        /// <summary>
        /// Postleitzahl and Ort together make up PlzOrt, which is announced when either of them
        /// changes.
        /// </summary>
        public string Postleitzahl { get { return _postleitzahl; } set { if (SetProperty(ref _postleitzahl, value)) OnPropertyChanged(nameof(PlzOrt)); } }
        public string Ort { get { return _ort; } set { if (SetProperty(ref _ort, value)) OnPropertyChanged(nameof(PlzOrt)); } }
        public int GeburtslandLfdNr { get { return _geburtslandLfdNr; } set { SetProperty(ref _geburtslandLfdNr, value); } }
        public int StaatsangehoerigkeitLfdNr { get { return _staatsangehoerigkeitLfdNr; } set { SetProperty(ref _staatsangehoerigkeitLfdNr, value); } }
        public string BetrieblichePersonalnummer { get { return _betrieblichePersonalnummer; } set { SetProperty(ref _betrieblichePersonalnummer, value); } }
        public int VorsatzwortLfdNr { get { return _vorsatzwortLfdNr; } set { SetProperty(ref _vorsatzwortLfdNr, value); } }
        public string AkademischerGrad { get { return _akademischerGrad; } set { SetProperty(ref _akademischerGrad, value); } }
        public string Identifikationsnummer { get { return _identifikationsnummer; } set { SetProperty(ref _identifikationsnummer, value); } }
        public string Sozialversicherungsnummer { get { return _sozialversicherungsnummer; } set { SetProperty(ref _sozialversicherungsnummer, value); } }
        /// <summary>
        /// Steuerklasse and Kinderfreibetrag both appear in SteuerklasseKinder, so each of these
        /// setters raises that notification too. AddSteuerklasse writes both values through these
        /// setters.
        /// </summary>
        public int Steuerklasse { get { return _steuerklasse; } set { if (SetProperty(ref _steuerklasse, value)) OnPropertyChanged(nameof(SteuerklasseKinder)); } }
        public decimal Kinderfreibetrag { get { return _kinderfreibetrag; } set { if (SetProperty(ref _kinderfreibetrag, value)) OnPropertyChanged(nameof(SteuerklasseKinder)); } }
        public DateTime Geburtsdatum { get { return _geburtsdatum; } set { SetProperty(ref _geburtsdatum, value); } }
        public int KonfessionNummerMitarbeiter { get { return _konfessionNummerMitarbeiter; } set { SetProperty(ref _konfessionNummerMitarbeiter, value); } }
        public int Personengruppenschluessel { get { return _personengruppenschluessel; } set { SetProperty(ref _personengruppenschluessel, value); } }
        public int Betriebsstaettennummer { get { return _betriebsstaettennummer; } set { SetProperty(ref _betriebsstaettennummer, value); } }
        public string KonfessionBezeichnungMitarbeiter { get { return _konfessionBezeichnungMitarbeiter; } set { SetProperty(ref _konfessionBezeichnungMitarbeiter, value); } }
        public int KonfessionNummerEhegatte { get { return _konfessionNummerEhegatte; } set { SetProperty(ref _konfessionNummerEhegatte, value); } }
        public string KonfessionBezeichnungEhegatte { get { return _konfessionBezeichnungEhegatte; } set { SetProperty(ref _konfessionBezeichnungEhegatte, value); } }
        public bool IsZusatzbeitragManuell { get { return _isZusatzbeitragManuell; } set { SetProperty(ref _isZusatzbeitragManuell, value); } }
        public string Beitragsgruppenschluessel { get { return _beitragsgruppenschluessel; } set { SetProperty(ref _beitragsgruppenschluessel, value); } }
        public int KrankenkasseBetriebsnummer { get { return _krankenkasseBetriebsnummer; } set { SetProperty(ref _krankenkasseBetriebsnummer, value); } }
        public string KrankenkasseBezeichnung { get { return _krankenkasseBezeichnung; } set { SetProperty(ref _krankenkasseBezeichnung, value); } }
        public string ArbeitszeitkontoStammBezeichnung { get { return _arbeitszeitkontoStammBezeichnung; } set { SetProperty(ref _arbeitszeitkontoStammBezeichnung, value); } }
        public int ArbeitszeitkontoStammNummer { get { return _arbeitszeitkontoStammNummer; } set { SetProperty(ref _arbeitszeitkontoStammNummer, value); } }
        public DateTime Ersteintrittsdatum { get { return _ersteintrittsdatum; } set { SetProperty(ref _ersteintrittsdatum, value); } }
        public string IndividuelleGruppenbezeichnung1 { get { return _individuelleGruppenbezeichnung1; } set { SetProperty(ref _individuelleGruppenbezeichnung1, value); } }
        public string IndividuelleGruppenbezeichnung2 { get { return _individuelleGruppenbezeichnung2; } set { SetProperty(ref _individuelleGruppenbezeichnung2, value); } }
        public int IndividuelleGruppennummer1 { get { return _individuelleGruppennummer1; } set { SetProperty(ref _individuelleGruppennummer1, value); } }
        public int GruppennummerFibu { get { return _gruppennummerFibu; } set { SetProperty(ref _gruppennummerFibu, value); } }
        public int IndividuelleGruppennummer2 { get { return _individuelleGruppennummer2; } set { SetProperty(ref _individuelleGruppennummer2, value); } }
        public DateTime EndeProbezeit { get { return _endeProbezeit; } set { SetProperty(ref _endeProbezeit, value); } }
        public string EmailAdresse { get { return _emailAdresse; } set { SetProperty(ref _emailAdresse, value); } }
        public string Handynummer { get { return _handynummer; } set { SetProperty(ref _handynummer, value); } }
        public string Stammkostenstellennummer { get { return _stammkostenstellennummer; } set { SetProperty(ref _stammkostenstellennummer, value); } }
        public string Stammkostenstellenbezeichnung { get { return _stammkostenstellenbezeichnung; } set { SetProperty(ref _stammkostenstellenbezeichnung, value); } }
        public DateTime StammkostenstelleGueltigAb { get { return _stammkostenstelleGueltigAb; } set { SetProperty(ref _stammkostenstelleGueltigAb, value); } }
        public string Abteilungsnummer { get { return _abteilungsnummer; } set { SetProperty(ref _abteilungsnummer, value); } }
        public int Mitarbeitergruppennnummer { get { return _mitarbeitergruppennnummer; } set { SetProperty(ref _mitarbeitergruppennnummer, value); } }
        public string Berufsbezeichnung { get { return _berufsbezeichnung; } set { SetProperty(ref _berufsbezeichnung, value); } }
        public int InternetMandantLohnMitarbeiterLfdNr { get { return _internetMandantLohnMitarbeiterLfdNr; } set { SetProperty(ref _internetMandantLohnMitarbeiterLfdNr, value); } }
        public bool IsKeineLohnabrechnungDatev { get { return _isKeineLohnabrechnungDatev; } set { SetProperty(ref _isKeineLohnabrechnungDatev, value); } }
        public string Sortierung { get { return _sortierung; } set { SetProperty(ref _sortierung, value); } }
        public string BankverbindungIban { get { return _bankverbindungIban; } set { SetProperty(ref _bankverbindungIban, value); } }
        public string BankverbindungBic { get { return _bankverbindungBic; } set { SetProperty(ref _bankverbindungBic, value); } }
        public string BankverbindungInhaber { get { return _bankverbindungInhaber; } set { SetProperty(ref _bankverbindungInhaber, value); } }
        public string BankverbindungAuslandIban { get { return _bankverbindungAuslandIban; } set { SetProperty(ref _bankverbindungAuslandIban, value); } }
        public string BankverbindungAuslandBic { get { return _bankverbindungAuslandBic; } set { SetProperty(ref _bankverbindungAuslandBic, value); } }
        /// <summary>
        /// Static choice list for absence types. It is rebuilt as a new list on every read, so a
        /// caller can change its copy without affecting others. The entries come in the order
        /// Unbekannt, Elternzeit, Mutterschutz, which differs from the enum's numeric order, and
        /// each pairs a value with a BezeichnungKey string.
        /// </summary>
        public static List<DataCombobox<eFehlzeit>> TableFehlzeiten
        {
            get
            {
                return new List<DataCombobox<eFehlzeit>>()
                {
                    new DataCombobox<eFehlzeit>(){Wert = eFehlzeit.Unbekannt,BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eFehlzeit>(){Wert = eFehlzeit.Elternzeit,BezeichnungKey = "Combobox-Elternzeit"},
                    new DataCombobox<eFehlzeit>(){Wert = eFehlzeit.Mutterschutz,BezeichnungKey = "Combobox-Mutterschutz"},
                };
            }
        }
        public bool IsAktiv { get { return _isAktiv; } set { SetProperty(ref _isAktiv, value); } }
        /// <summary>
        /// Eintritt and Austritt are single values kept beside the EintrittAustritt history.
        /// AddEintrittAustritt does not update them.
        /// </summary>
        public DateTime Eintritt { get { return _eintritt; } set { SetProperty(ref _eintritt, value); } }
        public DateTime Austritt { get { return _austritt; } set { SetProperty(ref _austritt, value); } }
        public DateTime EintrittAbweichend { get { return _eintrittAbweichend; } set { SetProperty(ref _eintrittAbweichend, value); } }
        public DateTime Todestag { get { return _todestag; } set { SetProperty(ref _todestag, value); } }
        public decimal Alter { get { return _alter; } set { SetProperty(ref _alter, value); } }
        public decimal Betriebszugehoerigkeit { get { return _betriebszugehoerigkeit; } set { SetProperty(ref _betriebszugehoerigkeit, value); } }
        public string Mitarbeitergruppe { get { return _mitarbeitergruppe; } set { SetProperty(ref _mitarbeitergruppe, value); } }
        public string Abteilung { get { return _abteilung; } set { SetProperty(ref _abteilung, value); } }
        public int NationNummerStaatsangehoerigkeit { get { return _nationNummerStaatsangehoerigkeit; } set { SetProperty(ref _nationNummerStaatsangehoerigkeit, value); } }
        public int NationSchluesselStaatsangehoerigkeit { get { return _nationSchluesselStaatsangehoerigkeit; } set { SetProperty(ref _nationSchluesselStaatsangehoerigkeit, value); } }
        public string NationBezeichnungDeutschStaatsangehoerigkeit { get { return _nationBezeichnungDeutschStaatsangehoerigkeit; } set { SetProperty(ref _nationBezeichnungDeutschStaatsangehoerigkeit, value); } }
        public int NationNummerWohnort { get { return _nationNummerWohnort; } set { SetProperty(ref _nationNummerWohnort, value); } }
        public string NationBezeichnungDeutschWohnort { get { return _nationBezeichnungDeutschWohnort; } set { SetProperty(ref _nationBezeichnungDeutschWohnort, value); } }
        public int FamilienstandNummer { get { return _familienstandNummer; } set { SetProperty(ref _familienstandNummer, value); } }
        public string FamilienstandBezeichnung { get { return _familienstandBezeichnung; } set { SetProperty(ref _familienstandBezeichnung, value); } }
        public string Geschlecht { get { return _geschlecht; } set { SetProperty(ref _geschlecht, value); } }
        public DateTime AufenthaltserlaubnisBis { get { return _aufenthaltserlaubnisBis; } set { SetProperty(ref _aufenthaltserlaubnisBis, value); } }
        public DateTime ArbeitserlaubnisBis { get { return _arbeitserlaubnisBis; } set { SetProperty(ref _arbeitserlaubnisBis, value); } }
        public DateTime DatumA1BescheinigungBis { get { return _datumA1BescheinigungBis; } set { SetProperty(ref _datumA1BescheinigungBis, value); } }
        public DateTime StudienbescheinigungBis { get { return _datumStudienbescheinigungBis; } set { SetProperty(ref _datumStudienbescheinigungBis, value); } }
        public int LeistungsgruppeStatistischeAemter { get { return _leistungsgruppeStatistischeAemter; } set { SetProperty(ref _leistungsgruppeStatistischeAemter, value); } }
        public eStandardentlohnung Standardentlohnung { get { return _standardentlohnung; } set { SetProperty(ref _standardentlohnung, value); } }
        public bool SaisonkennzeichenArbeitnehmer { get { return _saisonkennzeichenArbeitnehmer; } set { SetProperty(ref _saisonkennzeichenArbeitnehmer, value); } }
        public string BezeichnungStatusMitarbeiter { get { return _bezeichnungStatusMitarbeiter; } set { SetProperty(ref _bezeichnungStatusMitarbeiter, value); } }
        public string BezeichnungMitarbeitergruppeHgb { get { return _bezeichnungMitarbeitergruppeHgb; } set { SetProperty(ref _bezeichnungMitarbeitergruppeHgb, value); } }
        public int BeschaeftigtEndeQ1 { get { return _beschaeftigtEndeQ1; } set { SetProperty(ref _beschaeftigtEndeQ1, value); } }
        public int BeschaeftigtEndeQ2 { get { return _beschaeftigtEndeQ2; } set { SetProperty(ref _beschaeftigtEndeQ2, value); } }
        public int BeschaeftigtEndeQ3 { get { return _beschaeftigtEndeQ3; } set { SetProperty(ref _beschaeftigtEndeQ3, value); } }
        public int BeschaeftigtEndeQ4 { get { return _beschaeftigtEndeQ4; } set { SetProperty(ref _beschaeftigtEndeQ4, value); } }
        /// <summary>
        /// The history lists and related collections are plain auto-properties without change
        /// notification. The constructor creates each one empty, and the Add methods and CopyFrom
        /// call Add, Clear or AddRange on them, so assigning null makes those calls throw.
        /// </summary>
        public List<DataFehlzeit> Fehlzeiten { get; set; }
        public List<DataArbeitszeit> RegelmaessigeArbeitszeit { get; set; }
        public List<DataTaetigkeitsschluessel> Taetigkeitsschluessel { get; set; }
        public List<DataMitarbeiterKalender> Kalenderbuchungen { get; set; }
        /// <summary>
        /// Per-month evaluation entries, keyed by year times 100 plus month as built in
        /// GetMitarbeiterMonat.
        /// </summary>
        public Dictionary<int, DataLohnLuGMitarbeiterMonat> MitarbeiterMonatAuswertung { get; set; }
        public List<DataKrankenkasse> Krankenkassen { get; set; }
        public List<DataIsZusatzbeitrag> IsZusatzbeitraegeManuell { get; set; }
        public List<DataVersicherungsnummer> Versicherungsnummern { get; set; }
        public List<DataSteuerklasse> Steuerklassen { get; set; }
        public List<DataEintrittAustritt> EintrittAustritt { get; set; }
        public List<DataBeitragsgruppenschluessel> BeitragsgruppenschluesselHistorie { get; set; }
        public List<DataArbeitszeitkontoStamm> ArbeitszeitkontoStamm { get; set; }
        public List<DataKonfession> KonfessionenMitarbeiter { get; set; }
        public List<DataKonfession> KonfessionenEhegatte { get; set; }
        #endregion getter/setter

        /// <summary>
        /// Puts every property into its unset state: strings empty, numbers and decimals zero,
        /// dates DateTime.MinValue, flags false, and each collection a new empty instance. The
        /// assignments go through SetProperty, which has no listeners this early. The Add methods
        /// rely on the empty lists, for example to detect a first entry by Count.
        /// </summary>
        public DataLohnLuGMitarbeiter()
        {
            AkademischerGrad = "";
            Berufsbezeichnung = "";
            BetrieblichePersonalnummer = "";
            EintrittAustritt = new List<DataEintrittAustritt>();
            Ersteintrittsdatum = DateTime.MinValue;
            Familienname = "";
            Geburtsdatum = DateTime.MinValue;
            GeburtslandLfdNr = 0;
            Geburtsname = "";
            Geburtsort = "";
            Hausnummer = "";
            Mitarbeiternummer = 0;
            Ort = "";
            Postleitzahl = "";
            StaatsangehoerigkeitLfdNr = 0;
            StrassePostfach = "";
            Taetigkeitsschluessel = new List<DataTaetigkeitsschluessel>();
            Versicherungsnummern = new List<DataVersicherungsnummer>();
            Steuerklassen = new List<DataSteuerklasse>();
            Kalenderbuchungen = new List<DataMitarbeiterKalender>();
            Vorname = "";
            VorsatzwortLfdNr = 0;
            InternetMandantLohnMitarbeiterLfdNr = 0;
            IsKeineLohnabrechnungDatev = false;
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            EintrittAbweichend = DateTime.MinValue;
            Todestag = DateTime.MinValue;
            Betriebszugehoerigkeit = decimal.Zero;
            Alter = decimal.Zero;
            IsAktiv = false;
            Abteilungsnummer = "";
            Mitarbeitergruppennnummer = 0;
            IndividuelleGruppenbezeichnung1 = "";
            IndividuelleGruppenbezeichnung2 = "";
            IndividuelleGruppennummer1 = 0;
            IndividuelleGruppennummer2 = 0;
            EndeProbezeit = DateTime.MinValue;
            EmailAdresse = "";
            Handynummer = "";
            BankverbindungIban = "";
            BankverbindungBic = "";
            BankverbindungInhaber = "";
            BankverbindungAuslandIban = "";
            BankverbindungAuslandBic = "";
            Identifikationsnummer = "";
            Sozialversicherungsnummer = "";
            Steuerklasse = 0;
            Kinderfreibetrag = decimal.Zero;
            KonfessionBezeichnungEhegatte = "";
            KonfessionBezeichnungMitarbeiter = "";
            KonfessionNummerEhegatte = 0;
            KonfessionNummerMitarbeiter = 0;
            IsZusatzbeitragManuell = false;
            NationNummerStaatsangehoerigkeit = 0;
            NationSchluesselStaatsangehoerigkeit = 0;
            NationBezeichnungDeutschStaatsangehoerigkeit = "";
            NationNummerWohnort = 0;
            NationBezeichnungDeutschWohnort = "";
            Beitragsgruppenschluessel = "";
            KrankenkasseBetriebsnummer = 0;
            KrankenkasseBezeichnung = "";
            ArbeitszeitkontoStammBezeichnung = "";
            ArbeitszeitkontoStammNummer = 0;
            FamilienstandNummer = 0;
            FamilienstandBezeichnung = "";
            Geschlecht = "";
            Stammkostenstellennummer = "";
            Stammkostenstellenbezeichnung = "";
            StammkostenstelleGueltigAb = DateTime.MinValue;
            AufenthaltserlaubnisBis = DateTime.MinValue;
            ArbeitserlaubnisBis = DateTime.MinValue;
            DatumA1BescheinigungBis = DateTime.MinValue;
            StudienbescheinigungBis = DateTime.MinValue;
            Sortierung = "";
            LeistungsgruppeStatistischeAemter = 0;
            SaisonkennzeichenArbeitnehmer = false;
            // Stundenlohn is the enum's 0 value, so this equals the field's default.
            Standardentlohnung = eStandardentlohnung.Stundenlohn;
            KonfessionenEhegatte = new List<DataKonfession>();
            KonfessionenMitarbeiter = new List<DataKonfession>();
            MitarbeiterMonatAuswertung = new Dictionary<int, DataLohnLuGMitarbeiterMonat>();
            RegelmaessigeArbeitszeit = new List<DataArbeitszeit>();
            IsZusatzbeitraegeManuell = new List<DataIsZusatzbeitrag>();
            BeitragsgruppenschluesselHistorie = new List<DataBeitragsgruppenschluessel>();
            Krankenkassen = new List<DataKrankenkasse>();
            ArbeitszeitkontoStamm = new List<DataArbeitszeitkontoStamm>();
            Fehlzeiten = new List<DataFehlzeit>();
            GruppennummerFibu = 0;
            Personengruppenschluessel = 0;
            BezeichnungStatusMitarbeiter = "";
            BezeichnungMitarbeitergruppeHgb = "";
            BeschaeftigtEndeQ1 = 0;
            BeschaeftigtEndeQ2 = 0;
            BeschaeftigtEndeQ3 = 0;
            BeschaeftigtEndeQ4 = 0;
            Betriebsstaettennummer = 0;
            // The three valid-from trackers start at DateTime.MinValue. No date is earlier than
            // that, so the first call to AddStandardentlohnung, AddSaisonkennzeichen or
            // AddGruppennummerFibu is accepted whatever its date.
            _standardentlohnungGueltigAb = DateTime.MinValue;
            _saisonkennzeichenArbeitnehmerGueltigAb = DateTime.MinValue;
            _gruppennummerFibuGueltigAb = DateTime.MinValue;
        }

        #region enums

        /// <summary>
        /// Absence types used by DataFehlzeit and TableFehlzeiten. AddFehlzeit refuses Unbekannt,
        /// so absences added through it are never of that type.
        /// </summary>
        public enum eFehlzeit
        {
            Unbekannt = 0,
            Mutterschutz = 1,
            Elternzeit = 2,
        }

        /// <summary>
        /// Reasons for leaving, kept on DataEintrittAustritt.GrundAustritt. Keiner, with value 0,
        /// is the default of a new entry and of every entry made by AddEintrittAustritt.
        /// </summary>
        public enum eGrundAustritt
        {
            Keiner = 0,
            KuendigungDurchArbeitgeber = 1,
            KuendigungDurchArbeitnehmerArbeitgeberHaetteNichtGekuendigt = 2,
            KuendigungDurchArbeitnehmerArbeitgeberHaetteGekuendigt = 3,
            AufhebungsvertragArbeitgeberHaetteNichtGekuendigt = 4,
            AufhebungsvertragArbeitgeberHaetteGekuendigt = 5,
            Tarifvertrag = 6,
        }

        /// <summary>
        /// Pay types. AddStandardentlohnung casts a raw int to this enum, so incoming data must use
        /// the numbers 0 to 3. Any other int is kept as an unnamed value without error, and
        /// renumbering here changes how stored integers are read.
        /// </summary>
        public enum eStandardentlohnung
        {
            Stundenlohn = 0,
            Gehalt = 1,
            Tageslohn = 2,
            Sonstiges = 3,
        }

        #endregion enums

        #region klassen anhängen

        /// <summary>
        /// Bindable holder for a structure key, a percentage and a tariff name. The constructor
        /// sets both texts to empty strings and the percentage to zero.
        /// </summary>
        public class DataBerufsgenossenschaft : BindableBase
        {
            #region variablen

            private string _strukturschluessel;
            private decimal _prozent;
            private string _nameGefahrentarif;

            #endregion variablen

            #region getter/setter

            public string Strukturschluessel { get { return _strukturschluessel; } set { SetProperty(ref _strukturschluessel, value); } }
            public decimal Prozent { get { return _prozent; } set { SetProperty(ref _prozent, value); } }
            public string NameGefahrentarif { get { return _nameGefahrentarif; } set { SetProperty(ref _nameGefahrentarif, value); } }

            #endregion getter/setter

            public DataBerufsgenossenschaft()
            {
                Strukturschluessel = "";
                Prozent = decimal.Zero;
                NameGefahrentarif = "";
            }
        }

        /// <summary>
        /// One dated health insurer entry: the insurer's Betriebsnummer, a branch number and the
        /// date from which the entry applies. AddKrankenkasse creates these entries and mirrors
        /// only the Betriebsnummer into KrankenkasseBetriebsnummer.
        /// </summary>
        public class DataKrankenkasse : BindableBase
        {
            #region variablen

            private int _betriebsnummer;
            private int _geschaeftsstellennummer;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public int Betriebsnummer { get { return _betriebsnummer; } set { SetProperty(ref _betriebsnummer, value); } }
            public int Geschaeftsstellennummer { get { return _geschaeftsstellennummer; } set { SetProperty(ref _geschaeftsstellennummer, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            #endregion getter/setter

            public DataKrankenkasse()
            {
                Betriebsnummer = 0;
                Geschaeftsstellennummer = 0;
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Dated religion entry, used for both the employee history and the spouse history. The Add
        /// methods set only KonfessionNummer and GueltigAb, so KonfessionBezeichnung stays empty
        /// unless it is assigned elsewhere.
        /// </summary>
        public class DataKonfession : BindableBase
        {
            #region variablen

            private int _konfessionNummer;
            private string _konfessionBezeichnung;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public int KonfessionNummer { get { return _konfessionNummer; } set { SetProperty(ref _konfessionNummer, value); } }
            public string KonfessionBezeichnung { get { return _konfessionBezeichnung; } set { SetProperty(ref _konfessionBezeichnung, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            #endregion getter/setter

            public DataKonfession()
            {
                KonfessionNummer = 0;
                KonfessionBezeichnung = "";
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Dated contribution group key split into four numeric parts, one each for health,
        /// pension, unemployment and care insurance, plus the date from which the key applies.
        /// </summary>
        public class DataBeitragsgruppenschluessel : BindableBase
        {
            #region variablen

            private int _krankenversicherung;
            private int _rentenversicherung;
            private int _arbeitslosenversicherung;
            private int _pflegeversicherung;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public int Krankenversicherung { get { return _krankenversicherung; } set { SetProperty(ref _krankenversicherung, value); } }
            public int Rentenversicherung { get { return _rentenversicherung; } set { SetProperty(ref _rentenversicherung, value); } }
            public int Arbeitslosenversicherung { get { return _arbeitslosenversicherung; } set { SetProperty(ref _arbeitslosenversicherung, value); } }
            public int Pflegeversicherung { get { return _pflegeversicherung; } set { SetProperty(ref _pflegeversicherung, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            /// <summary>
            /// Joins the four parts, each formatted with 0 and no separator between them: 1, 1, 0,
            /// 1 gives 1101. A part of 10 or more adds characters, so the text is four characters
            /// long only while every part is 0 to 9. JsonIgnore keeps this derived value out of
            /// JSON.
            /// </summary>
            [JsonIgnore]
            public string Beitragsgruppenschluessel
            {
                get { return Krankenversicherung.ToString("0") + Rentenversicherung.ToString("0") + Arbeitslosenversicherung.ToString("0") + Pflegeversicherung.ToString("0"); }
            }

            #endregion getter/setter

            public DataBeitragsgruppenschluessel()
            {
                Krankenversicherung = 0;
                Rentenversicherung = 0;
                Arbeitslosenversicherung = 0;
                Pflegeversicherung = 0;
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Dated yes/no entry for the manual additional contribution. AddZusatzbeitragManuell
        /// converts the incoming text to this bool.
        /// </summary>
        public class DataIsZusatzbeitrag : BindableBase
        {
            #region variablen

            private bool _isZusatzbeitragManuell;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public bool IsZusatzbeitragManuell { get { return _isZusatzbeitragManuell; } set { SetProperty(ref _isZusatzbeitragManuell, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            #endregion getter/setter

            public DataIsZusatzbeitrag()
            {
                IsZusatzbeitragManuell = false;
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Regular working time valid from GueltigAb, with one decimal value per weekday held in
        /// ArbeitszeitWochentag.
        /// </summary>
        public class DataArbeitszeit : BindableBase
        {
            #region variablen

            private DateTime _gueltigAb;
            #endregion variablen

            #region getter/setter

            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }
            /// <summary>
            /// The constructor creates seven slots, all zero. An assigned or deserialized array may
            /// have another length, and ArbeitszeitWoche simply sums every element.
            /// </summary>
            public decimal[] ArbeitszeitWochentag { get; set; }
            /// <summary>
            /// Weekly total computed on every read by adding all weekday values; for example 8, 8,
            /// 8, 8, 6, 0, 0 gives 38. The setter ignores its value and JsonIgnore keeps the
            /// property out of JSON, so only the daily values are stored. A null
            /// ArbeitszeitWochentag makes the loop throw.
            /// </summary>
            [JsonIgnore]
            public decimal ArbeitszeitWoche
            {
                get
                {
                    decimal summe = 0;
                    foreach (decimal wert in ArbeitszeitWochentag)
                        summe += wert;
                    return summe;
                }
                set { }
            }

            #endregion getter/setter
            public DataArbeitszeit()
            {
                ArbeitszeitWochentag = new decimal[7];
                GueltigAb = DateTime.MinValue;
            }

        }

        /// <summary>
        /// Dated working-time account setting: model number, model name and protected hours.
        /// AddArbeitszeitkontoStamm sets the number and the hours but leaves NameArbeitszeitmodell
        /// empty.
        /// </summary>
        public class DataArbeitszeitkontoStamm : BindableBase
        {
            #region variablen

            private DateTime _gueltigAb;
            private decimal _geschuetzteStunden;
            private int _nummerArbeitszeitmodell;
            private string _nameArbeitszeitmodell;

            #endregion variablen

            #region getter/setter

            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }
            public decimal GeschuetzteStunden { get { return _geschuetzteStunden; } set { SetProperty(ref _geschuetzteStunden, value); } }
            public int NummerArbeitszeitmodell { get { return _nummerArbeitszeitmodell; } set { SetProperty(ref _nummerArbeitszeitmodell, value); } }
            public string NameArbeitszeitmodell { get { return _nameArbeitszeitmodell; } set { SetProperty(ref _nameArbeitszeitmodell, value); } }

            #endregion getter/setter

            public DataArbeitszeitkontoStamm()
            {
                NummerArbeitszeitmodell = 0;
                NameArbeitszeitmodell = "";
                GueltigAb = DateTime.MinValue;
                GeschuetzteStunden = decimal.Zero;
            }
        }

        /// <summary>
        /// Dated activity key data held as five integer codes. AddTaetigkeitsschluessel requires a
        /// non-zero AusgeuebteTaetigkeitLfdNr.
        /// </summary>
        public class DataTaetigkeitsschluessel : BindableBase
        {
            #region variablen

            private int _ausgeuebteTaetigkeitLfdNr;
            private int _hoechsterSchulabschluss;
            private int _hoechsterAusbildungsabschluss;
            private int _arbeitnehmerueberlassung;
            private int _vertragsform;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public int AusgeuebteTaetigkeitLfdNr { get { return _ausgeuebteTaetigkeitLfdNr; } set { SetProperty(ref _ausgeuebteTaetigkeitLfdNr, value); } }
            public int HoechsterSchulabschluss { get { return _hoechsterSchulabschluss; } set { SetProperty(ref _hoechsterSchulabschluss, value); } }
            public int HoechsterAusbildungsabschluss { get { return _hoechsterAusbildungsabschluss; } set { SetProperty(ref _hoechsterAusbildungsabschluss, value); } }
            public int Arbeitnehmerueberlassung { get { return _arbeitnehmerueberlassung; } set { SetProperty(ref _arbeitnehmerueberlassung, value); } }
            public int Vertragsform { get { return _vertragsform; } set { SetProperty(ref _vertragsform, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            #endregion getter/setter

            public DataTaetigkeitsschluessel()
            {
                AusgeuebteTaetigkeitLfdNr = 0;
                HoechsterSchulabschluss = 0;
                HoechsterAusbildungsabschluss = 0;
                Arbeitnehmerueberlassung = 0;
                Vertragsform = 0;
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Dated insurance number entry. AddVersicherungsnummer accepts only non-blank numbers and
        /// stores them untrimmed.
        /// </summary>
        public class DataVersicherungsnummer : BindableBase
        {
            #region variablen

            private string _versicherungsnummer;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public string Versicherungsnummer { get { return _versicherungsnummer; } set { SetProperty(ref _versicherungsnummer, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            #endregion getter/setter
            public DataVersicherungsnummer()
            {
                Versicherungsnummer = "";
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// One absence period of type eFehlzeit, with start, end and a child's birth date. All
        /// dates start as DateTime.MinValue; AddFehlzeit allows that value for DatumBis and
        /// GeburtsdatumKind but not for DatumVon.
        /// </summary>
        public class DataFehlzeit : BindableBase
        {
            #region variablen

            private eFehlzeit _fehlzeit;
            private DateTime _geburtsdatumKind;
            private DateTime _datumVon, _datumBis;

            #endregion variablen

            #region getter/setter

            public eFehlzeit Fehlzeit { get { return _fehlzeit; } set { SetProperty(ref _fehlzeit, value); } }
            public DateTime GeburtsdatumKind { get { return _geburtsdatumKind; } set { SetProperty(ref _geburtsdatumKind, value); } }
            public DateTime DatumVon { get { return _datumVon; } set { SetProperty(ref _datumVon, value); } }
            public DateTime DatumBis { get { return _datumBis; } set { SetProperty(ref _datumBis, value); } }

            #endregion getter/setter

            public DataFehlzeit()
            {
                Fehlzeit = eFehlzeit.Unbekannt;
                DatumVon = DateTime.MinValue;
                DatumBis = DateTime.MinValue;
                GeburtsdatumKind = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Dated tax class with child allowance. AddSteuerklasse copies both values into the flat
        /// Steuerklasse and Kinderfreibetrag when the entry is the newest.
        /// </summary>
        public class DataSteuerklasse : BindableBase
        {
            #region variablen

            private int _steuerklasse;
            private decimal _kinderfreibetrag;
            private DateTime _gueltigAb;

            #endregion variablen

            #region getter/setter

            public int Steuerklasse { get { return _steuerklasse; } set { SetProperty(ref _steuerklasse, value); } }
            public decimal Kinderfreibetrag { get { return _kinderfreibetrag; } set { SetProperty(ref _kinderfreibetrag, value); } }
            public DateTime GueltigAb { get { return _gueltigAb; } set { SetProperty(ref _gueltigAb, value); } }

            #endregion getter/setter

            public DataSteuerklasse()
            {
                Steuerklasse = 0;
                Kinderfreibetrag = decimal.Zero;
                GueltigAb = DateTime.MinValue;
            }
        }

        /// <summary>
        /// One employment period: entry date, exit date, an ObjectIdMaVertragsdaten held as a
        /// decimal, and the reason for leaving. Austritt keeps DateTime.MinValue when no exit is
        /// given.
        /// </summary>
        public class DataEintrittAustritt : BindableBase
        {
            #region variablen

            private DateTime _eintritt;
            private DateTime _austritt;
            private decimal _objectIdMaVertragsdaten;
            private eGrundAustritt _grundAustritt;

            #endregion variablen

            #region getter/setter

            public DateTime Eintritt { get { return _eintritt; } set { SetProperty(ref _eintritt, value); } }
            public DateTime Austritt { get { return _austritt; } set { SetProperty(ref _austritt, value); } }
            public decimal ObjectIdMaVertragsdaten { get { return _objectIdMaVertragsdaten; } set { SetProperty(ref _objectIdMaVertragsdaten, value); } }
            public eGrundAustritt GrundAustritt { get { return _grundAustritt; } set { SetProperty(ref _grundAustritt, value); } }
            #endregion getter/setter
            public DataEintrittAustritt()
            {
                Eintritt = DateTime.MinValue;
                Austritt = DateTime.MinValue;
                ObjectIdMaVertragsdaten = decimal.Zero;
                GrundAustritt = eGrundAustritt.Keiner;
            }
        }
        #endregion klassen anhängen

        #region klassen

        /// <summary>
        /// Name for lists, family name first: "A " and "B" give "A, B", and a blank Vorname leaves
        /// only the trimmed family name without a comma. Familienname must not be null because Trim
        /// is called on it; the constructor sets it to an empty string.
        /// </summary>
        [JsonIgnore]
        public string Kurzname
        {
            get
            {
                return Familienname.Trim() + (string.IsNullOrWhiteSpace(Vorname) ? "" : ", " + Vorname.Trim());
            }
            // The empty setter lets two-way bindings or serializers assign to the property without
            // error, and the assigned value is discarded.
            set
            {
            }
        }

        /// <summary>
        /// Street and house number are trimmed and joined by one space. An empty Hausnummer leaves
        /// a trailing space, so two empty parts give a single space. Neither part may be null.
        /// </summary>
        [JsonIgnore]
        public string StrasseHausnummer { get { return StrassePostfach.Trim() + " " + Hausnummer.Trim(); } set { } }

        /// <summary>
        /// Postal code and town are joined the same way; for example 12345 and Ort give "12345
        /// Ort".
        /// </summary>
        [JsonIgnore]
        public string PlzOrt { get { return Postleitzahl.Trim() + " " + Ort.Trim(); } set { } }

        /// <summary>
        /// Combines tax class and child allowance for display. Classes 1 to 6 become a Roman
        /// numeral followed by " / ", and any other class adds nothing. The allowance is shown with
        /// one decimal place and the current culture's separator: class 3 with 1.5 gives III / 1.5,
        /// or III / 1,5 under a German culture, and class 0 with 0 gives only 0.0.
        /// </summary>
        [JsonIgnore]
        public string SteuerklasseKinder
        {
            get
            {
                string steuerklasse = "";
                switch (Steuerklasse)
                {
                    case 1: steuerklasse = "I" + " / "; break;
                    case 2: steuerklasse = "II" + " / "; break;
                    case 3: steuerklasse = "III" + " / "; break;
                    case 4: steuerklasse = "IV" + " / "; break;
                    case 5: steuerklasse = "V" + " / "; break;
                    case 6: steuerklasse = "VI" + " / "; break;
                }
                return steuerklasse + Kinderfreibetrag.ToString("0.0");
            }
            set { }
        }
        #endregion klassen

        #region CloneFrom

        /// <summary>
        /// Overwrites this instance with the values of source, property by property through the
        /// setters, so bound views get notifications for every changed value. Collections are
        /// emptied and refilled with the source's elements. The elements are added as they are, not
        /// cloned, so for the nested entry classes both instances then share the same objects and
        /// an edit to an entry shows in both.
        /// </summary>
        public void CopyFrom(DataLohnLuGMitarbeiter source)
        {
            Abteilung = source.Abteilung;
            GeocodeLatitude = source.GeocodeLatitude;
            GeocodeLongitude = source.GeocodeLongitude;
            Abteilungsnummer = source.Abteilungsnummer;
            AkademischerGrad = source.AkademischerGrad;
            Alter = source.Alter;
            Austritt = source.Austritt;
            Berufsbezeichnung = source.Berufsbezeichnung;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            Betriebszugehoerigkeit = source.Betriebszugehoerigkeit;
            Eintritt = source.Eintritt;
            Ersteintrittsdatum = source.Ersteintrittsdatum;
            EintrittAbweichend = source.EintrittAbweichend;
            EmailAdresse = source.EmailAdresse;
            EndeProbezeit = source.EndeProbezeit;
            Familienname = source.Familienname;
            Geburtsdatum = source.Geburtsdatum;
            GeburtslandLfdNr = source.GeburtslandLfdNr;
            Geburtsname = source.Geburtsname;
            Geburtsort = source.Geburtsort;
            Handynummer = source.Handynummer;
            Hausnummer = source.Hausnummer;
            IndividuelleGruppenbezeichnung1 = source.IndividuelleGruppenbezeichnung1;
            IndividuelleGruppenbezeichnung2 = source.IndividuelleGruppenbezeichnung2;
            IndividuelleGruppennummer1 = source.IndividuelleGruppennummer1;
            IndividuelleGruppennummer2 = source.IndividuelleGruppennummer2;
            InternetMandantLohnMitarbeiterLfdNr = source.InternetMandantLohnMitarbeiterLfdNr;
            IsAktiv = source.IsAktiv;
            IsKeineLohnabrechnungDatev = source.IsKeineLohnabrechnungDatev;
            Mitarbeitergruppe = source.Mitarbeitergruppe;
            Mitarbeitergruppennnummer = source.Mitarbeitergruppennnummer;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Ort = source.Ort;
            Postleitzahl = source.Postleitzahl;
            StaatsangehoerigkeitLfdNr = source.StaatsangehoerigkeitLfdNr;
            StrassePostfach = source.StrassePostfach;
            Todestag = source.Todestag;
            Vorname = source.Vorname;
            VorsatzwortLfdNr = source.VorsatzwortLfdNr;
            BankverbindungIban = source.BankverbindungIban;
            BankverbindungBic = source.BankverbindungBic;
            BankverbindungInhaber = source.BankverbindungInhaber;
            BankverbindungAuslandIban = source.BankverbindungAuslandIban;
            BankverbindungAuslandBic = source.BankverbindungAuslandBic;
            Identifikationsnummer = source.Identifikationsnummer;
            Sozialversicherungsnummer = source.Sozialversicherungsnummer;
            Steuerklasse = source.Steuerklasse;
            Kinderfreibetrag = source.Kinderfreibetrag;
            KonfessionBezeichnungEhegatte = source.KonfessionBezeichnungEhegatte;
            KonfessionBezeichnungMitarbeiter = source.KonfessionBezeichnungMitarbeiter;
            KonfessionNummerEhegatte = source.KonfessionNummerEhegatte;
            KonfessionNummerMitarbeiter = source.KonfessionNummerMitarbeiter;
            NationNummerStaatsangehoerigkeit = source.NationNummerStaatsangehoerigkeit;
            NationSchluesselStaatsangehoerigkeit = source.NationSchluesselStaatsangehoerigkeit;
            NationBezeichnungDeutschStaatsangehoerigkeit = source.NationBezeichnungDeutschStaatsangehoerigkeit;
            NationNummerWohnort = source.NationNummerWohnort;
            NationBezeichnungDeutschWohnort = source.NationBezeichnungDeutschWohnort;
            IsZusatzbeitragManuell = source.IsZusatzbeitragManuell;
            Beitragsgruppenschluessel = source.Beitragsgruppenschluessel;
            KrankenkasseBetriebsnummer = source.KrankenkasseBetriebsnummer;
            KrankenkasseBezeichnung = source.KrankenkasseBezeichnung;
            ArbeitszeitkontoStammBezeichnung = source.ArbeitszeitkontoStammBezeichnung;
            ArbeitszeitkontoStammNummer = source.ArbeitszeitkontoStammNummer;
            FamilienstandNummer = source.FamilienstandNummer;
            FamilienstandBezeichnung = source.FamilienstandBezeichnung;
            Geschlecht = source.Geschlecht;
            Stammkostenstellennummer = source.Stammkostenstellennummer;
            Stammkostenstellenbezeichnung = source.Stammkostenstellenbezeichnung;
            StammkostenstelleGueltigAb = source._stammkostenstelleGueltigAb;
            AufenthaltserlaubnisBis = source.AufenthaltserlaubnisBis;
            ArbeitserlaubnisBis = source.ArbeitserlaubnisBis;
            DatumA1BescheinigungBis = source.DatumA1BescheinigungBis;
            StudienbescheinigungBis = source.StudienbescheinigungBis;
            LeistungsgruppeStatistischeAemter = source.LeistungsgruppeStatistischeAemter;
            Standardentlohnung = source.Standardentlohnung;
            SaisonkennzeichenArbeitnehmer = source.SaisonkennzeichenArbeitnehmer;
            GruppennummerFibu = source.GruppennummerFibu;
            Personengruppenschluessel = source.Personengruppenschluessel;
            BezeichnungStatusMitarbeiter = source.BezeichnungStatusMitarbeiter;
            BezeichnungMitarbeitergruppeHgb = source.BezeichnungMitarbeitergruppeHgb;
            BeschaeftigtEndeQ1 = source.BeschaeftigtEndeQ1;
            BeschaeftigtEndeQ2 = source.BeschaeftigtEndeQ2;
            BeschaeftigtEndeQ3 = source.BeschaeftigtEndeQ3;
            BeschaeftigtEndeQ4 = source.BeschaeftigtEndeQ4;
            Betriebsstaettennummer = source.Betriebsstaettennummer;
            Sortierung = source.Sortierung;
            // Each list is cleared before it is refilled, so entries this instance held before are
            // dropped rather than merged, and the source order is kept.
            EintrittAustritt.Clear();
            foreach (var ea in source.EintrittAustritt)
                EintrittAustritt.Add(ea);
            Taetigkeitsschluessel.Clear();
            foreach (var ea in source.Taetigkeitsschluessel)
                Taetigkeitsschluessel.Add(ea);
            Versicherungsnummern.Clear();
            foreach (var ea in source.Versicherungsnummern)
                Versicherungsnummern.Add(ea);
            Steuerklassen.Clear();
            foreach (var ea in source.Steuerklassen)
                Steuerklassen.Add(ea);
            Kalenderbuchungen.Clear();
            foreach (var ea in source.Kalenderbuchungen)
                Kalenderbuchungen.Add(ea);
            // The dictionary is cleared first and the source's keys are unique, so Add cannot meet
            // a duplicate key here.
            MitarbeiterMonatAuswertung.Clear();
            foreach (var ea in source.MitarbeiterMonatAuswertung)
                MitarbeiterMonatAuswertung.Add(ea.Key, ea.Value);
            // AddRange adds the same element references as the loops above, in a single call.
            RegelmaessigeArbeitszeit.Clear();
            RegelmaessigeArbeitszeit.AddRange(source.RegelmaessigeArbeitszeit);
            KonfessionenMitarbeiter.Clear();
            KonfessionenMitarbeiter.AddRange(source.KonfessionenMitarbeiter);
            KonfessionenEhegatte.Clear();
            KonfessionenEhegatte.AddRange(source.KonfessionenEhegatte);
            IsZusatzbeitraegeManuell.Clear();
            IsZusatzbeitraegeManuell.AddRange(source.IsZusatzbeitraegeManuell);
            BeitragsgruppenschluesselHistorie.Clear();
            BeitragsgruppenschluesselHistorie.AddRange(source.BeitragsgruppenschluesselHistorie);
            Krankenkassen.Clear();
            Krankenkassen.AddRange(source.Krankenkassen);
            ArbeitszeitkontoStamm.Clear();
            ArbeitszeitkontoStamm.AddRange(source.ArbeitszeitkontoStamm);
            Fehlzeiten.Clear();
            Fehlzeiten.AddRange(source.Fehlzeiten);
        }

        #endregion CloneFrom


        #region eintrag_add

        #region AddTaetigkeitsschluessel
        /// <summary>
        /// Appends a dated activity key entry. A call with DateTime.MinValue as gueltigAb, or with
        /// ausgeuebteTaetigkeitLfdNr 0, adds nothing, so unset source rows are skipped silently. No
        /// flat property mirrors this history, and entries with equal dates are all kept.
        /// </summary>
        public void AddTaetigkeitsschluessel(int ausgeuebteTaetigkeitLfdNr, int hoechsterSchulabschluss,
            int hoechsterAusbildungsabschluss, int arbeitnehmerueberlassung, int vertragsform, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            if (ausgeuebteTaetigkeitLfdNr == 0) { return; }
            DataTaetigkeitsschluessel neuerEintrag = new DataTaetigkeitsschluessel();
            neuerEintrag.AusgeuebteTaetigkeitLfdNr = ausgeuebteTaetigkeitLfdNr;
            neuerEintrag.HoechsterSchulabschluss = hoechsterSchulabschluss;
            neuerEintrag.HoechsterAusbildungsabschluss = hoechsterAusbildungsabschluss;
            neuerEintrag.Arbeitnehmerueberlassung = arbeitnehmerueberlassung;
            neuerEintrag.Vertragsform = vertragsform;
            neuerEintrag.GueltigAb = gueltigAb;
            Taetigkeitsschluessel.Add(neuerEintrag);
        }
        #endregion AddTaetigkeitsschluessel

        #region AddVersicherungsnummer
        /// <summary>
        /// Appends a dated insurance number and updates Sozialversicherungsnummer when the new
        /// entry is current. A MinValue date, or a null, empty or blank number, adds nothing.
        /// </summary>
        public void AddVersicherungsnummer(string versicherungsnummer, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            if (string.IsNullOrWhiteSpace(versicherungsnummer)) { return; }
            DataVersicherungsnummer neuerEintrag = new DataVersicherungsnummer();
            neuerEintrag.Versicherungsnummer = versicherungsnummer;
            neuerEintrag.GueltigAb = gueltigAb;
            // The newest entry wins. With the list empty the number is taken at once; otherwise
            // only a GueltigAb strictly later than every stored one replaces it. For example,
            // stored entries from month 2 and month 5 and a new one from month 3 leave the month 5
            // number current, although the new entry is still appended. The check must run before
            // Add, or Max would already include the new entry.
            if (Versicherungsnummern.Count < 1)
                Sozialversicherungsnummer = neuerEintrag.Versicherungsnummer;
            else if (Versicherungsnummern.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                Sozialversicherungsnummer = neuerEintrag.Versicherungsnummer;
            Versicherungsnummern.Add(neuerEintrag);
        }
        #endregion AddVersicherungsnummer

        #region AddStandardentlohnung

        /// <summary>
        /// Valid-from date of the value now held in Standardentlohnung. It is the only record of
        /// earlier calls to AddStandardentlohnung.
        /// </summary>
        private DateTime _standardentlohnungGueltigAb = DateTime.MinValue;

        /// <summary>
        /// Keeps only the pay type with the latest valid-from date, without a history list. A call
        /// is ignored when gueltigAb is earlier than the stored date. An equal date replaces the
        /// value, so among equal dates the last call wins. The int is cast to eStandardentlohnung
        /// without a range check.
        /// </summary>
        public void AddStandardentlohnung(int standardentlohnung, DateTime gueltigAb)
        {
            if (gueltigAb < _standardentlohnungGueltigAb) { return; }
            Standardentlohnung = (eStandardentlohnung)standardentlohnung;
            _standardentlohnungGueltigAb = gueltigAb;
        }

        private DateTime _saisonkennzeichenArbeitnehmerGueltigAb = DateTime.MinValue;

        /// <summary>
        /// Sets the seasonal flag by the same latest-date rule as AddStandardentlohnung. The text
        /// is lowercased and trimmed and must then equal j, so J and " j " also give true, while ja
        /// or n give false. A null string throws.
        /// </summary>
        public void AddSaisonkennzeichen(string saisonkennzeichenArbeitnehmer, DateTime gueltigAb)
        {
            if (gueltigAb < _saisonkennzeichenArbeitnehmerGueltigAb) { return; }
            SaisonkennzeichenArbeitnehmer = (saisonkennzeichenArbeitnehmer.ToLower().Trim() == "j");
            _saisonkennzeichenArbeitnehmerGueltigAb = gueltigAb;
        }

        #endregion AddStandardentlohnung

        #region AddGruppennummerFibu

        /// <summary>
        /// Valid-from date of the value now held in GruppennummerFibu, used only by
        /// AddGruppennummerFibu.
        /// </summary>
        private DateTime _gruppennummerFibuGueltigAb = DateTime.MinValue;

        /// <summary>
        /// Applies the same latest-date rule to the Fibu group number: an earlier gueltigAb is
        /// ignored, and an equal or later one replaces both the number and the stored date. There
        /// is no MinValue check here, so a MinValue date is accepted as long as nothing later has
        /// been stored.
        /// </summary>
        public void AddGruppennummerFibu(int gruppennummerFibu, DateTime gueltigAb)
        {
            if (gueltigAb < _gruppennummerFibuGueltigAb) { return; }
            GruppennummerFibu = gruppennummerFibu;
            _gruppennummerFibuGueltigAb = gueltigAb;
        }

        #endregion AddGruppennummerFibu

        #region AddSteuerklasse

        /// <summary>
        /// Appends a dated tax class entry. When the entry is current, it writes Steuerklasse and
        /// Kinderfreibetrag in the same branch, so the flat pair comes from one entry. Only a
        /// MinValue date is refused, and the class number is not range-checked.
        /// </summary>
        public void AddSteuerklasse(int steuerklasse, decimal kinderfreibetrag, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataSteuerklasse neuerEintrag = new DataSteuerklasse();
            neuerEintrag.Steuerklasse = steuerklasse;
            neuerEintrag.Kinderfreibetrag = kinderfreibetrag;
            neuerEintrag.GueltigAb = gueltigAb;
            if (Steuerklassen.Count < 1)
            {
                Steuerklasse = neuerEintrag.Steuerklasse;
                Kinderfreibetrag = neuerEintrag.Kinderfreibetrag;
            }
            else if (Steuerklassen.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
            {
                Steuerklasse = neuerEintrag.Steuerklasse;
                Kinderfreibetrag = neuerEintrag.Kinderfreibetrag;
            }
            Steuerklassen.Add(neuerEintrag);
        }
        #endregion AddSteuerklasse

        #region AddKrankenkasse
        /// <summary>
        /// Appends a dated insurer entry and makes its Betriebsnummer current when the entry is the
        /// first one or strictly later than all stored ones. On equal dates the insurer added first
        /// stays current.
        /// </summary>
        public void AddKrankenkasse(int betriebsnummerGeschaeftsstelle, int geschaeftsstellennummer, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataKrankenkasse neuerEintrag = new DataKrankenkasse();
            neuerEintrag.Betriebsnummer = betriebsnummerGeschaeftsstelle;
            neuerEintrag.Geschaeftsstellennummer = geschaeftsstellennummer;
            neuerEintrag.GueltigAb = gueltigAb;
            if (Krankenkassen.Count < 1)
                KrankenkasseBetriebsnummer = betriebsnummerGeschaeftsstelle;
            else if (Krankenkassen.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                KrankenkasseBetriebsnummer = betriebsnummerGeschaeftsstelle;
            Krankenkassen.Add(neuerEintrag);
        }
        #endregion AddKrankenkasse

        #region AddKonfessionMitarbeiter
        /// <summary>
        /// Employee religion history, kept by the same newest-entry rule. Only the number is
        /// mirrored into KonfessionNummerMitarbeiter, and a konfession of 0 is accepted like any
        /// other value.
        /// </summary>
        public void AddKonfessionMitarbeiter(int konfession, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataKonfession neuerEintrag = new DataKonfession();
            neuerEintrag.KonfessionNummer = konfession;
            neuerEintrag.GueltigAb = gueltigAb;
            if (KonfessionenMitarbeiter.Count < 1)
                KonfessionNummerMitarbeiter = neuerEintrag.KonfessionNummer;
            else if (KonfessionenMitarbeiter.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                KonfessionNummerMitarbeiter = neuerEintrag.KonfessionNummer;
            KonfessionenMitarbeiter.Add(neuerEintrag);
        }
        #endregion AddKonfessionMitarbeiter

        #region AddKonfessionEhegatte
        /// <summary>
        /// Spouse counterpart of AddKonfessionMitarbeiter, feeding KonfessionenEhegatte and
        /// KonfessionNummerEhegatte.
        /// </summary>
        public void AddKonfessionEhegatte(int konfession, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataKonfession neuerEintrag = new DataKonfession();
            neuerEintrag.KonfessionNummer = konfession;
            neuerEintrag.GueltigAb = gueltigAb;
            if (KonfessionenEhegatte.Count < 1)
                KonfessionNummerEhegatte = neuerEintrag.KonfessionNummer;
            else if (KonfessionenEhegatte.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                KonfessionNummerEhegatte = neuerEintrag.KonfessionNummer;
            KonfessionenEhegatte.Add(neuerEintrag);
        }
        #endregion AddKonfessionEhegatte

        #region AddZusatzbeitragManuell
        /// <summary>
        /// Appends a dated manual-contribution flag parsed from text. J in either case, with
        /// surrounding spaces ignored, means true, and any other text means false. A null string
        /// throws at Trim.
        /// </summary>
        public void AddZusatzbeitragManuell(string isZusatzbeitragManuell, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataIsZusatzbeitrag neuerEintrag = new DataIsZusatzbeitrag();
            neuerEintrag.IsZusatzbeitragManuell = (isZusatzbeitragManuell.Trim().ToUpper() == "J");
            neuerEintrag.GueltigAb = gueltigAb;
            // Applies the newest-entry rule; the flat flag receives the same parsed result that
            // was stored in the entry.
            if (IsZusatzbeitraegeManuell.Count < 1)
                IsZusatzbeitragManuell = (isZusatzbeitragManuell.Trim().ToUpper() == "J");
            else if (IsZusatzbeitraegeManuell.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                IsZusatzbeitragManuell = (isZusatzbeitragManuell.Trim().ToUpper() == "J");
            IsZusatzbeitraegeManuell.Add(neuerEintrag);
        }
        #endregion AddZusatzbeitragManuell

        #region AddBeitragsgruppenschluessel
        /// <summary>
        /// Appends a dated contribution group key. When it is current, its joined four-part text is
        /// stored in Beitragsgruppenschluessel, for example 1, 1, 0, 1 as 1101. Only MinValue dates
        /// are refused.
        /// </summary>
        public void AddBeitragsgruppenschluessel(int krankenversicherung, int rentenversicherung,
            int arbeitslosenversicherung, int pflegeversicherung, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataBeitragsgruppenschluessel neuerEintrag = new DataBeitragsgruppenschluessel();
            neuerEintrag.Krankenversicherung = krankenversicherung;
            neuerEintrag.Rentenversicherung = rentenversicherung;
            neuerEintrag.Arbeitslosenversicherung = arbeitslosenversicherung;
            neuerEintrag.Pflegeversicherung = pflegeversicherung;
            neuerEintrag.GueltigAb = gueltigAb;
            if (BeitragsgruppenschluesselHistorie.Count < 1)
                Beitragsgruppenschluessel = neuerEintrag.Beitragsgruppenschluessel;
            else if (BeitragsgruppenschluesselHistorie.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                Beitragsgruppenschluessel = neuerEintrag.Beitragsgruppenschluessel;
            BeitragsgruppenschluesselHistorie.Add(neuerEintrag);
        }
        #endregion AddBeitragsgruppenschluessel

        #region AddArbeitszeitkontoStamm
        /// <summary>
        /// Appends a dated working-time account entry and mirrors its model number into
        /// ArbeitszeitkontoStammNummer by the newest-entry rule. The protected hours stay in the
        /// entry only.
        /// </summary>
        public void AddArbeitszeitkontoStamm(int nummerArbeitszeitmodell, decimal geschuetzteStunden, DateTime gueltigAb)
        {
            if (gueltigAb == DateTime.MinValue) { return; }
            DataArbeitszeitkontoStamm neuerEintrag = new DataArbeitszeitkontoStamm();
            neuerEintrag.GeschuetzteStunden = geschuetzteStunden;
            neuerEintrag.GueltigAb = gueltigAb;
            neuerEintrag.NummerArbeitszeitmodell = nummerArbeitszeitmodell;
            if (ArbeitszeitkontoStamm.Count < 1)
                ArbeitszeitkontoStammNummer = neuerEintrag.NummerArbeitszeitmodell;
            else if (ArbeitszeitkontoStamm.Max(v => v.GueltigAb) < neuerEintrag.GueltigAb)
                ArbeitszeitkontoStammNummer = neuerEintrag.NummerArbeitszeitmodell;
            ArbeitszeitkontoStamm.Add(neuerEintrag);
        }
        #endregion AddArbeitszeitkontoStamm

        #region AddEintrittAustritt
        /// <summary>
        /// Appends an employment period without any checks, so MinValue dates and duplicates are
        /// stored as given. It returns the new entry so the caller can set more on it, such as
        /// GrundAustritt, which otherwise stays Keiner. The employee's own Eintritt and Austritt
        /// are not changed.
        /// </summary>
        public DataEintrittAustritt AddEintrittAustritt(DateTime eintritt, DateTime austritt,
            decimal objectIdMaVertragsdaten)
        {
            DataEintrittAustritt neuerEintrag = new DataEintrittAustritt();
            neuerEintrag.Eintritt = eintritt;
            neuerEintrag.Austritt = austritt;
            neuerEintrag.ObjectIdMaVertragsdaten = objectIdMaVertragsdaten;
            EintrittAustritt.Add(neuerEintrag);
            return neuerEintrag;
        }
        #endregion AddEintrittAustritt

        #region AddFehlzeit
        /// <summary>
        /// Appends an absence period of a known type. Entries without a start date, or with
        /// Unbekannt as the type, are dropped. DatumBis is not checked, so an open period with
        /// DatumBis MinValue, or one that ends before it starts, is stored as given.
        /// </summary>
        public void AddFehlzeit(eFehlzeit fehlzeit, DateTime geburtsdatumKind, DateTime datumVon, DateTime datumBis)
        {
            if (datumVon == DateTime.MinValue) { return; }
            if (fehlzeit == eFehlzeit.Unbekannt) { return; }
            DataFehlzeit neuerEintrag = new DataFehlzeit();
            neuerEintrag.GeburtsdatumKind = geburtsdatumKind;
            neuerEintrag.Fehlzeit = fehlzeit;
            neuerEintrag.DatumBis = datumBis;
            neuerEintrag.DatumVon = datumVon;
            Fehlzeiten.Add(neuerEintrag);
        }
        #endregion AddFehlzeit

        #region AddMitarbeiterMonat

        /// <summary>
        /// Returns the evaluation entry for the month of abrechnungsdatum, creating it on the first
        /// request with Stichtag set to the date passed at that time. Later calls for any day of
        /// the same month return the same object, and its Stichtag keeps the first date.
        /// </summary>
        public DataLohnLuGMitarbeiterMonat GetMitarbeiterMonat(DateTime abrechnungsdatum)
        {
            // The key is year times 100 plus month: year 1999 month 12 gives 199912 and the
            // following January gives 200001. Keys therefore sort in calendar order, and the day
            // plays no part.
            int key = (abrechnungsdatum.Year * 100) + abrechnungsdatum.Month;
            if (!MitarbeiterMonatAuswertung.ContainsKey(key))
                MitarbeiterMonatAuswertung.Add(key, new DataLohnLuGMitarbeiterMonat() { Stichtag = abrechnungsdatum });
            return MitarbeiterMonatAuswertung[key];
        }

        #endregion

        #region SetIndividuelleDaten

        /// <summary>
        /// Applies one free-form data row, chosen by its short code, which is compared trimmed and
        /// in lowercase. Unlisted codes are ignored without error. kurzbezeichnung must not be null
        /// on any call, and beschreibung must not be null for a matching group row.
        /// </summary>
        public void SetIndividuelleDaten(string kurzbezeichnung, string beschreibung, decimal betrag, DateTime datum)
        {
            switch (kurzbezeichnung.Trim().ToLower())
            {
                // Both spellings, with and without a space, select the same group.
                case "gruppe 1":
                case "gruppe1":
                    IndividuelleGruppenbezeichnung1 = beschreibung.Trim();
                    // Math.Round uses banker's rounding by default, so 2.5 gives 2 and 3.5 gives
                    // 4. An amount outside the int range throws on the cast.
                    IndividuelleGruppennummer1 = (int)Math.Round(betrag);
                    break;
                case "gruppe 2":
                case "gruppe2":
                    IndividuelleGruppenbezeichnung2 = beschreibung.Trim();
                    IndividuelleGruppennummer2 = (int)Math.Round(betrag);
                    break;
                // For this code only datum is used; beschreibung and betrag are ignored.
                case "eintritt":
                    EintrittAbweichend = datum;
                    break;
            }
        }
        #endregion

        #endregion eintrag_add

    }
}
