/*
 * Holds one travel-expense trip as a plain data object serialized with Newtonsoft.Json. It has
 * header fields for the client, the employee, the default project and debtor, the date range and
 * the review state. It also has a list of trip components and a list of per-day entries with meal
 * and overnight flags and prices. Each component carries four numbered posting splits and a
 * separate company-credit-card split, and each per-day entry carries its own list of splits, all
 * of the nested posting type. Every constructor sets each member to an empty string, zero,
 * DateTime.MinValue, a fixed enum member or a new object or list, so a freshly built object has no
 * null members and shares nothing with other instances.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataKonvertLohnReisekostenReise
    {
        /// <summary>
        /// Newtonsoft.Json runs this parameterless constructor before it fills members from the
        /// input. Any member absent from the JSON keeps the value set here: a payload without
        /// DatumBis, for example, yields DatumBis == DateTime.MinValue.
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
            // Both lists start empty rather than null, so callers can add to them and iterate over
            // them at once without a null check.
            ReiseBestandteile = new List<XmlReiseBestandteil>();
            ReisebestandteilVerpflegung = new List<XmlReisebestandteilVerpflegung>();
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

        public DateTime DatumVon { get; set; }

        public DateTime DatumBis { get; set; }

        /// <summary>
        /// Excluded from JSON in both directions: it is never written out, and after
        /// deserialization it stays at DateTime.MinValue from the constructor until code assigns
        /// it.
        /// </summary>
        [JsonIgnore]
        public DateTime DatumVorlauf { get; set; }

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

        public List<XmlReiseBestandteil> ReiseBestandteile { get; set; }

        public List<XmlReisebestandteilVerpflegung> ReisebestandteilVerpflegung { get; set; }

        /// <summary>
        /// Nothing in this class computes these totals from ReiseBestandteile or
        /// ReisebestandteilVerpflegung; they hold whatever value was last assigned or deserialized.
        /// </summary>
        public decimal UebersichtBetrag { get; set; }
        public decimal UebersichtBetragAuszahlen { get; set; }

        /// <summary>
        /// Plain flag with no logic attached here; it starts false and changes only when code or
        /// input sets it.
        /// </summary>
        public bool IsFelderReadOnly { get; set; }

        public eFehlercode Fehlercode { get; set; }

        /// <summary>
        /// One posting split: an account key, two amounts, a currency code, a conversion rate and a
        /// booking text. It is reused by the five split slots of XmlReiseBestandteil and the
        /// Vorkontierung list of the per-day entries.
        /// </summary>
        public class XmlReisebestandteilVorkontierung
        {
            public XmlReisebestandteilVorkontierung()
            {
                KasseStammFibuKonto_id = Guid.Empty;
                Betrag = 0;
                BetragWaehrung = 0;
                // A new split describes EUR at rate 1 with both amounts zero. Nothing in this type
                // derives one amount from the other or the rate from the code, so whoever fills a
                // split sets these members together.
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
        /// One per-day entry of a trip, with six independent flags, a country given three ways, its
        /// own posting splits, meal and overnight prices, and per-day summary values.
        /// </summary>
        public class XmlReisebestandteilVerpflegung
        {
            public XmlReisebestandteilVerpflegung()
            {
                Datum = DateTime.MinValue;

                // A new entry has all six flags off and every price at zero, so it contributes
                // nothing until they are set.
                IsVerpflegungsmehraufwand = false;
                IsUebernachtungspauschale = false;
                IsFruehstuecksabzug = false;
                IsMittagessenabzug = false;
                IsAbendessenabzug = false;
                IsMehrtaegig = false;
                Land = "";
                LandTooltip = "";
                LandLfdNr = 0;

                // Each entry gets its own new list, so adding a split to one day never touches
                // another day's list.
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
            /// DauerAbwesendheit is a public field, not a property. Newtonsoft.Json still
            /// serializes public fields by default, but code that reflects over properties only
            /// will not see it.
            /// </summary>
            public decimal DauerAbwesendheit;
            public decimal HoechstbetragVerpflegungsmehraufwand { get; set; }

            public decimal PreisFruehstueck { get; set; }
            public decimal PreisMittagessen { get; set; }
            public decimal PreisAbendessen { get; set; }
            public decimal PreisUebernachtung { get; set; }

            /// <summary>
            /// New empty list per instance, so callers can append printable lines without a null
            /// check.
            /// </summary>
            public List<string> UebersichtBeschreibungPrint { get; set; }

            public decimal UebersichtBetrag { get; set; }
            public decimal UebersichtBetragAuszahlen { get; set; }
        }

        /// <summary>
        /// Pairs one eReisebestandteil value with its labels in German, English and Dutch; a new
        /// instance is Unknown with three empty labels.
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
        /// Same shape as ReisebestandteilBezeichnung, but keyed by eZahlungsart; a new instance is
        /// Bar with three empty labels.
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

        /// <summary>
        /// One trip component, such as a mileage, ticket or hotel item, stored in the trip's
        /// ReiseBestandteile list.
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
                // Each of the five split slots gets its own new instance, so editing one split
                // never changes another.
                ReisebestandteilVorkontierung1 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierung2 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierung3 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierung4 = new XmlReisebestandteilVorkontierung();
                ReisebestandteilVorkontierungFirmenkreditkarte = new XmlReisebestandteilVorkontierung();
                // Bar and Unknown are the zero-valued first members of their enums, so a new
                // component equals default(eZahlungsart) and default(eReisebestandteil) for these
                // two properties.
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
            /// <summary>
            /// The splits are fixed slots rather than a list, so every component carries exactly
            /// five split objects. Unused ones stay at their defaults of EUR, rate 1 and amount 0.
            /// </summary>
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

        /// <summary>
        /// Newtonsoft.Json writes enum values as numbers unless a string enum converter is
        /// configured. Reordering or inserting members in this or the following enums would then
        /// change what stored numbers mean, so new members belong at the end.
        /// </summary>
        public enum eFehlercode
        {
            Keiner,
            KategorieFehlerhaft
        }

        /// <summary>
        /// Values follow declaration order from Unknown = 0 to KilometerpauschalePkwWohnungArbeit =
        /// 14; Hotel, for example, is 7.
        /// </summary>
        public enum eReisebestandteil
        {
            Unknown,
            KilometerpauschalePkw,
            Flugkosten,
            Bahnfahrkarte,
            Bewirtungskosten,
            BuerobedarfBetriebsbedarf,
            BusTaxi,
            Hotel,
            Kommunikation,
            Mietwagen,
            Portokosten,
            Benzinkosten,
            Parkkosten,
            Sonstiges,
            KilometerpauschalePkwWohnungArbeit
        }
        
        /// <summary>
        /// Keine is 0 and the others count up in declaration order, so Fruehstueck is 24 and
        /// HotelUebernachtung is 9.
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
            Bewirtungskosten,
            BewirtungskostenTrinkgeld,
            BahnPlatzreservierung,
            BahnFahrtkosten,
            Buerobedarf,
            Betriebsbedarf,
            Firmenkreditkarte,
            Verrechnungskonto,
            KilometerpauschalePkwWohnungArbeit,
            KilometerpauschalePkw,
            Fruehstueck
        }

        /// <summary>
        /// Bar is 0 and is the constructor default in both XmlReiseBestandteil and
        /// ZahlungsartBezeichnung, so a new component reports Bar until a payment type is set.
        /// </summary>
        public enum eZahlungsart
        {
            Bar,
            PrivateKreditkarte,
            Firmenkreditkarte,
            AufRechnung
        }
    }
}
