/*
 * Holds the data models for an accounting export and the header row of a semicolon-separated
 * person-account file. XmlBuchung is one booking line: its setters go through
 * BindableBase.SetProperty, and it implements IGridViewRowColor so a grid can show it with a row
 * color. XmlPersonenkonto is a plain holder for a person account with a nested address. XmlSelf
 * pairs a header with a collection of booking records. SelfHeaderPersonenkonto only produces the
 * fixed column-title line, and the column order there defines each column's position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

using System.Xml.Serialization;

using privoRo.Global;
using privoRo.Fibu;
using privoRo.Lohn;

using drateTro.Global;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Security;


namespace drateTro.Datev
{
    /// <summary>
    /// Each property has a private backing field and a setter that calls SetProperty, instead of
    /// assigning the field directly, so any change handling in BindableBase applies to every value.
    /// </summary>
    public class XmlBuchung : BindableBase, IGridViewRowColor
    {
        /// <summary>
        /// Every string property starts as an empty string, every number at zero, and both 13b
        /// enums at Ohne. Code that reads a new instance never meets null, except through
        /// Zusatzinfo if a caller later replaces it.
        /// </summary>
        public XmlBuchung()
        {
            this.Art13b = eArt13b.Ohne;
            this.Steuer13b = eSteuer13b.Ohne;
            this.Betrag = Decimal.Zero;
            this.SollHabenKennzeichen = "";
            this.Skonto = Decimal.Zero;
            this.Konto = 0;
            this.Gegenkonto = 0;
            this.Steuersatz = 0;
            this.Beleg1 = "";
            this.Beleg2 = "";
            // DateTime.MinValue equals default(DateTime), so a booking that never gets a date
            // keeps this value.
            this.Datum = DateTime.MinValue;
            this.Bemerkung = "";
            this.WaehrungskennzeichenUmsatz = "";
            this.Kost1 = "";
            this.Kost2 = "";
            this.Kostmenge = Decimal.Zero;
            this.Umsatzsteueridentifikationsnummer = "";
            this.Buchungsschluessel = 0;
            this.BarcodeBeleg = "";
            // Starts without a visible row color. Callers change RowBackground to highlight a row,
            // and the change goes through SetProperty like the other fields.
            this.RowBackground = MyGlobalEnums.eColor.Transparent;
            // Created here so AddZusatzinfo can append without a null check. ObservableCollection
            // reports each added entry to anything bound to it.
            this.Zusatzinfo = new ObservableCollection<XmlZusatzinfo>();
        }

        /// <summary>
        /// Appends one Art/Inhalt pair to the end of Zusatzinfo. Duplicates are not checked, and
        /// the order of calls is the order of the entries. It needs Zusatzinfo to be non-null; the
        /// property has a public setter, so a caller that assigns null makes this throw.
        /// </summary>
        public void AddZusatzinfo(string art, string inhalt)
        {
            var z = new XmlZusatzinfo() { Art = art, Inhalt = inhalt };
            Zusatzinfo.Add(z);
        }

        #region Newtonsoft

        private decimal betrag;
        /// <summary>
        /// Betrag, Skonto and Kostmenge use decimal, so amounts keep exact decimal digits instead
        /// of binary floating-point rounding.
        /// </summary>
        public decimal Betrag { get { return betrag; } set { SetProperty(ref betrag, value); } }

        private string sollHabenKennzeichen;
        public string SollHabenKennzeichen { get { return sollHabenKennzeichen; } set { SetProperty(ref sollHabenKennzeichen, value); } }

        private decimal skonto;
        public decimal Skonto { get { return skonto; } set { SetProperty(ref skonto, value); } }

        private int konto;
        /// <summary>
        /// Konto and Gegenkonto are plain int values; zero, set by the constructor, stands for an
        /// account not yet filled in.
        /// </summary>
        public int Konto { get { return konto; } set { SetProperty(ref konto, value); } }

        private int gegenkonto;
        public int Gegenkonto { get { return gegenkonto; } set { SetProperty(ref gegenkonto, value); } }

        private int steuersatz;
        public int Steuersatz { get { return steuersatz; } set { SetProperty(ref steuersatz, value); } }

        private string beleg1;
        public string Beleg1 { get { return beleg1; } set { SetProperty(ref beleg1, value); } }
        
        private string beleg2;
        public string Beleg2 { get { return beleg2; } set { SetProperty(ref beleg2, value); } }
       
        private DateTime datum;
        public DateTime Datum { get { return datum; } set { SetProperty(ref datum, value); } }

        private string bemerkung;
        public string Bemerkung { get { return bemerkung; } set { SetProperty(ref bemerkung, value); } }

        private string waehrungskennzeichenUmsatz;
        public string WaehrungskennzeichenUmsatz { get { return waehrungskennzeichenUmsatz; } set { SetProperty(ref waehrungskennzeichenUmsatz, value); } }

        private string kost1;
        public string Kost1 { get { return kost1; } set { SetProperty(ref kost1, value); } }

        private string kost2;
        public string Kost2 { get { return kost2; } set { SetProperty(ref kost2, value); } }

        private decimal kostmenge;
        public decimal Kostmenge { get { return kostmenge; } set { SetProperty(ref kostmenge, value); } }

        private string umsatzsteueridentifikationsnummer;
        public string Umsatzsteueridentifikationsnummer { get { return umsatzsteueridentifikationsnummer; } set { SetProperty(ref umsatzsteueridentifikationsnummer, value); } }

        private int buchungsschluessel;
        public int Buchungsschluessel { get { return buchungsschluessel; } set { SetProperty(ref buchungsschluessel, value); } }

        private string barcodeBeleg;
        public string BarcodeBeleg { get { return barcodeBeleg; } set { SetProperty(ref barcodeBeleg, value); } }

        //wird von Newtonsoft nicht exportiert
        [Newtonsoft.Json.JsonIgnore]
        private MyGlobalEnums.eColor rowBackground;

        /// <summary>
        /// Because Ohne is the first member, it is also the numeric value 0 and the default of an
        /// unset field. The constructor still sets it explicitly.
        /// </summary>
        public enum eArt13b
        {
            Ohne, // KEINE Leerzeile = KEINE Kennzeichnung
            BezogeneLeistungen,
            Sicherungsuebereignung,
            Grunderwerbsteueregesetz,
            Bauleistungen,
            GasElektrizitaet,
            SonstigeLeistungen,
            Treibhausemissionszertifikate,
            AltmetallSchrottPlastikabfaelle,
            Gebaeudereinigung,
            LieferungVonGold,
            LieferungVonMobilfunkfgeraeten,
        }

        private eArt13b art13b;

        /// <summary>
        /// Changes to the 13b kind go through SetProperty like the other booking values.
        /// </summary>
        public eArt13b Art13b { get { return art13b; } set { SetProperty(ref art13b, value); } }

        /// <summary>
        /// Ohne is value 0 here too. The other two members are the only tax markings this type can
        /// carry.
        /// </summary>
        public enum eSteuer13b
        {
            Ohne, // KEINE Leerzeile = KEINE Kennzeichnung oder Kennzeichnung von neuer Regelung zum 01.04.2020 ab dem Folgejahr ergibt sich
            Steuer16,
            Steuer19,
        }

        private eSteuer13b steuer13b;

        public eSteuer13b Steuer13b { get { return steuer13b; } set { SetProperty(ref steuer13b, value); } }

        /// <summary>
        /// This public property reads and writes the private rowBackground field above.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground { get { return rowBackground; } set { SetProperty(ref rowBackground, value); } }

        /// <summary>
        /// A nested, bindable key/value pair. The constructor makes both strings empty, so an entry
        /// added without values still holds "" rather than null.
        /// </summary>
        public class XmlZusatzinfo : BindableBase
        {
            public XmlZusatzinfo()
            {
                Art = "";
                Inhalt = "";
            }

            private string art;

            public string Art { get { return art; } set { SetProperty(ref art, value); } }

            private string inhalt;

            public string Inhalt { get { return inhalt; } set { SetProperty(ref inhalt, value); } }
        }

        /// <summary>
        /// Uses an auto-property with a public setter, unlike the other members, so its changes do
        /// not go through SetProperty and bound views are not notified when the whole collection is
        /// replaced.
        /// </summary>
        public ObservableCollection<XmlZusatzinfo> Zusatzinfo { get; set; }
        #endregion
    }

    /// <summary>
    /// A plain data holder without change notification. Its values are read and written directly,
    /// unlike XmlBuchung.
    /// </summary>
    public class XmlPersonenkonto
    {
        /// <summary>
        /// Adressattyp defaults to Unternehmen, not Unbekannt. Kurzname is the one string property
        /// not set here, so it starts as null while the other strings start empty.
        /// </summary>
        public XmlPersonenkonto()
        {
            Adressattyp = eAdressattyp.Unternehmen;
            Konto = 0;
            Name = "";
            Vorname = "";
            Unternehmensgegenstand = "";
            Kundennummer = "";
            Telefon = "";
            Umsatzsteueridentifikationsnummer = "";
            Bankbezeichnung1 = "";
            IbanNummer1 = "";
            SwiftCode1 = "";

            // Every new account gets its own DataAdresse, so the Adresse.* properties can be set
            // right away without creating an address first.
            Adresse = new DataAdresse();
        }

        public int Konto { get; set; }

        public enum eAdressattyp
        {
            Unbekannt,
            NatuerlichePerson,
            Unternehmen,
        }

        /// <summary>
        /// The enum's first member, Unbekannt, is value 0, but the constructor overrides that with
        /// Unternehmen.
        /// </summary>
        public eAdressattyp Adressattyp { get; set; }
        public string Kurzname { get; set; }
        public string Name { get; set; }
        public string Vorname { get; set; }
        public string Unternehmensgegenstand { get; set; }
        public DataAdresse Adresse { get; set; }
        public string Umsatzsteueridentifikationsnummer { get; set; }
        public string Kundennummer { get; set; }
        public string Telefon { get; set; }
        public string Bankbezeichnung1 { get; set; }
        public string IbanNummer1 { get; set; }
        public string SwiftCode1 { get; set; }


        /// <summary>
        /// Nested address type. All five parts start as empty strings, so an account with no
        /// address still has a non-null, empty address.
        /// </summary>
        public class DataAdresse
        {
            public DataAdresse()
            {
                Strasse = "";
                Postfach = "";
                Postleitzahl = "";
                Ort = "";
                Land = "";
            }

            public string Strasse { get; set; }
            public string Postfach { get; set; }
            public string Postleitzahl { get; set; }
            public string Ort { get; set; }
            public string Land { get; set; }
        }
    }

    /// <summary>
    /// The constructor creates both members, so a new instance can take records at once. Both have
    /// public setters, so a caller may replace either one, including with null.
    /// </summary>
    public class XmlSelf
    {
        public XmlSelf()
        {
            this.Header = new SelfHeader();
            this.Buchungssaetze = new ObservableCollection<SelfDataBuchungssatz>();
        }

        public SelfHeader Header { get; set; }
        public ObservableCollection<SelfDataBuchungssatz> Buchungssaetze { get; set; }
    }

    /// <summary>
    /// Has no modifier, so it is internal and can only be used inside this assembly. It holds no
    /// state; AsString always returns the same text.
    /// </summary>
    class SelfHeaderPersonenkonto
    {
        public SelfHeaderPersonenkonto()
        {

        }

        /// <summary>
        /// Builds one header line for a semicolon-separated person-account file. Every label is
        /// appended with a trailing semicolon, and the final semicolon is removed before returning.
        /// A column's meaning comes only from its position, so inserting, removing or reordering a
        /// label shifts every later column.
        /// </summary>
        public string AsString()
        {
            StringBuilder sbHeader = new StringBuilder();

            // Identification columns come first: account number, the name columns for each address
            // type, then address type and short name.
            sbHeader.Append("Konto;");
            sbHeader.Append("Name(Adressattyp Unternehmen);");
            sbHeader.Append("Unternehmensgegenstand;");

            // The name columns are split by address type: company, natural person (surname and
            // first name), and no type given. For any one account, only the group that matches its
            // type would be filled.
            sbHeader.Append("Name(Adressattyp natürl. Person);");
            sbHeader.Append("Vorname(Adressattyp natürl. Person);");

            sbHeader.Append("Name(Adressattyp keine Angabe);");

            sbHeader.Append("Adressattyp;");
            sbHeader.Append("Kurzbezeichnung;");

            // EU country and VAT ID are separate columns, so the ID is written without its country
            // prefix.
            sbHeader.Append("EU-Land;");
            sbHeader.Append("EU-UStID;");

            sbHeader.Append("Anrede;");
            sbHeader.Append("Titel/Akad.Grad;");

            sbHeader.Append("Adelstitel;");
            sbHeader.Append("Namensvorsatz;");

            // Postal address block with validity dates. The billing address block further down
            // repeats most of these columns with a "(Rechnungsadresse)" suffix.
            sbHeader.Append("Adressart;");
            sbHeader.Append("Straße;");
            sbHeader.Append("Postfach;");
            sbHeader.Append("Postleitzahl;");
            sbHeader.Append("Ort;");
            sbHeader.Append("Land;");
            sbHeader.Append("Versandzusatz;");
            sbHeader.Append("Adresszusatz;");
            sbHeader.Append("Abweichende Anrede;");
            sbHeader.Append("Abw.Zustellbezeichnung 1;");
            sbHeader.Append("Abw.Zustellbezeichnung 2;");
            sbHeader.Append("Kennz.Korrespondenzadresse;");
            sbHeader.Append("Adresse Gültig von;");
            sbHeader.Append("Adresse Gültig bis;");

            // Communication columns come in pairs: each channel is followed by its remark column.
            sbHeader.Append("Telefon;");
            sbHeader.Append("Bemerkung(Telefon);");
            sbHeader.Append("Telefon GL;");
            sbHeader.Append("Bemerkung(Telefon GL);");
            sbHeader.Append("E-Mail;");
            sbHeader.Append("Bemerkung(E-Mail);");
            sbHeader.Append("Internet;");
            sbHeader.Append("Bemerkung(Internet);");
            sbHeader.Append("Fax;");
            sbHeader.Append("Bemerkung(Fax);");
            sbHeader.Append("Sonstige;");
            sbHeader.Append("Bemerkung(Sonstige);");

            // First of ten bank blocks. Each block has the same eleven columns in the same order,
            // with "Leerfeld" between IBAN and SWIFT. Blocks 1 to 5 are here, and 6 to 10 follow
            // after the billing address.
            sbHeader.Append("Bankleitzahl 1;");
            sbHeader.Append("Bankbezeichnung 1;");
            sbHeader.Append("Bank-Kontonummer 1;");
            sbHeader.Append("Länderkennzeichen 1;");
            sbHeader.Append("IBAN-Nr. 1;");
            // An empty placeholder column. It must stay in place so that SWIFT and the later
            // columns keep their positions; the same label appears in every bank block.
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 1;");
            sbHeader.Append("Abw.Kontoinhaber 1;");
            sbHeader.Append("Kennz.Hauptbankverb. 1;");
            sbHeader.Append("Bankverb 1 Gültig von;");
            sbHeader.Append("Bankverb 1 Gültig bis;");
            // Bank block 2 repeats block 1's eleven columns with the number 2. Blocks 3 to 5
            // follow the same pattern.
            sbHeader.Append("Bankleitzahl 2;");
            sbHeader.Append("Bankbezeichnung 2;");
            sbHeader.Append("Bank-Kontonummer 2;");
            sbHeader.Append("Länderkennzeichen 2;");
            sbHeader.Append("IBAN-Nr. 2;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 2;");
            sbHeader.Append("Abw.Kontoinhaber 2;");
            sbHeader.Append("Kennz.Hauptbankverb. 2;");
            sbHeader.Append("Bankverb 2 Gültig von;");
            sbHeader.Append("Bankverb 2 Gültig bis;");
            sbHeader.Append("Bankleitzahl 3;");
            sbHeader.Append("Bankbezeichnung 3;");
            sbHeader.Append("Bank-Kontonummer 3;");
            sbHeader.Append("Länderkennzeichen 3;");
            sbHeader.Append("IBAN-Nr. 3;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 3;");
            sbHeader.Append("Abw.Kontoinhaber 3;");
            sbHeader.Append("Kennz.Hauptbankverb. 3;");
            sbHeader.Append("Bankverb 3 Gültig von;");
            sbHeader.Append("Bankverb 3 Gültig bis;");
            sbHeader.Append("Bankleitzahl 4;");
            sbHeader.Append("Bankbezeichnung 4;");
            sbHeader.Append("Bank-Kontonummer 4;");
            sbHeader.Append("Länderkennzeichen 4;");
            sbHeader.Append("IBAN-Nr. 4;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 4;");
            sbHeader.Append("Abw.Kontoinhaber 4;");
            sbHeader.Append("Kennz.Hauptbankverb. 4;");
            sbHeader.Append("Bankverb 4 Gültig von;");
            sbHeader.Append("Bankverb 4 Gültig bis;");
            sbHeader.Append("Bankleitzahl 5;");
            sbHeader.Append("Bankbezeichnung 5;");
            sbHeader.Append("Bank-Kontonummer 5;");
            sbHeader.Append("Länderkennzeichen 5;");
            sbHeader.Append("IBAN-Nr. 5;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 5;");
            sbHeader.Append("Abw.Kontoinhaber 5;");
            sbHeader.Append("Kennz.Hauptbankverb. 5;");
            sbHeader.Append("Bankverb 5 Gültig von;");
            sbHeader.Append("Bankverb 5 Gültig bis;");
            // An extra placeholder after bank block 5. It separates the bank columns from the
            // correspondence columns and must stay for the later positions to hold.
            sbHeader.Append("Leerfeld;");

            // Correspondence columns: letter salutation, closing phrase, customer or supplier
            // number, and tax number.
            sbHeader.Append("Briefanrede;");
            sbHeader.Append("Grußformel;");
            sbHeader.Append("Kunden-/Lief.-Nr.;");
            sbHeader.Append("Steuernummer;");

            sbHeader.Append("Sprache;");
            sbHeader.Append("Ansprechpartner;");
            sbHeader.Append("Vertreter;");
            sbHeader.Append("Sachbearbeiter;");
            sbHeader.Append("Diverse-Konto;");
            sbHeader.Append("Ausgabeziel;");
            sbHeader.Append("Währungssteuerung;");
            sbHeader.Append("Kreditlimit(Debitor);");
            sbHeader.Append("Zahlungsbedingung;");

            // Payment-term columns. There is one debtor due date and discount pair, then creditor
            // targets 1 to 5. Target 3 has a gross-days column and no discount column.
            sbHeader.Append("Fälligkeit in Tagen(Debitor);");
            sbHeader.Append("Skonto in Prozent(Debitor);");
            sbHeader.Append("Kreditoren-Ziel 1 Tg.;");
            sbHeader.Append("Kreditoren-Skonto 1 %;");
            sbHeader.Append("Kreditoren-Ziel 2 Tg.;");
            sbHeader.Append("Kreditoren-Skonto 2 %;");
            sbHeader.Append("Kreditoren-Ziel 3 Brutto Tg.;");
            sbHeader.Append("Kreditoren-Ziel 4 Tg.;");
            sbHeader.Append("Kreditoren-Skonto 4 %;");
            sbHeader.Append("Kreditoren-Ziel 5 Tg.;");
            sbHeader.Append("Kreditoren-Skonto 5 %;");
            // Dunning and statement columns, followed by interest and direct-debit settings.
            sbHeader.Append("Mahnung;");
            sbHeader.Append("Kontoauszug;");
            sbHeader.Append("Mahntext 1;");
            sbHeader.Append("Mahntext 2;");
            sbHeader.Append("Mahntext 3;");
            sbHeader.Append("Kontoauszugstext;");
            sbHeader.Append("Mahnlimit Betrag;");
            sbHeader.Append("Mahnlimit %;");
            sbHeader.Append("Zinsberechnung;");
            sbHeader.Append("Mahnzinssatz 1;");
            sbHeader.Append("Mahnzinssatz 2;");
            sbHeader.Append("Mahnzinssatz 3;");
            sbHeader.Append("Lastschrift;");
            sbHeader.Append("Verfahren;");
            sbHeader.Append("Mandantenbank;");
            sbHeader.Append("Zahlungsträger;");
            // Fifteen individual fields in numeric order.
            sbHeader.Append("Indiv.Feld 1;");
            sbHeader.Append("Indiv.Feld 2;");
            sbHeader.Append("Indiv.Feld 3;");
            sbHeader.Append("Indiv.Feld 4;");
            sbHeader.Append("Indiv.Feld 5;");
            sbHeader.Append("Indiv.Feld 6;");
            sbHeader.Append("Indiv.Feld 7;");
            sbHeader.Append("Indiv.Feld 8;");
            sbHeader.Append("Indiv.Feld 9;");
            sbHeader.Append("Indiv.Feld 10;");
            sbHeader.Append("Indiv.Feld 11;");
            sbHeader.Append("Indiv.Feld 12;");
            sbHeader.Append("Indiv.Feld 13;");
            sbHeader.Append("Indiv.Feld 14;");
            sbHeader.Append("Indiv.Feld 15;");

            // Billing address block. Its labels match the postal address columns above with a
            // "(Rechnungsadresse)" suffix.
            sbHeader.Append("Abweichende Anrede(Rechnungsadresse);");
            sbHeader.Append("Adressart(Rechnungsadresse);");
            sbHeader.Append("Straße(Rechnungsadresse);");
            sbHeader.Append("Postfach(Rechnungsadresse);");
            sbHeader.Append("Postleitzahl(Rechnungsadresse);");
            sbHeader.Append("Ort(Rechnungsadresse);");
            sbHeader.Append("Land(Rechnungsadresse);");
            sbHeader.Append("Versandzusatz(Rechnungsadresse);");
            sbHeader.Append("Adresszusatz(Rechnungsadresse);");
            sbHeader.Append("Abw.Zustellbezeichnung 1 (Rechnungsadresse);");
            sbHeader.Append("Abw.Zustellbezeichnung 2 (Rechnungsadresse);");
            sbHeader.Append("Adresse Gültig von(Rechnungsadresse);");
            sbHeader.Append("Adresse Gültig bis(Rechnungsadresse);");
            // Bank blocks 6 to 10 use the same eleven-column layout as blocks 1 to 5, placeholder
            // included.
            sbHeader.Append("Bankleitzahl 6;");
            sbHeader.Append("Bankbezeichnung 6;");
            sbHeader.Append("Bank-Kontonummer 6;");
            sbHeader.Append("Länderkennzeichen 6;");
            sbHeader.Append("IBAN-Nr. 6;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 6;");
            sbHeader.Append("Abw.Kontoinhaber 6;");
            sbHeader.Append("Kennz.Hauptbankverb. 6;");
            sbHeader.Append("Bankverb 6 Gültig von;");
            sbHeader.Append("Bankverb 6 Gültig bis;");
            sbHeader.Append("Bankleitzahl 7;");
            sbHeader.Append("Bankbezeichnung 7;");
            sbHeader.Append("Bank-Kontonummer 7;");
            sbHeader.Append("Länderkennzeichen 7;");
            sbHeader.Append("IBAN-Nr. 7;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 7;");
            sbHeader.Append("Abw.Kontoinhaber 7;");
            sbHeader.Append("Kennz.Hauptbankverb. 7;");
            sbHeader.Append("Bankverb 7 Gültig von;");
            sbHeader.Append("Bankverb 7 Gültig bis;");
            sbHeader.Append("Bankleitzahl 8;");
            sbHeader.Append("Bankbezeichnung 8;");
            sbHeader.Append("Bank-Kontonummer 8;");
            sbHeader.Append("Länderkennzeichen 8;");
            sbHeader.Append("IBAN-Nr. 8;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 8;");
            sbHeader.Append("Abw.Kontoinhaber 8;");
            sbHeader.Append("Kennz.Hauptbankverb. 8;");
            sbHeader.Append("Bankverb 8 Gültig von;");
            sbHeader.Append("Bankverb 8 Gültig bis;");
            sbHeader.Append("Bankleitzahl 9;");
            sbHeader.Append("Bankbezeichnung 9;");
            sbHeader.Append("Bank-Kontonummer 9;");
            sbHeader.Append("Länderkennzeichen 9;");
            sbHeader.Append("IBAN-Nr. 9;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 9;");
            sbHeader.Append("Abw.Kontoinhaber 9;");
            sbHeader.Append("Kennz.Hauptbankverb. 9;");
            sbHeader.Append("Bankverb 9 Gültig von;");
            sbHeader.Append("Bankverb 9 Gültig bis;");
            sbHeader.Append("Bankleitzahl 10;");
            sbHeader.Append("Bankbezeichnung 10;");
            sbHeader.Append("Bank-Kontonummer 10;");
            sbHeader.Append("Länderkennzeichen 10;");
            sbHeader.Append("IBAN-Nr. 10;");
            sbHeader.Append("Leerfeld;");
            sbHeader.Append("SWIFT-Code 10;");
            sbHeader.Append("Abw.Kontoinhaber 10;");
            sbHeader.Append("Kennz.Hauptbankverb. 10;");
            sbHeader.Append("Bankverb 10 Gültig von;");
            sbHeader.Append("Bankverb 10 Gültig bis;");
            // Columns after the last bank block: an external-system number and an insolvency flag.
            sbHeader.Append("Nummer Fremdsystem;");
            sbHeader.Append("Insolvent;");
            // Ten SEPA mandate references, one for each numbered bank block.
            sbHeader.Append("SEPA-Mandatsreferenz 1;");
            sbHeader.Append("SEPA-Mandatsreferenz 2;");
            sbHeader.Append("SEPA-Mandatsreferenz 3;");
            sbHeader.Append("SEPA-Mandatsreferenz 4;");
            sbHeader.Append("SEPA-Mandatsreferenz 5;");
            sbHeader.Append("SEPA-Mandatsreferenz 6;");
            sbHeader.Append("SEPA-Mandatsreferenz 7;");
            sbHeader.Append("SEPA-Mandatsreferenz 8;");
            sbHeader.Append("SEPA-Mandatsreferenz 9;");
            sbHeader.Append("SEPA-Mandatsreferenz 10;");
            // Blocking dates for dunning, direct debit and payment, followed by fee and flat-rate
            // charge settings.
            sbHeader.Append("Verknüpftes OPOS-Konto;");
            sbHeader.Append("Mahnsperre bis;");
            sbHeader.Append("Lastschriftsperre bis;");
            sbHeader.Append("Zahlungssperre bis;");
            // Fee columns come in groups of three, one per dunning level, after the on/off column
            // for each calculation.
            sbHeader.Append("Gebührenberechnung;");
            sbHeader.Append("Mahngebühr 1;");
            sbHeader.Append("Mahngebühr 2;");
            sbHeader.Append("Mahngebühr 3;");
            sbHeader.Append("Pauschalenberechnung;");
            sbHeader.Append("Verzugspauschale 1;");
            sbHeader.Append("Verzugspauschale 2;");
            sbHeader.Append("Verzugspauschale 3;");

            // letzter Delimiter entfernen
            sbHeader.Remove(sbHeader.Length - 1, 1);

            // The result is a single line with no line terminator. Any code that writes it to a
            // file must add the line break and choose the text encoding, since several labels
            // contain umlauts and ß.
            return sbHeader.ToString();
        }
    }
}
