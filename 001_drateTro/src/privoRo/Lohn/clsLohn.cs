/*
 * Plain data holders for one trip's expense claim and for one entry mapping documents to a payroll
 * audit. The trip class nests its own types: a list of XmlReiseBestandteil items, each with four
 * fixed Vorkontierung slots plus one for Firmenkreditkarte; a list of dated
 * XmlReisebestandteilVerpflegung entries, each with any number of Vorkontierung rows; label
 * classes in three languages; and enums for item kind, special function, payment type and error
 * code. Every constructor sets strings to empty text, lists to new empty lists and dates to
 * DateTime.MinValue, so no reference member starts as null. A Newtonsoft attribute keeps one date
 * out of JSON.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using privoRo.Global;
using privoRo.SqlServer;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    #region Reisekostenabrechnung
    
    /// <summary>
    /// Root object of one trip claim: employee and client (Mandant) numbers, default project and
    /// debtor, the trip period, the items and dated entries, and the dates and names recorded for
    /// closing, bookkeeping, payroll and two checks.
    /// </summary>
    public class DataKonvertLohnReisekostenReise
    {
        #region Propertys

        /// <summary>
        /// One dated entry of ReisebestandteilVerpflegung. The Is* flags select which allowances
        /// and meal deductions apply, the Preis* and Hoechstbetrag members hold amounts, and the
        /// Uebersicht* members hold summary text and totals for that entry.
        /// </summary>
        public class XmlReisebestandteilVerpflegung
        {
            public XmlReisebestandteilVerpflegung()
            {
                // MinValue is the default for every date in this file, so an unset date cannot be
                // told apart from a real DateTime.MinValue.
                Datum = DateTime.MinValue;

                IsVerpflegungsmehraufwand = false;
                IsUebernachtungspauschale = false;

                IsFruehstuecksabzug = false;
                IsMittagessenabzug = false;
                IsAbendessenabzug = false;

                IsMehrtaegig = false;

                Land = "";
                LandTooltip = "";
                LandLfdNr = 0;

                // Unlike XmlReiseBestandteil, which has exactly four fixed slots, this entry keeps
                // its Vorkontierung rows in a list of any length, starting empty.
                Vorkontierung = new List<XmlReisebestandteilVorkontierung>();

                DauerAbwesendheit = 0;
                HoechstbetragVerpflegungsmehraufwand = 0;

                PreisFruehstueck = 0;
                PreisMittagessen = 0;
                PreisAbendessen = 0;

                PreisUebernachtung = 0;

                UebersichtBeschreibungPrint = new List<string>();
                UebersichtBetrag = 0;
                UebersichtBetragAuszahlen = 0;
            }
            public DateTime Datum { get; set; }
            
            public bool IsVerpflegungsmehraufwand { get; set; }
            public bool IsUebernachtungspauschale { get; set; }
            
            public bool IsFruehstuecksabzug { get; set; }
            public bool IsMittagessenabzug { get; set; }
            public bool IsAbendessenabzug { get; set; }
            
            public bool IsMehrtaegig { get; set; }
            
            public string Land { get; set; }
            public string LandTooltip { get; set; }
            public int LandLfdNr { get; set; }

            public List<XmlReisebestandteilVorkontierung> Vorkontierung { get; set; }
            
            /// <summary>
            /// Declared as a public field, not a property. Json.NET still serializes public fields
            /// by default.
            /// </summary>
            public decimal DauerAbwesendheit;
            public decimal HoechstbetragVerpflegungsmehraufwand { get; set; }
            
            public decimal PreisFruehstueck { get; set; }
            public decimal PreisMittagessen { get; set; }
            public decimal PreisAbendessen { get; set; }
            
            public decimal PreisUebernachtung { get; set; }
            
            public List<string> UebersichtBeschreibungPrint { get; set; }
            public decimal UebersichtBetrag { get; set; }
            public decimal UebersichtBetragAuszahlen { get; set; }
        }

        /// <summary>
        /// One account assignment for an amount: a target account id, the amount, an amount in a
        /// foreign currency, the currency code, a conversion rate and a booking text.
        /// </summary>
        public class XmlReisebestandteilVorkontierung
        {
            public XmlReisebestandteilVorkontierung()
            {
                // Guid.Empty means that no account is set by default.
                KasseStammFibuKonto_id = Guid.Empty;
                Betrag = 0;
                BetragWaehrung = 0;
                // Defaults describe a euro amount with conversion rate 1. Both amounts stay zero
                // until they are set.
                Waehrungskennzeichen = "EUR";
                Umrechnungskurs = 1;
                Buchungstext = "";
            }
            public Guid KasseStammFibuKonto_id { get; set; }
            public decimal Betrag { get; set; }
            public decimal BetragWaehrung { get; set; }
            public string Waehrungskennzeichen { get; set; }
            public decimal Umrechnungskurs { get; set; }
            public string Buchungstext { get; set; }
        }
        
        /// <summary>
        /// Labels one eReisebestandteil value in German, English and Dutch. The default Unknown and
        /// the empty texts mark an entry that has not been filled in.
        /// </summary>
        public class ReisebestandteilBezeichnung
        {
            public ReisebestandteilBezeichnung()
            {
                Reisebestandteil = eReisebestandteil.Unknown;
                BezeichnungDeutsch = "";
                BezeichnungEnglisch = "";
                BezeichnungNiederlaendisch = "";
            }
            public eReisebestandteil Reisebestandteil { get; set; }
            public string BezeichnungDeutsch { get; set; }
            public string BezeichnungEnglisch { get; set; }
            public string BezeichnungNiederlaendisch { get; set; }
        }

        /// <summary>
        /// Same three-language label shape as ReisebestandteilBezeichnung, but keyed by
        /// eZahlungsart. It defaults to Bar, because Bar is the enum's first member.
        /// </summary>
        public class ZahlungsartBezeichnung
        {
            public ZahlungsartBezeichnung()
            {
                Zahlungsart = eZahlungsart.Bar;
                
                BezeichnungDeutsch = "";
                BezeichnungEnglisch = "";
                BezeichnungNiederlaendisch = "";
            }
            public eZahlungsart Zahlungsart { get; set; }
            public string BezeichnungDeutsch { get; set; }
            public string BezeichnungEnglisch { get; set; }
            public string BezeichnungNiederlaendisch { get; set; }
        }
        
        public int PrimaryKey { get; set; }
        public Guid _id { get; set; }

        public int MandantLfdNr { get; set; }
        public int MandantMitarbeiterLfdNr { get; set; }
        public string Mitarbeitername { get; set; }
        public int MitarbeiternummerDatev { get; set; }
        
        public string DefaultProjektnummer { get; set; }
        public string DefaultProjektname { get; set; }
        
        public int DefaultDebitorennummer { get; set; }
        public string DefaultDebitorenname { get; set; }

        /// <summary>
        /// JsonIgnore keeps DatumVorlauf out of Json.NET serialization. After a round trip through
        /// JSON it comes back as DateTime.MinValue from the constructor.
        /// </summary>
        [JsonIgnoreAttribute]
        public DateTime DatumVorlauf { get; set; }

        public DateTime DatumVon { get; set; }
        public DateTime DatumBis { get; set; }

        public List<XmlReiseBestandteil> ReiseBestandteile { get; set; }
        public List<XmlReisebestandteilVerpflegung> ReisebestandteilVerpflegung { get; set; }
        public string Bemerkung { get; set; }
        public int InternetMandantFibuVorlaufLfdNr { get; set; }
        public int InternetMandantLohnVorlaufLfdNr { get; set; }
        
        public DateTime ReiseAbgeschlossenDatum { get; set; }

        public DateTime BuchfuehrungDatumVorlauf { get; set; }
        public DateTime BuchfuehrungDatumBereitgestellt { get; set; }

        public DateTime LohnDatumVorlauf { get; set; }
        public DateTime LohnDatumBereitgestellt { get; set; }

        public DateTime ReiseGeprueftDatum1 { get; set; }
        public DateTime ReiseGeprueftDatum2 { get; set; }
        
        public string ReiseGeprueftMitarbeiter1 { get; set; }
        public string ReiseGeprueftMitarbeiter2 { get; set; }

        /// <summary>
        /// Trip-level totals that sit alongside the per-item and per-entry Uebersicht amounts.
        /// Nothing in this class keeps them in sync with those amounts.
        /// </summary>
        public decimal UebersichtBetrag { get; set; }
        public decimal UebersichtBetragAuszahlen { get; set; }

        public bool IsFelderReadOnly { get; set; }
        /// <summary>
        /// Shares the eFehlercode enum with XmlReiseBestandteil, so an error can be flagged on the
        /// whole trip or on a single item.
        /// </summary>
        public eFehlercode Fehlercode { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Sets every member to a neutral value. PrimaryKey 0 and _id Guid.Empty stand for a trip
        /// that has no stored identity yet.
        /// </summary>
        public DataKonvertLohnReisekostenReise()
        {
            _id = Guid.Empty;
            PrimaryKey = 0;

            MandantLfdNr = 0;
            MandantMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            MitarbeiternummerDatev = 0;

            DefaultProjektnummer = "";
            DefaultProjektname = "";

            DefaultDebitorennummer = 0;
            DefaultDebitorenname = "";

            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            DatumVorlauf = DateTime.MinValue;

            Bemerkung = "";

            InternetMandantFibuVorlaufLfdNr = 0;
            InternetMandantLohnVorlaufLfdNr = 0;

            ReiseAbgeschlossenDatum = DateTime.MinValue;

            BuchfuehrungDatumVorlauf = DateTime.MinValue;
            BuchfuehrungDatumBereitgestellt = DateTime.MinValue;
            LohnDatumVorlauf = DateTime.MinValue;
            LohnDatumBereitgestellt = DateTime.MinValue;

            ReiseGeprueftDatum1 = DateTime.MinValue;
            ReiseGeprueftDatum2 = DateTime.MinValue;
            
            ReiseGeprueftMitarbeiter1 = "";
            ReiseGeprueftMitarbeiter2 = "";

            UebersichtBetrag = 0;
            UebersichtBetragAuszahlen = 0;

            IsFelderReadOnly = false;

            Fehlercode = eFehlercode.Keiner;

            ReiseBestandteile = new List<XmlReiseBestandteil>();
            ReisebestandteilVerpflegung = new List<XmlReisebestandteilVerpflegung>();
        }
        #endregion

        #region eFehlercode
        public enum eFehlercode
        {
            Keiner, KategorieFehlerhaft
        }
        #endregion

        #region eReisebestandteil
        /// <summary>
        /// Members take their numeric values from their position, for example KilometerpauschalePkw
        /// = 1 and Sonstiges = 13. Wherever values are stored as numbers, inserting or reordering
        /// members shifts the meaning of stored data. Wherever they are stored as names
        /// (MySqlCommand.SetEnum writes ToString()), renaming a member breaks matching.
        /// </summary>
        public enum eReisebestandteil
        {
            Unknown,

            //Fahrtkosten
            KilometerpauschalePkw,
            Flugkosten,
            Bahnfahrkarte,
            
            //weiteres
            Bewirtungskosten,

            BuerobedarfBetriebsbedarf,

            BusTaxi,

            Hotel,

            Kommunikation,
            
            Mietwagen,

            Portokosten,

            //Sonstiges
            Benzinkosten,
            Parkkosten,
            Sonstiges,

            /// <summary>
            /// This member sits last, after Sonstiges, so its value is 14.
            /// </summary>
            KilometerpauschalePkwWohnungArbeit,
        }
        #endregion
        #region eReisebestandteilSonderfunktion
        /// <summary>
        /// Several names also occur in eReisebestandteil or eZahlungsart at other positions. For
        /// example, KilometerpauschalePkw is 23 here but 1 in eReisebestandteil, and
        /// Firmenkreditkarte is 20 here but 2 in eZahlungsart. Convert between these enums by name,
        /// never by casting the number.
        /// </summary>
        public enum eReisebestandteilSonderfunktion
        {
            Keine,

            Verpflegungsmehraufwand,
            VerpflegungsmehraufwandPauschalversteuerung,
            VerpflegungsmehraufwandRegelversteuerung,
            VerpflegungsmehraufwandAbzugMahlzeit,

            Uebernachtungspauschale,

            MahlzeitFruehstueck,
            MahlzeitMittagessen,
            MahlzeitAbendessen,

            HotelUebernachtung,

            HotelFruehstueck,
            HotelMittagessen,
            HotelAbendessen,
            HotelDienstleistungspauschale,

            Bewirtungskosten, BewirtungskostenTrinkgeld,

            BahnPlatzreservierung, BahnFahrtkosten,

            Buerobedarf, Betriebsbedarf,

            Firmenkreditkarte,
            Verrechnungskonto,

            KilometerpauschalePkwWohnungArbeit,
            KilometerpauschalePkw,
            Fruehstueck,
        }
        #endregion
        #region eZahlungsart
        /// <summary>
        /// Bar is member 0, so a default-initialized eZahlungsart is also Bar, matching the
        /// constructors that set it explicitly.
        /// </summary>
        public enum eZahlungsart
        {
            Bar, 
            PrivateKreditkarte, 
            Firmenkreditkarte, 
            AufRechnung
        }
        #endregion

        #region XmlReiseBestandteil
        /// <summary>
        /// One expense item of a trip. Reisebestandteil says what kind it is, Zahlungsart says how
        /// it was paid, and the Vorkontierung slots carry its account assignments.
        /// </summary>
        public class XmlReiseBestandteil 
        {
            public XmlReiseBestandteil()
            {
                DatumEreignis = DateTime.MinValue;

                Belegdatum = DateTime.MinValue;
                BelegBarcode = "";

                Fahrstrecke = "";
                Entfernung = 0;
                IsHinRueckfahrt = false;

                // Each slot gets its own instance, so editing one slot never changes another. A
                // caller that assigns the same object to two slots would make them shared.
                ReisebestandteilVorkontierung1 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierung2 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierung3 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierung4 = new XmlReisebestandteilVorkontierung();
                
                ReisebestandteilVorkontierungFirmenkreditkarte = new XmlReisebestandteilVorkontierung();

                Zahlungsart = eZahlungsart.Bar;

                Notiz = "";

                Projektnummer = "";
                Projektname = "";

                Debitorennummer = 0;
                Debitorenname = "";
                
                AnzahlMitfahrer = 0;
                AnzahlNaechte = 0;
                AnzahlFruehstueck = 0;

                Kreditorennummer = 0;
                Kreditorenname = "";


                // The Uebersicht* members hold the item's date, description, print lines and
                // amounts as shown in a summary. UebersichtBeschreibungPrint is a list so that one
                // item can span several printed lines.
                UebersichtDatum = DateTime.MinValue;
                UebersichtBeschreibung = "";

                UebersichtBeschreibungPrint = new List<string>();
                UebersichtBetrag = 0;
                UebersichtBetragAuszahlen = 0;

                IsFelderReadOnly = false;
                Fehlercode = eFehlercode.Keiner;

                Reisebestandteil = eReisebestandteil.Unknown;
            }
            public DateTime DatumEreignis { get; set; }
            
            public DateTime Belegdatum { get; set; }
            public string BelegBarcode { get; set; }
            
            public string Fahrstrecke { get; set; }
            public decimal Entfernung { get; set; }
            public bool IsHinRueckfahrt { get; set; }
            
            public XmlReisebestandteilVorkontierung ReisebestandteilVorkontierung1 { get; set; }
            public XmlReisebestandteilVorkontierung ReisebestandteilVorkontierung2 { get; set; }
            public XmlReisebestandteilVorkontierung ReisebestandteilVorkontierung3 { get; set; }
            public XmlReisebestandteilVorkontierung ReisebestandteilVorkontierung4 { get; set; }
            
            public XmlReisebestandteilVorkontierung ReisebestandteilVorkontierungFirmenkreditkarte { get; set; }

            public eZahlungsart Zahlungsart { get; set; }

            public string Notiz { get; set; }

            public string Projektnummer { get; set; }
            public string Projektname { get; set; }

            public int Debitorennummer { get; set; }
            public string Debitorenname { get; set; }
            
            public int AnzahlMitfahrer { get; set; }
            public int AnzahlNaechte { get; set; }
            public int AnzahlFruehstueck { get; set; }

            public int Kreditorennummer { get; set; }
            public string Kreditorenname { get; set; }

            public DateTime UebersichtDatum { get; set; }
            public string UebersichtBeschreibung { get; set; }
            public List<string> UebersichtBeschreibungPrint { get; set; }
            public decimal UebersichtBetrag { get; set; }
            public decimal UebersichtBetragAuszahlen { get; set; }

            public bool IsFelderReadOnly { get; set; }
            public eFehlercode Fehlercode { get; set; }
            public eReisebestandteil Reisebestandteil { get; set; }
        }

        #endregion
    }
    #endregion

    #region Lohnbetriebsprüfung eDMS Dokumentenzuordnung
    /// <summary>
    /// Bindable variant of a data row. Each property keeps a private backing field and routes every
    /// assignment through the inherited SetProperty.
    /// </summary>
    public class DataLohnBetriebspruefungDokumenttyp : BindableBase
    {
        #region Propertys
        private int lohnBetriebspruefungDokumenttypLfdNr;
        private int fkLohnPersonalakteStichwortPostartLfdNr;
        private int fkPostartLfdNr;
        private string zusatzinformationLohnauswertungstyp;
        private eArtZuordnung artZuordnung;
        private string bezeichnungGlobal;
        private bool isBetriebspruefungDauerakte;


        public int LohnBetriebspruefungDokumenttypLfdNr
        {
            get { return lohnBetriebspruefungDokumenttypLfdNr; }
            set { SetProperty(ref lohnBetriebspruefungDokumenttypLfdNr, value); }
        }

        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }
        public int FkPostartLfdNr
        {
            get { return fkPostartLfdNr; }
            set { SetProperty(ref fkPostartLfdNr, value); }
        }
        public string ZusatzinformationLohnauswertungstyp
        {
            get { return zusatzinformationLohnauswertungstyp; }
            set { SetProperty(ref zusatzinformationLohnauswertungstyp, value); }
        }
        public eArtZuordnung ArtZuordnung
        {
            get { return artZuordnung; }
            set { SetProperty(ref artZuordnung, value); }
        }

        public string BezeichnungGlobal
        {
            get { return bezeichnungGlobal; }
            set { SetProperty(ref bezeichnungGlobal, value); }
        }

        public bool IsBetriebspruefungDauerakte
        {
            get { return isBetriebspruefungDauerakte; }
            set { SetProperty(ref isBetriebspruefungDauerakte, value); }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Assigns through the properties rather than the fields, so SetProperty runs for each
        /// initial value, and the strings start as empty text instead of null.
        /// </summary>
        public DataLohnBetriebspruefungDokumenttyp()
        {
            LohnBetriebspruefungDokumenttypLfdNr = 0;

            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            FkPostartLfdNr = 0;

            ZusatzinformationLohnauswertungstyp = "";
            ArtZuordnung = eArtZuordnung.Unbekannt;
            BezeichnungGlobal = "";
            IsBetriebspruefungDauerakte = false;
        }
        #endregion
        #region eArtZuordnung
        /// <summary>
        /// Unbekannt is member 0 and the constructor's default. Postart and Stichwort are the two
        /// concrete kinds of assignment.
        /// </summary>
        public enum eArtZuordnung
        {
            Unbekannt,
            Postart, Stichwort
        }
        #endregion
    }
    #endregion
}
