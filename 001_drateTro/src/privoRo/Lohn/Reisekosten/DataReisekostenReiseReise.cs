/*
 * Holds the data of one travel leg in a travel expense record: its dates, start and end places,
 * vehicle and trip kind, currency and exchange rate, two posted amount positions, totals and
 * review flags. Every property stores its value through the base class SetProperty, so a bound
 * view can follow edits. The constructor calls Clear, which sets all properties to fixed defaults.
 * CopyFrom fills an instance from another instance or from the first entry of a list. A few
 * read-only properties build display text and a reference date from the stored values. The JSON
 * attributes control how Json.NET writes selected properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Mostly a flat record: apart from the defaults applied in Clear and the derived properties
    /// near the end, it holds no logic. The three interfaces are implemented only through the
    /// public properties declared here.
    /// </summary>
    public class DataReisekostenReiseReise : BindableBase, IReisekostenReisebestandteil, IReisekostenReisebestandteilVerbuchung, IReisekostenReisebestandteilFremdwaehrung
    {
        private int _belegnummer;

        /// <summary>
        /// Fields named Fk...LfdNr hold numeric keys of related records. Clear sets each to 0, and
        /// the class never checks them.
        /// </summary>
        private int _reisekostenReiseReiseLfdNr;
        private int _fkReisekostenReiseStammLfdNr;
        private int _fkWechselkursWaehrungLfdNr;
        private int _fkWechselkursLfdNr;
        private int _fkKreditorZahlungLfdNr;
        private int _fkAblageFileLfdNr;
        private int _fkReisekostenStammReisezielZielortLfdNr;
        private int _fkReisekostenStammReisezielStartortLfdNr;
        private int _fkReisekostenStammLandUstSteuerschluesselPosition1LfdNr;
        private int _fkReisekostenStammLandUstSteuerschluesselPosition2LfdNr;
        private int _fkDebitorLfdNr;
        private int _fkKostenstelleLfdNr;
        private int _fkProjektLfdNr;
        private int _xamarinSortierung;
        private int _desktopSortierung;

        /// <summary>
        /// These initializers only matter until the constructor runs, because Clear then assigns
        /// the same empty strings again through the property setters.
        /// </summary>
        private string _bezeichnung = "";
        private string _startort = "";
        private string _zielort = "";
        private string _notiz = "";
        private string _nameKategorie = "";
        private string _bearbeitungshinweisKontrolle = "";
        private string _bezeichnungPosition1 = "";
        private string _bezeichnungPosition2 = "";
        private string _kennzeichen = "";
        private string _bezeichnungButtonGeprueft = "";
        private string _xamarinIconname = "";

        /// <summary>
        /// DateTime.MinValue marks a date that has not been set; Clear sets all three dates to it,
        /// and Stichtag tests for it to decide which date to use.
        /// </summary>
        private DateTime _hinfahrt;
        private DateTime _rueckfahrt;
        private DateTime _belegdatum;

        /// <summary>
        /// The default of each flag comes from Clear, not from these initializers; Clear sets these
        /// flags to false again.
        /// </summary>
        private bool _isWeiterberechnen = false;
        private bool _isRueckfahrt = false;
        private bool _isBetraegeSindNetto = false;
        private bool _isFehlerAnzeigen = false;
        private bool _isFehlerEditieren = false;
        private bool _isGeprueft = false;
        private bool _isButtonGeprueftAnzeigen = false;
        private bool _isButtonFehlerAnzeigen = false;
        /// <summary>
        /// These two fields have no initializer, unlike the flags around them, but Clear sets both
        /// to true. Their DefaultValue(true) attributes match that.
        /// </summary>
        private bool _isEuro;
        private bool _isDeutscheUmsatzsteuer;
        private bool _isAuslaendischeUstErfassen = false;

        private decimal _entfernungAutomatisch = 0;
        private decimal _entfernungManuell = 0;

        private eFahrzeugtyp _fahrzeugtyp;
        private eArt _art;
        /// <summary>
        /// new Guid() is the same value as Guid.Empty, which Clear assigns again anyway.
        /// </summary>
        private Guid _belegId = new Guid();
        private Guid _vorschauId = new Guid();

        /// <summary>
        /// No initializer, so the field would be 0. Clear sets it to 1 through the property, so
        /// every constructed instance starts at a rate of 1 rather than 0.
        /// </summary>
        private decimal _wechselkurs;
        private decimal _betragWeiterberechnen = 0;
        private decimal _betragEigenanteil = 0;
        private decimal _betragPosition1 = 0;
        private decimal _betragPosition2 = 0;

        /// <summary>
        /// Default for both positions is the Unbekannt member, set in Clear.
        /// </summary>
        private DataReisekostenStammLohnart.eSonderfunktion _sonderfunktionPosition1;
        private DataReisekostenStammLohnart.eSonderfunktion _sonderfunktionPosition2;

        private DataReisekostenStammReisekostenrichtlinie.eZahlungsart _zahlungsart;

        /// <summary>
        /// Amount fields for the totals, advance and payout. Only Clear, CopyFrom and the property
        /// setters ever change them; the class computes none of them.
        /// </summary>
        private decimal _betragSummeWaehrung = 0;
        private decimal _bankgebuehrenProzent = 0;
        private decimal _betragSummeEuro = 0;
        private decimal _betragSummeEuroManuell = 0;
        private decimal _betragAnzahlung = 0;
        private decimal _betragAuszahlen = 0;

        private string _imageStatus = "";

        /// <summary>
        /// Construction always ends in a fully reset state. This also applies when Json.NET builds
        /// the object through this parameterless constructor: properties missing from the JSON keep
        /// Clear's values, for example Wechselkurs 1 and IsEuro true, instead of type defaults.
        /// </summary>
        public DataReisekostenReiseReise() : base()
        {
            // Runs after the base constructor, so SetProperty is already usable when Clear assigns
            // through the properties.
            Clear();
        }

        /// <summary>
        /// Resets every property to its starting value by going through the setters, not the
        /// fields, so any change handling in SetProperty also runs on reset. The constructor and
        /// both CopyFrom overloads call it for their empty cases. A property added to the class
        /// must be added here and in CopyFrom, or reset and copy will miss it.
        /// </summary>
        public void Clear()
        {
            ReisekostenReiseReiseLfdNr = 0;
            FkReisekostenReiseStammLfdNr = 0;
            FkWechselkursWaehrungLfdNr = 0;
            FkWechselkursLfdNr = 0;
            FkKreditorZahlungLfdNr = 0;
            FkAblageFileLfdNr = 0;
            FkReisekostenStammReisezielZielortLfdNr = 0;
            FkReisekostenStammReisezielStartortLfdNr = 0;
            FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = 0;
            FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = 0;
            Bezeichnung = "";
            Startort = "";
            Zielort = "";
            BearbeitungshinweisKontrolle = "";
            BezeichnungPosition1 = "";
            BezeichnungPosition2 = "";
            ImageStatus = "";
            Kennzeichen = "";
            BezeichnungButtonGeprueft = "";
            XamarinIconname = "";

            XamarinSortierung = 0;
            DesktopSortierung = 0;

            // MinValue, not a real date, is the "unset" marker that Stichtag relies on.
            Hinfahrt = DateTime.MinValue;
            Rueckfahrt = DateTime.MinValue;
            Belegdatum = DateTime.MinValue;

            IsRueckfahrt = false;
            IsWeiterberechnen = false;
            IsBetraegeSindNetto = false;
            IsFehlerAnzeigen = false;
            IsFehlerEditieren = false;
            IsGeprueft = false;
            IsButtonGeprueftAnzeigen = false;
            IsButtonFehlerAnzeigen = false;
            // Default is euro with a rate of 1 and German VAT. This matches the DefaultValue(true)
            // attributes on IsEuro and IsDeutscheUmsatzsteuer.
            IsEuro = true;
            IsDeutscheUmsatzsteuer = true;
            IsAuslaendischeUstErfassen = false;

            FkDebitorLfdNr = 0;
            FkKostenstelleLfdNr = 0;
            FkProjektLfdNr = 0;
            Notiz = "";
            NameKategorie = "";


            EntfernungAutomatisch = decimal.Zero;
            EntfernungManuell = decimal.Zero;

            // Pkw and Dienstfahrt are the members with value 0, so these two lines give the same
            // result as default(T) for both enums.
            Fahrzeugtyp = eFahrzeugtyp.Pkw;
            Art = eArt.Dienstfahrt;
            BelegId = Guid.Empty;
            VorschauId = Guid.Empty;

            // A rate of 1 leaves an amount unchanged whether it is multiplied or divided by the
            // rate, so a fresh euro record needs no real rate.
            Wechselkurs = decimal.One;
            Belegnummer = 0;
            BankgebuehrenProzent = decimal.Zero;
            BetragPosition1 = decimal.Zero;
            BetragPosition2 = decimal.Zero;
            BetragWeiterberechnen = decimal.Zero;
            BetragSummeWaehrung = decimal.Zero;
            BetragSummeEuro = decimal.Zero;
            BetragSummeEuroManuell = decimal.Zero;
            BetragAnzahlung = decimal.Zero;
            BetragAuszahlen = decimal.Zero;
            BetragEigenanteil = decimal.Zero;

            // Neither Sonderfunktion is chosen until a caller assigns one.
            SonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.Unbekannt;
            SonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.Unbekannt;

            // Zahlungsart also starts at its Unbekannt member until a caller sets it.
            Zahlungsart = DataReisekostenStammReisekostenrichtlinie.eZahlungsart.Unbekannt;
        }

        /// <summary>
        /// Copies the values of the same properties that Clear resets, one assignment each, through
        /// the setters. The members are strings, numbers, enums, DateTime and Guid, none of which
        /// this class can change in place, so the two instances share no state that this class can
        /// mutate afterwards. The source object is not changed.
        /// </summary>
        public void CopyFrom(DataReisekostenReiseReise source)
        {
            // A null source gives the same result as a new instance rather than an exception. It
            // also keeps no values from before the call.
            if (source == null)
            {
                Clear();
                return;
            }

            // The order of assignments does not matter for the result, because no setter here
            // reads another property.
            ReisekostenReiseReiseLfdNr = source.ReisekostenReiseReiseLfdNr;
            FkReisekostenReiseStammLfdNr = source.FkReisekostenReiseStammLfdNr;
            FkWechselkursWaehrungLfdNr = source.FkWechselkursWaehrungLfdNr;
            FkWechselkursLfdNr = source.FkWechselkursLfdNr;
            FkKreditorZahlungLfdNr = source.FkKreditorZahlungLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkReisekostenStammReisezielZielortLfdNr = source.FkReisekostenStammReisezielZielortLfdNr;
            FkReisekostenStammReisezielStartortLfdNr = source.FkReisekostenStammReisezielStartortLfdNr;
            FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = source.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr;
            FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = source.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr;
            Bezeichnung = source.Bezeichnung;
            Startort = source.Startort;
            Zielort = source.Zielort;
            ImageStatus = source.ImageStatus;
            Kennzeichen = source.Kennzeichen;
            BezeichnungButtonGeprueft = source.BezeichnungButtonGeprueft;

            // Both trip dates are copied together with IsRueckfahrt further down, so Stichtag on
            // the copy picks the same date as on the source.
            Hinfahrt = source.Hinfahrt;
            Rueckfahrt = source.Rueckfahrt;
            Belegnummer = source.Belegnummer;
            XamarinIconname = source.XamarinIconname;
            XamarinSortierung = source.XamarinSortierung;
            DesktopSortierung = source.DesktopSortierung;


            Belegdatum = source.Belegdatum;

            IsRueckfahrt = source.IsRueckfahrt;
            IsWeiterberechnen = source.IsWeiterberechnen;
            IsBetraegeSindNetto = source.IsBetraegeSindNetto;
            IsFehlerAnzeigen = source.IsFehlerAnzeigen;
            IsFehlerEditieren = source.IsFehlerEditieren;
            IsGeprueft = source.IsGeprueft;
            IsButtonGeprueftAnzeigen = source.IsButtonGeprueftAnzeigen;
            IsButtonFehlerAnzeigen = source.IsButtonFehlerAnzeigen;
            IsEuro = source.IsEuro;
            IsDeutscheUmsatzsteuer = source.IsDeutscheUmsatzsteuer;
            IsAuslaendischeUstErfassen = source.IsAuslaendischeUstErfassen;

            FkDebitorLfdNr = source.FkDebitorLfdNr;
            FkKostenstelleLfdNr = source.FkKostenstelleLfdNr;
            FkProjektLfdNr = source.FkProjektLfdNr;
            Notiz = source.Notiz;
            NameKategorie = source.NameKategorie;
            BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
            BezeichnungPosition1 = source.BezeichnungPosition1;
            BezeichnungPosition2 = source.BezeichnungPosition2;

            EntfernungAutomatisch = source.EntfernungAutomatisch;
            EntfernungManuell = source.EntfernungManuell;

            Fahrzeugtyp = source.Fahrzeugtyp;
            Art = source.Art;
            BelegId = source.BelegId;
            VorschauId = source.VorschauId;

            Wechselkurs = source.Wechselkurs;
            BankgebuehrenProzent = source.BankgebuehrenProzent;
            BetragPosition1 = source.BetragPosition1;
            BetragPosition2 = source.BetragPosition2;
            BetragAnzahlung = source.BetragAnzahlung;
            BetragSummeWaehrung = source.BetragSummeWaehrung;
            BetragSummeEuro = source.BetragSummeEuro;
            BetragSummeEuroManuell = source.BetragSummeEuroManuell;
            BetragAuszahlen = source.BetragAuszahlen;
            BetragWeiterberechnen = source.BetragWeiterberechnen;
            BetragEigenanteil = source.BetragEigenanteil;

            SonderfunktionPosition1 = source.SonderfunktionPosition1;
            SonderfunktionPosition2 = source.SonderfunktionPosition2;

            Zahlungsart = source.Zahlungsart;
        }

        /// <summary>
        /// Takes only the first element of the list; any further entries are ignored. This suits a
        /// lookup that returns at most one matching row as a list.
        /// </summary>
        public void CopyFrom(List<DataReisekostenReiseReise> liste)
        {
            // A null or empty list clears this instance instead of leaving the old values. For
            // example, an empty list after a failed lookup leaves the instance in its
            // just-constructed state.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If the first element is itself null, the single-item overload clears this instance
            // as well.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// All stored properties follow this pattern: the getter returns the backing field and the
        /// setter passes it by ref to SetProperty of the base class. Assign through the property,
        /// not the field, so the base class sees each change.
        /// </summary>
        public int ReisekostenReiseReiseLfdNr
        {
            get { return _reisekostenReiseReiseLfdNr; }
            set { SetProperty(ref _reisekostenReiseReiseLfdNr, value); }
        }

        public int FkReisekostenReiseStammLfdNr
        {
            get { return _fkReisekostenReiseStammLfdNr; }
            set { SetProperty(ref _fkReisekostenReiseStammLfdNr, value); }
        }

        public int FkWechselkursWaehrungLfdNr
        {
            get { return _fkWechselkursWaehrungLfdNr; }
            set { SetProperty(ref _fkWechselkursWaehrungLfdNr, value); }
        }

        public int FkWechselkursLfdNr
        {
            get { return _fkWechselkursLfdNr; }
            set { SetProperty(ref _fkWechselkursLfdNr, value); }
        }

        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }
            set { SetProperty(ref _fkAblageFileLfdNr, value); }
        }

        public int FkDebitorLfdNr
        {
            get { return _fkDebitorLfdNr; }
            set { SetProperty(ref _fkDebitorLfdNr, value); }
        }

        public int FkKreditorZahlungLfdNr
        {
            get { return _fkKreditorZahlungLfdNr; }
            set { SetProperty(ref _fkKreditorZahlungLfdNr, value); }
        }

        public int FkKostenstelleLfdNr
        {
            get { return _fkKostenstelleLfdNr; }
            set { SetProperty(ref _fkKostenstelleLfdNr, value); }
        }

        public int FkProjektLfdNr
        {
            get { return _fkProjektLfdNr; }
            set { SetProperty(ref _fkProjektLfdNr, value); }
        }

        public int FkReisekostenStammReisezielZielortLfdNr
        {
            get { return _fkReisekostenStammReisezielZielortLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReisezielZielortLfdNr, value); }
        }

        public int FkReisekostenStammReisezielStartortLfdNr
        {
            get { return _fkReisekostenStammReisezielStartortLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReisezielStartortLfdNr, value); }
        }

        public int FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr
        {
            get { return _fkReisekostenStammLandUstSteuerschluesselPosition1LfdNr; }
            set { SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselPosition1LfdNr, value); }
        }

        public int FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr
        {
            get { return _fkReisekostenStammLandUstSteuerschluesselPosition2LfdNr; }
            set { SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselPosition2LfdNr, value); }
        }

        public int Belegnummer
        {
            get { return _belegnummer; }
            set { SetProperty(ref _belegnummer, value); }
        }

        /// <summary>
        /// Include makes Json.NET write the property even when it equals its default. This setting
        /// on the property overrides a serializer-wide setting that would otherwise leave default
        /// values out. DefaultValue("") documents the empty string that Clear sets.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Startort
        {
            get { return _startort; }
            set { SetProperty(ref _startort, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zielort
        {
            get { return _zielort; }
            set { SetProperty(ref _zielort, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Notiz
        {
            get { return _notiz; }
            set { SetProperty(ref _notiz, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string NameKategorie
        {
            get { return _nameKategorie; }
            set { SetProperty(ref _nameKategorie, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BearbeitungshinweisKontrolle
        {
            get { return _bearbeitungshinweisKontrolle; }
            set { SetProperty(ref _bearbeitungshinweisKontrolle, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungPosition1
        {
            get { return _bezeichnungPosition1; }
            set { SetProperty(ref _bezeichnungPosition1, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungPosition2
        {
            get { return _bezeichnungPosition2; }
            set { SetProperty(ref _bezeichnungPosition2, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kennzeichen
        {
            get { return _kennzeichen; }
            set { SetProperty(ref _kennzeichen, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungButtonGeprueft
        {
            get { return _bezeichnungButtonGeprueft; }
            set { SetProperty(ref _bezeichnungButtonGeprueft, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string XamarinIconname
        {
            get { return _xamarinIconname; }
            set { SetProperty(ref _xamarinIconname, value); }
        }

        /// <summary>
        /// XamarinSortierung and DesktopSortierung are separate integers, so the two sort orders
        /// can differ. This class never reads either one.
        /// </summary>
        public int XamarinSortierung
        {
            get { return _xamarinSortierung; }
            set { SetProperty(ref _xamarinSortierung, value); }
        }

        public int DesktopSortierung
        {
            get { return _desktopSortierung; }
            set { SetProperty(ref _desktopSortierung, value); }
        }

        public DateTime Hinfahrt
        {
            get { return _hinfahrt; }
            set { SetProperty(ref _hinfahrt, value); }
        }

        public DateTime Rueckfahrt
        {
            get { return _rueckfahrt; }
            set { SetProperty(ref _rueckfahrt, value); }
        }

        public DateTime Belegdatum
        {
            get { return _belegdatum; }
            set { SetProperty(ref _belegdatum, value); }
        }

        public bool IsWeiterberechnen
        {
            get { return _isWeiterberechnen; }
            set { SetProperty(ref _isWeiterberechnen, value); }
        }

        public bool IsRueckfahrt
        {
            get { return _isRueckfahrt; }
            set { SetProperty(ref _isRueckfahrt, value); }
        }

        public bool IsBetraegeSindNetto
        {
            get { return _isBetraegeSindNetto; }
            set { SetProperty(ref _isBetraegeSindNetto, value); }
        }

        public bool IsFehlerAnzeigen
        {
            get { return _isFehlerAnzeigen; }
            set { SetProperty(ref _isFehlerAnzeigen, value); }
        }

        public bool IsFehlerEditieren
        {
            get { return _isFehlerEditieren; }
            set { SetProperty(ref _isFehlerEditieren, value); }
        }

        public bool IsGeprueft
        {
            get { return _isGeprueft; }
            set { SetProperty(ref _isGeprueft, value); }
        }

        public bool IsButtonGeprueftAnzeigen
        {
            get { return _isButtonGeprueftAnzeigen; }
            set { SetProperty(ref _isButtonGeprueftAnzeigen, value); }
        }

        public bool IsButtonFehlerAnzeigen
        {
            get { return _isButtonFehlerAnzeigen; }
            set { SetProperty(ref _isButtonFehlerAnzeigen, value); }
        }

        /// <summary>
        /// Forced into the JSON with DefaultValue(true), so the value is written even when it is
        /// true, the value set by Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsEuro
        {
            get { return _isEuro; }
            set { SetProperty(ref _isEuro, value); }
        }

        /// <summary>
        /// Same handling as IsEuro: always written, with true as the documented default from Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsDeutscheUmsatzsteuer
        {
            get { return _isDeutscheUmsatzsteuer; }
            set { SetProperty(ref _isDeutscheUmsatzsteuer, value); }
        }

        public bool IsAuslaendischeUstErfassen
        {
            get { return _isAuslaendischeUstErfassen; }
            set { SetProperty(ref _isAuslaendischeUstErfassen, value); }
        }

        /// <summary>
        /// Written to JSON even when empty, like the other string properties marked this way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ImageStatus
        {
            get { return _imageStatus; }
            set { SetProperty(ref _imageStatus, value); }
        }

        public decimal EntfernungAutomatisch
        {
            get { return _entfernungAutomatisch; }
            set { SetProperty(ref _entfernungAutomatisch, value); }
        }

        public decimal EntfernungManuell
        {
            get { return _entfernungManuell; }
            set { SetProperty(ref _entfernungManuell, value); }
        }

        public eFahrzeugtyp Fahrzeugtyp
        {
            get { return _fahrzeugtyp; }
            set { SetProperty(ref _fahrzeugtyp, value); }
        }

        public eArt Art
        {
            get { return _art; }
            set { SetProperty(ref _art, value); }
        }

        public Guid BelegId
        {
            get { return _belegId; }
            set { SetProperty(ref _belegId, value); }
        }

        public Guid VorschauId
        {
            get { return _vorschauId; }
            set { SetProperty(ref _vorschauId, value); }
        }

        /// <summary>
        /// Always written to JSON, even at the default rate of 1 that Clear sets.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(1)]
        public decimal Wechselkurs
        {
            get { return _wechselkurs; }
            set { SetProperty(ref _wechselkurs, value); }
        }

        public decimal BetragWeiterberechnen
        {
            get { return _betragWeiterberechnen; }
            set { SetProperty(ref _betragWeiterberechnen, value); }
        }

        public decimal BetragEigenanteil
        {
            get { return _betragEigenanteil; }
            set { SetProperty(ref _betragEigenanteil, value); }
        }

        public decimal BetragPosition1
        {
            get { return _betragPosition1; }
            set { SetProperty(ref _betragPosition1, value); }
        }

        public decimal BetragPosition2
        {
            get { return _betragPosition2; }
            set { SetProperty(ref _betragPosition2, value); }
        }

        public DataReisekostenStammLohnart.eSonderfunktion SonderfunktionPosition1
        {
            get { return _sonderfunktionPosition1; }
            set { SetProperty(ref _sonderfunktionPosition1, value); }
        }

        public DataReisekostenStammLohnart.eSonderfunktion SonderfunktionPosition2
        {
            get { return _sonderfunktionPosition2; }
            set { SetProperty(ref _sonderfunktionPosition2, value); }
        }

        public DataReisekostenStammReisekostenrichtlinie.eZahlungsart Zahlungsart
        {
            get { return _zahlungsart; }
            set { SetProperty(ref _zahlungsart, value); }
        }

        public decimal BetragSummeWaehrung
        {
            get { return _betragSummeWaehrung; }
            set { SetProperty(ref _betragSummeWaehrung, value); }
        }

        public decimal BankgebuehrenProzent
        {
            get { return _bankgebuehrenProzent; }
            set { SetProperty(ref _bankgebuehrenProzent, value); }
        }

        public decimal BetragSummeEuro
        {
            get { return _betragSummeEuro; }
            set { SetProperty(ref _betragSummeEuro, value); }
        }

        public decimal BetragSummeEuroManuell
        {
            get { return _betragSummeEuroManuell; }
            set { SetProperty(ref _betragSummeEuroManuell, value); }
        }

        public decimal BetragAnzahlung
        {
            get { return _betragAnzahlung; }
            set { SetProperty(ref _betragAnzahlung, value); }
        }

        public decimal BetragAuszahlen
        {
            get { return _betragAuszahlen; }
            set { SetProperty(ref _betragAuszahlen, value); }
        }

        /// <summary>
        /// Derived text, excluded from JSON, so it is rebuilt from its parts and never stored.
        /// </summary>
        [JsonIgnore]
        public string TextBlau
        {
            // Always puts one space between the two parts, so NameKategorie "Taxi" and Bezeichnung
            // "Flughafen" give "Taxi Flughafen". When both are empty the result is a single space,
            // not an empty string.
            get { return NameKategorie + " " + Bezeichnung; }
        }

        [JsonIgnore]
        public string TextSchwarz
        {
            // Trims each place, adds the " - " separator only when a start place exists, and wraps
            // the result in parentheses. Examples: " Berlin " and "Hamburg" give "(Berlin -
            // Hamburg)"; only "Hamburg" gives "(Hamburg)"; only "Berlin" gives "(Berlin - )"; both
            // blank gives "()".
            get { return "(" + (string.IsNullOrWhiteSpace(Startort) ? "" : Startort.Trim() + " - ") + (string.IsNullOrWhiteSpace(Zielort) ? "" : Zielort.Trim()) + ")"; }
        }

        [JsonIgnore]
        public DateTime Stichtag
        {
            // Chooses the reference date for this leg by priority: return date, then outward date,
            // then document date. A date equal to MinValue counts as unset.
            get
            {
                // The return date wins only when it is set and IsRueckfahrt is true. A stored
                // return date with IsRueckfahrt false is ignored.
                if (Rueckfahrt != DateTime.MinValue && IsRueckfahrt) return Rueckfahrt;
                // Example: Hinfahrt 3 March, Rueckfahrt 5 March, IsRueckfahrt false; the line
                // above is skipped and 3 March is returned here.
                if (Hinfahrt != DateTime.MinValue) return Hinfahrt;
                // Reached when neither trip date applies. If Belegdatum is also unset, the result
                // is DateTime.MinValue, as it is right after Clear.
                return Belegdatum;
            }
        }

        [JsonIgnore]
        public string Bestandteil
        {
            // Constant name of this part type. It is excluded from JSON and is the same for every
            // instance.
            get { return "Reise"; }
        }

        /// <summary>
        /// Values are numbered explicitly, so a stored or serialized Art maps to the same member
        /// even if members are reordered. Changing a number changes the meaning of data already
        /// written.
        /// </summary>
        public enum eArt
        {
            Dienstfahrt = 0,
            ErsteTaetigkeitsstaette = 1,
            Familienheimfahrt = 2,
            Flugreise = 3,
            Busfahrt = 4,
            Mietwagen = 5,
            Taxi = 6,
            Zugfahrt = 7,
            FirmenwagenDienstfahrt = 8,
            FirmenwagenFamilienheimfahrt = 9,
            FirmenwagenErsteTaetigkeitsstaette = 10,
            Oepnv = 11
        }

        /// <summary>
        /// Pkw is 0 and therefore also the default(T) value, the same as the value that Clear sets.
        /// </summary>
        public enum eFahrzeugtyp
        {
            Pkw = 0,
            Kraftrad = 1,
            MopedMofa = 2,
            Fahrrad = 3
        }

        /// <summary>
        /// Static, so it needs no instance. The entries are in enum order, each pairing a value
        /// with a text key.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFahrzeugtyp>> TableFahrzeugtyp
        {
            get
            {
                // Each get builds a new list, so a caller can change or re-sort the returned list
                // without affecting other callers. The cost is a new allocation on every access.
                return new List<DataCombobox<DataReisekostenReiseReise.eFahrzeugtyp>>()
                {
                    new DataCombobox<eFahrzeugtyp>(){Wert=eFahrzeugtyp.Pkw, BezeichnungKey="Combobox-Pkw"},
                    new DataCombobox<eFahrzeugtyp>(){Wert=eFahrzeugtyp.Kraftrad, BezeichnungKey="Combobox-Kraftrad"},
                    new DataCombobox<eFahrzeugtyp>(){Wert=eFahrzeugtyp.MopedMofa, BezeichnungKey="Combobox-MopedMofa"},
                    new DataCombobox<eFahrzeugtyp>(){Wert=eFahrzeugtyp.Fahrrad, BezeichnungKey="Combobox-Fahrrad"},
                };
            }
        }
    }
}
