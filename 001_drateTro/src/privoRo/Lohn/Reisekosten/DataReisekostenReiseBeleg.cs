/*
 * Holds one travel-expense receipt as a bindable record of foreign keys, texts, flags, amounts, a
 * date, a payment type, a receipt kind and two Guids, each stored in a private field behind a
 * property whose setter calls the BindableBase helper SetProperty or SetPropertyEx. The
 * constructor runs Clear, which puts every property back to its default. CopyFrom overwrites every
 * property from another instance, or from the first element of a list, and falls back to Clear
 * when there is nothing to copy. Newtonsoft attributes force several properties into the JSON even
 * at their default values, while the computed read-only properties at the end are left out of
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Amounts, rates and sums are only stored here; no member of this class computes one from
    /// another, so whatever fills them must keep them consistent.
    /// </summary>
    public class DataReisekostenReiseBeleg : BindableBase, IReisekostenReisebestandteil, IReisekostenReisebestandteilVerbuchung, IReisekostenReisebestandteilFremdwaehrung
    {
        // CONST int
        public enum eArtRueckzahlung
        {
            /// <summary>
            /// The numbers are set explicitly because Newtonsoft writes enum values as their
            /// numbers unless a converter is configured, so renumbering would change stored JSON;
            /// Clear picks Sonstiges, not the zero value Vma.
            /// </summary>
            Vma = 0,
            Sonstiges = 1
        }

        // CONST int
        public enum eBelegart
        {
            /// <summary>
            /// Beleg is 0, so both a bare field default and Clear give Beleg as the receipt kind.
            /// </summary>
            Beleg = 0,
            Eigenbeleg = 1,
            Rueckzahlung = 2,
            Kreditkarte = 3
        }

        // VARIABLE int
        private int _belegnummer;
        /// <summary>
        /// Clear sets these key numbers to 0 and CopyFrom copies them one by one, so a new key
        /// field needs a line in both methods.
        /// </summary>
        private int _reisekostenReiseBelegLfdNr;
        private int _fkReisekostenReiseStammLfdNr;
        private int _fkWechselkursWaehrungLfdNr;
        private int _fkWechselkursLfdNr;
        private int _fkAblageFileLfdNr;
        private int _fkDebitorLfdNr;
        private int _fkKreditorZahlungLfdNr;
        private int _fkKostenstelleLfdNr;
        private int _fkProjektLfdNr;
        private int _fkReisekostenStammKostenart1LfdNr;
        private int _fkReisekostenStammKostenart2LfdNr;
        private int _fkReisekostenStammKostenart3LfdNr;
        private int _fkReisekostenStammLandUstSteuerschluesselPosition1LfdNr;
        private int _fkReisekostenStammLandUstSteuerschluesselPosition2LfdNr;
        private int _fkReisekostenStammLandUstSteuerschluesselPosition3LfdNr;
        /// <summary>
        /// Two independent sort orders, each reset to 0 by Clear and copied by CopyFrom.
        /// </summary>
        private int _xamarinSortierung;
        private int _desktopSortierung;

        // VARIABLE decimal
        private decimal _wechselkurs;
        private decimal _bankgebuehrenProzent;
        private decimal _betragWeiterberechnen;
        private decimal _betragEigenanteil;
        private decimal _betragPosition1;
        private decimal _betragPosition2;
        private decimal _betragPosition3;
        private decimal _betragSummeWaehrung;
        private decimal _betragSummeEuro;
        /// <summary>
        /// Kept beside _betragSummeEuro as a separate value; nothing in this class chooses between
        /// the two or keeps them in step.
        /// </summary>
        private decimal _betragSummeEuroManuell;
        private decimal _betragAnzahlung;
        private decimal _betragAuszahlen;

        // VARIABLE string
        private string _bezeichnung = "";
        private string _notiz = "";
        private string _nameKategorie = "";
        private string _bearbeitungshinweisKontrolle = "";
        private string _zahlungsempfaenger = "";
        private string _begruendungEigenbeleg = "";
        private string _xamarinIconname = "";
        private string _nameKostenarten = "";
        private string _imageStatus = "";
        private string _bezeichnungButtonGeprueft = "";

        // VARIABLE bool
        private bool _isWeiterberechnen;
        private bool _isBetraegeSindNetto;
        private bool _isAuslaendischeUstErfassen;
        private bool _isFehlerAnzeigen;
        private bool _isFehlerEditieren;
        private bool _isGeprueft;
        private bool _isButtonGeprueftAnzeigen;
        private bool _isButtonFehlerAnzeigen;
        /// <summary>
        /// The CLR default for these two flags is false, but Clear sets both to true, so a
        /// constructed object starts with IsEuro and IsDeutscheUmsatzsteuer true.
        /// </summary>
        private bool _isEuro;
        private bool _isDeutscheUmsatzsteuer;

        // VARIABLE DateTime
        private DateTime _belegdatum;

        // VARIABLE Enumeration
        private DataReisekostenStammReisekostenrichtlinie.eZahlungsart _zahlungsart;
        private eArtRueckzahlung _artRueckzahlung;

        // VARIABLE Guid
        private Guid _vorschauId;
        private eBelegart _belegart;
        private Guid _belegId;

        /// <summary>
        /// Calling Clear here is what gives a new object its non-zero defaults: exchange rate 1,
        /// IsEuro and IsDeutscheUmsatzsteuer true, and ArtRueckzahlung Sonstiges.
        /// </summary>
        public DataReisekostenReiseBeleg()
        {
            Clear();
        }

        /// <summary>
        /// Assigns through the properties rather than the fields, so the same setter path runs as
        /// for any other change; its defaults agree with the DefaultValue attributes below: empty
        /// strings, rate 1, true for IsEuro and IsDeutscheUmsatzsteuer, and Sonstiges.
        /// </summary>
        public void Clear()
        {
            //--Fremdschlüssel
            ReisekostenReiseBelegLfdNr = 0;
            FkReisekostenReiseStammLfdNr = 0;
            FkWechselkursWaehrungLfdNr = 0;
            FkWechselkursLfdNr = 0;
            FkDebitorLfdNr = 0;
            FkKostenstelleLfdNr = 0;
            FkProjektLfdNr = 0;
            FkKreditorZahlungLfdNr = 0;
            FkAblageFileLfdNr = 0;
            FkReisekostenStammKostenart1LfdNr = 0;
            FkReisekostenStammKostenart2LfdNr = 0;
            FkReisekostenStammKostenart3LfdNr = 0;
            FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = 0;
            FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = 0;
            FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr = 0;

            //--Texte
            Bezeichnung = "";
            Notiz = "";
            NameKategorie = "";
            BearbeitungshinweisKontrolle = "";
            ImageStatus = "";
            BezeichnungButtonGeprueft = "";
            Zahlungsempfaenger = "";
            BegruendungEigenbeleg = "";
            XamarinIconname = "";
            NameKostenarten = "";

            //--Integer
            XamarinSortierung = 0;
            DesktopSortierung = 0;

            //--DateTimes
            Belegdatum = DateTime.MinValue;

            //--Bool
            IsWeiterberechnen = false;
            IsBetraegeSindNetto = false;
            IsFehlerEditieren = false;
            IsFehlerAnzeigen = false;
            IsGeprueft = false;
            IsButtonGeprueftAnzeigen = false;
            IsButtonFehlerAnzeigen = false;
            // Together with Wechselkurs = 1 below, a cleared receipt stands for euro amounts at a
            // rate of 1.
            IsEuro = true;
            IsDeutscheUmsatzsteuer = true;
            IsAuslaendischeUstErfassen = false;

            //--Werte
            Wechselkurs = 1;
            Belegnummer = 0;
            BankgebuehrenProzent = 0;
            BetragPosition1 = 0;
            BetragPosition2 = 0;
            BetragPosition3 = 0;
            BetragWeiterberechnen = 0;
            BetragSummeWaehrung = 0;
            BetragSummeEuro = 0;
            BetragSummeEuroManuell = 0;
            BetragAnzahlung = 0;
            BetragAuszahlen = 0;
            BetragEigenanteil = 0;

            BelegId = Guid.Empty;
            VorschauId = Guid.Empty;

            //--Auswahllisten
            Zahlungsart = DataReisekostenStammReisekostenrichtlinie.eZahlungsart.Unbekannt;
            Belegart = DataReisekostenReiseBeleg.eBelegart.Beleg;
            // Sonstiges is set on purpose instead of the enum's zero value Vma, and it matches the
            // DefaultValue on ArtRueckzahlung.
            ArtRueckzahlung = eArtRueckzahlung.Sonstiges;
        }

        /// <summary>
        /// Copies each property of source through its setter; all members are value types or
        /// strings, so the two objects share no mutable state afterwards. A null source clears this
        /// object instead of throwing.
        /// </summary>
        public void CopyFrom(DataReisekostenReiseBeleg source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // FK
            ReisekostenReiseBelegLfdNr = source.ReisekostenReiseBelegLfdNr;
            FkReisekostenReiseStammLfdNr = source.FkReisekostenReiseStammLfdNr;
            FkWechselkursWaehrungLfdNr = source.FkWechselkursWaehrungLfdNr;
            FkWechselkursLfdNr = source.FkWechselkursLfdNr;
            FkDebitorLfdNr = source.FkDebitorLfdNr;
            FkKostenstelleLfdNr = source.FkKostenstelleLfdNr;
            FkProjektLfdNr = source.FkProjektLfdNr;
            FkKreditorZahlungLfdNr = source.FkKreditorZahlungLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkReisekostenStammKostenart1LfdNr = source.FkReisekostenStammKostenart1LfdNr;
            FkReisekostenStammKostenart2LfdNr = source.FkReisekostenStammKostenart2LfdNr;
            FkReisekostenStammKostenart3LfdNr = source.FkReisekostenStammKostenart3LfdNr;
            FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = source.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr;
            FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = source.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr;
            FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr = source.FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr;

            // BASIS
            Belegart = source.Belegart;
            Belegnummer = source.Belegnummer;
            Bezeichnung = source.Bezeichnung;
            BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
            Notiz = source.Notiz;
            ImageStatus = source.ImageStatus;
            BezeichnungButtonGeprueft = source.BezeichnungButtonGeprueft;
            Zahlungsempfaenger = source.Zahlungsempfaenger;
            BegruendungEigenbeleg = source.BegruendungEigenbeleg;
            BelegId = source.BelegId;
            VorschauId = source.VorschauId;
            Belegdatum = source.Belegdatum;

            NameKategorie = source.NameKategorie;
            NameKostenarten = source.NameKostenarten;

            XamarinIconname = source.XamarinIconname;
            XamarinSortierung = source.XamarinSortierung;
            DesktopSortierung = source.DesktopSortierung;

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

            Wechselkurs = source.Wechselkurs;
            BankgebuehrenProzent = source.BankgebuehrenProzent;
            BetragPosition1 = source.BetragPosition1;
            BetragPosition2 = source.BetragPosition2;
            BetragPosition3 = source.BetragPosition3;
            BetragSummeWaehrung = source.BetragSummeWaehrung;
            BetragSummeEuro = source.BetragSummeEuro;
            BetragSummeEuroManuell = source.BetragSummeEuroManuell;
            BetragAnzahlung = source.BetragAnzahlung;
            BetragAuszahlen = source.BetragAuszahlen;
            BetragWeiterberechnen = source.BetragWeiterberechnen;
            BetragEigenanteil = source.BetragEigenanteil;

            Zahlungsart = source.Zahlungsart;
            ArtRueckzahlung = source.ArtRueckzahlung;
        }

        /// <summary>
        /// Copies only liste[0] and ignores the remaining elements, so a list of three receipts
        /// leaves this object equal to the first one. A null or empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataReisekostenReiseBeleg> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        // Properties für Integer
        public int ReisekostenReiseBelegLfdNr
        {
            get { return _reisekostenReiseBelegLfdNr; }
            set { SetProperty(ref _reisekostenReiseBelegLfdNr, value); }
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

        public int FkReisekostenStammKostenart1LfdNr
        {
            get { return _fkReisekostenStammKostenart1LfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostenart1LfdNr, value); }
        }

        public int FkReisekostenStammKostenart2LfdNr
        {
            get { return _fkReisekostenStammKostenart2LfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostenart2LfdNr, value); }
        }

        public int FkReisekostenStammKostenart3LfdNr
        {
            get { return _fkReisekostenStammKostenart3LfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostenart3LfdNr, value); }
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

        public int FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr
        {
            get { return _fkReisekostenStammLandUstSteuerschluesselPosition3LfdNr; }
            set { SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselPosition3LfdNr, value); }
        }

        public int Belegnummer
        {
            get { return _belegnummer; }
            set { SetProperty(ref _belegnummer, value); }
        }

        // Properties für Texte
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            // SetPropertyEx also passes the name TextSchwarz, the computed property built from
            // Bezeichnung and NameKostenarten, which plain SetProperty calls do not.
            set { SetPropertyEx(ref _bezeichnung, value, "TextSchwarz"); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft write this property even when its value
        /// equals the DefaultValue given.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Notiz
        {
            get { return _notiz; }
            set { SetProperty(ref _notiz, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string NameKategorie
        {
            get { return _nameKategorie; }
            // Passes the name TextBlau, which returns this value unchanged.
            set { SetPropertyEx(ref _nameKategorie, value, "TextBlau"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BearbeitungshinweisKontrolle
        {
            get { return _bearbeitungshinweisKontrolle; }
            set { SetProperty(ref _bearbeitungshinweisKontrolle, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Zahlungsempfaenger
        {
            get { return _zahlungsempfaenger; }
            set { SetProperty(ref _zahlungsempfaenger, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BegruendungEigenbeleg
        {
            get { return _begruendungEigenbeleg; }
            set { SetProperty(ref _begruendungEigenbeleg, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string XamarinIconname
        {
            get { return _xamarinIconname; }
            set { SetProperty(ref _xamarinIconname, value); }
        }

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

        public DateTime Belegdatum
        {
            get { return _belegdatum; }
            set { SetProperty(ref _belegdatum, value); }
        }

        // Properties für Werte
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(1)]
        public decimal Wechselkurs
        {
            // With the Include handling, a rate of 1 is still written to JSON rather than left
            // out.
            get { return _wechselkurs; }
            set { SetProperty(ref _wechselkurs, value); }
        }

        public decimal BankgebuehrenProzent
        {
            get { return _bankgebuehrenProzent; }
            set { SetProperty(ref _bankgebuehrenProzent, value); }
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

        public decimal BetragPosition3
        {
            get { return _betragPosition3; }
            set { SetProperty(ref _betragPosition3, value); }
        }

        public decimal BetragSummeWaehrung
        {
            get { return _betragSummeWaehrung; }
            set { SetProperty(ref _betragSummeWaehrung, value); }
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

        public DataReisekostenStammReisekostenrichtlinie.eZahlungsart Zahlungsart
        {
            get { return _zahlungsart; }
            set { SetProperty(ref _zahlungsart, value); }
        }

        // Properties für Bools
        public bool IsWeiterberechnen
        {
            get { return _isWeiterberechnen; }
            set { SetProperty(ref _isWeiterberechnen, value); }
        }

        public bool IsBetraegeSindNetto
        {
            get { return _isBetraegeSindNetto; }
            set { SetProperty(ref _isBetraegeSindNetto, value); }
        }

        public bool IsAuslaendischeUstErfassen
        {
            get { return _isAuslaendischeUstErfassen; }
            set { SetProperty(ref _isAuslaendischeUstErfassen, value); }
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
        /// DefaultValue(true) matches what Clear assigns, and Include keeps the flag in the output
        /// at that value.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(true)]
        public bool IsEuro
        {
            get { return _isEuro; }
            set { SetProperty(ref _isEuro, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(true)]
        public bool IsDeutscheUmsatzsteuer
        {
            get { return _isDeutscheUmsatzsteuer; }
            set { SetProperty(ref _isDeutscheUmsatzsteuer, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string ImageStatus
        {
            get { return _imageStatus; }
            set { SetProperty(ref _imageStatus, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string NameKostenarten
        {
            get { return _nameKostenarten; }
            // NameKostenarten is the second input of TextSchwarz, so its setter passes that name
            // as well.
            set { SetPropertyEx(ref _nameKostenarten, value, "TextSchwarz"); }
        }

        public string BezeichnungButtonGeprueft
        {
            get { return _bezeichnungButtonGeprueft; }
            set { SetProperty(ref _bezeichnungButtonGeprueft, value); }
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

        public eBelegart Belegart
        {
            get { return _belegart; }
            set { SetProperty(ref _belegart, value); }
        }

        /// <summary>
        /// Sonstiges matches Clear, not the enum's zero value Vma.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(eArtRueckzahlung.Sonstiges)]
        public eArtRueckzahlung ArtRueckzahlung
        {
            get { return _artRueckzahlung; }
            set { SetProperty(ref _artRueckzahlung, value); }
        }

        // Nicht-Serialisierbare Properties und Methoden
        [JsonIgnore]
        public string TextSchwarz
        {
            get
            {
                // Joins the two texts with a space and trims the result, so Bezeichnung "Taxi"
                // with an empty NameKostenarten yields "Taxi", and two empty texts yield "". A
                // null part is formatted as empty by string interpolation.
                return $"{Bezeichnung} {NameKostenarten}".Trim();
            }
        }

        [JsonIgnore]
        public string TextBlau
        {
            // Returns NameKategorie as it stands.
            get { return NameKategorie; }
        }

        [JsonIgnore]
        public DateTime Stichtag
        {
            // Reports Belegdatum, which is DateTime.MinValue after Clear.
            get { return Belegdatum; }
        }

        [JsonIgnore]
        public string Bestandteil
        {
            // A fixed label, the same for every instance.
            get { return "Beleg"; }
        }

        [JsonIgnore]
        public static List<DataCombobox<eArtRueckzahlung>> TableRueckzahlung
        {
            get
            {
                // Builds a new list on every get, so a caller that changes it affects no other
                // caller; the entries are Vma first and then Sonstiges, each paired with a text
                // key.
                return new List<DataCombobox<eArtRueckzahlung>>()
                {
                    new DataCombobox<eArtRueckzahlung>() {Wert = eArtRueckzahlung.Vma, BezeichnungKey = "Combobox-Vma"},
                    new DataCombobox<eArtRueckzahlung>() {Wert = eArtRueckzahlung.Sonstiges, BezeichnungKey = "Combobox-Sonstiges"}
                };
            }
        }
    }
}
