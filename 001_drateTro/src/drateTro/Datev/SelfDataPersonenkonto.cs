/*
 * Holds one person account record as a flat set of settable properties and turns it into a single
 * semicolon-separated text line. The constructor gives every property a neutral default, callers
 * overwrite what they have, and AsString then walks the properties in a fixed column order,
 * passing each one to a private formatter chosen by its type. All the formatters follow one
 * convention: each returns its field with a trailing semicolon, and empty or zero-like values
 * become an empty field. Strings are trimmed, cut to a column width and wrapped in double quotes,
 * and decimals are written with the German culture held in _cultureInfo. A further helper reads a
 * four-character day-and-month text back into a DateTime, taking the year from a header object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using privoRo;
using privoRo.Fibu;
using NCalc;

namespace drateTro.Datev
{
    /// <summary>
    /// A mutable record whose setters do no checking. Values are shaped only when AsString formats
    /// them, so overlong text is cut to its column width rather than rejected, and a null string is
    /// written like a blank one.
    /// </summary>
    public class SelfDataPersonenkonto
    {
        /// <summary>
        /// German culture used by the three decimal formatters and by ToDateShort. It makes
        /// decimals print with a comma, so 7.5 in a two-place column becomes 7,50. FromInt and
        /// FromDate do not use it.
        /// </summary>
        private System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// Gives every property a value so a fresh instance formats without special cases. The
        /// defaults are chosen so most columns come out empty: blank strings give an empty quoted
        /// field, while zero numbers and DateTime.MinValue give an empty unquoted field. A few
        /// integer and flag properties get non-zero defaults and therefore always produce a value.
        /// </summary>
        public SelfDataPersonenkonto()
        {
            // Created once per instance and reused by every decimal column in AsString and by
            // ToDateShort.
            _cultureInfo = new System.Globalization.CultureInfo("de-DE");
            // Zero is written as an empty field by FromInt, so a record whose account number is
            // never set starts its line with a bare semicolon.
            Konto = 0;
            NameUnternehmen = "";
            Unternehmensgegenstand = "";
            NameNatuerlichePerson = "";
            VornameNatuerlichePerson = "";
            Name = "";
            Adressatentyp = "";
            Kurzbezeichnung = "";
            EuMitgliedstaat = "";
            EuUstIdNummer = "";
            Anrede = "";
            TitelAkademischerGrad = "";
            Adelstitel = "";
            Namensvorsatz = "";
            Adressart = "";
            Strasse = "";
            Postfach = "";
            Postleitzahl = "";
            Ort = "";
            Land = "";
            Versandzusatz = "";
            Adresszusatz = "";
            AbweichendeAnrede = "";
            AbweichendeZustellbezeichnung1 = "";
            AbweichendeZustellbezeichnung2 = "";
            // Zero here also gives an empty field rather than a literal 0.
            KennzeichenKorrespondenzadresse = 0;
            // DateTime.MinValue is the marker for no date. FromDate writes an empty field for it,
            // and this holds for every date default set in this constructor.
            AdresseGueltigVon = DateTime.MinValue;
            AdresseGueltigBis = DateTime.MinValue;
            Telefon = "";
            TelefonBemerkung = "";
            TelefonGeschaeftsleitung = "";
            TelefonGeschaeftsleitungBemerkung = "";
            EMail = "";
            EMailBemerkung = "";
            Internet = "";
            InternetBemerkung = "";
            Fax = "";
            FaxBemerkung = "";
            Sonstige = "";
            SonstigeBemerkung = "";
            Bankleitzahl1 = "";
            Bankbezeichnung1 = "";
            BankkontoNummer1 = "";
            Laenderkennzeichen1 = "";
            IbanNummer1 = "";
            SwiftCode1 = "";
            AbweichenderKontoinhaber1 = "";
            // The main-bank flag is a string, so its default 0 is written quoted, as "0", rather
            // than as an empty field. The flags of the other nine bank groups get the same default
            // and behave the same way.
            KennzeichenHauptbankverbindung1 = "0";
            Bankverbindung1GueltigVon = DateTime.MinValue;
            Bankverbindung1GueltigBis = DateTime.MinValue;
            Bankleitzahl2 = "";
            Bankbezeichnung2 = "";
            BankkontoNummer2 = "";
            Laenderkennzeichen2 = "";
            IbanNummer2 = "";
            SwiftCode2 = "";
            AbweichenderKontoinhaber2 = "";
            KennzeichenHauptbankverbindung2 = "0";
            Bankverbindung2GueltigVon = DateTime.MinValue;
            Bankverbindung2GueltigBis = DateTime.MinValue;
            Bankleitzahl3 = "";
            Bankbezeichnung3 = "";
            BankkontoNummer3 = "";
            Laenderkennzeichen3 = "";
            IbanNummer3 = "";
            SwiftCode3 = "";
            AbweichenderKontoinhaber3 = "";
            KennzeichenHauptbankverbindung3 = "0";
            Bankverbindung3GueltigVon = DateTime.MinValue;
            Bankverbindung3GueltigBis = DateTime.MinValue;
            Bankleitzahl4 = "";
            Bankbezeichnung4 = "";
            BankkontoNummer4 = "";
            Laenderkennzeichen4 = "";
            IbanNummer4 = "";
            SwiftCode4 = "";
            AbweichenderKontoinhaber4 = "";
            KennzeichenHauptbankverbindung4 = "0";
            Bankverbindung4GueltigVon = DateTime.MinValue;
            Bankverbindung4GueltigBis = DateTime.MinValue;
            Bankleitzahl5 = "";
            Bankbezeichnung5 = "";
            BankkontoNummer5 = "";
            Laenderkennzeichen5 = "";
            IbanNummer5 = "";
            SwiftCode5 = "";
            AbweichenderKontoinhaber5 = "";
            KennzeichenHauptbankverbindung5 = "0";
            Bankverbindung5GueltigVon = DateTime.MinValue;
            Bankverbindung5GueltigBis = DateTime.MinValue;
            Briefanrede = "";
            Grussformel = "";
            Kundennummer = "";
            Steuernummer = "";
            // One of the non-zero integer defaults. FromInt writes 1, so a fresh record fills this
            // column even if the caller sets nothing. Ausgabeziel, Kontoauszug and
            // Kontoauszugstext below behave the same way.
            Sprache = 1;
            Ansprechpartner = "";
            Vertreter = "";
            Sachbearbeiter = "";
            DiverseKonto = 0;
            Ausgabeziel = 1; // Bildschirm
            Waehrungssteuerung = "0"; // Waehrungspruefung nebenbuch
            // A decimal default of zero is not above the 0.0001 threshold in the decimal
            // formatters, so it comes out as an empty field.
            KreditlimitDebitor = 0.0M;
            Zahlungsbedingung = 0;
            FaelligkeitInTagenDebitor = 0;
            SkontoInProzentDebitor = 0.0M;
            KreditorenZiel1Tage = 0;
            KreditorenSkonto1 = 0.0M;
            KreditorenZiel2Tage = 0;
            KreditorenSkonto2 = 0.0M;
            KreditorenZiel3Brutto = 0;
            KreditorenZiel4Tage = 0;
            KreditorenSkonto4 = 0.0M;
            KreditorenZiel5Tage = 0;
            KreditorenSkonto5 = 0.0M;
            Mahnung = 0;
            Kontoauszug = 9; // Standard
            Mahntext1 = 0;
            Mahntext2 = 0;
            Mahntext3 = 0;
            Kontoauszugstext = 9;
            MahnlimitBetrag = 0.0M;
            MahnlimitProzent = 0.0M;
            Zinsberechnung = 0;
            Mahnzinssatz1 = 0.0M;
            Mahnzinssatz2 = 0.0M;
            Mahnzinssatz3 = 0.0M;
            // Lastschrift defaults to blank while Verfahren defaults to "0". Both are
            // one-character string columns, so the first becomes an empty quoted field and the
            // second a quoted 0.
            Lastschrift = "";
            Verfahren = "0";
            Mandantenbank = 0;
            Zahlungstraeger = "";
            IndividuellesFeld01 = "";
            IndividuellesFeld02 = "";
            IndividuellesFeld03 = "";
            IndividuellesFeld04 = "";
            IndividuellesFeld05 = "";
            IndividuellesFeld06 = "";
            IndividuellesFeld07 = "";
            IndividuellesFeld08 = "";
            IndividuellesFeld09 = "";
            IndividuellesFeld10 = "";
            IndividuellesFeld11 = "";
            IndividuellesFeld12 = "";
            IndividuellesFeld13 = "";
            IndividuellesFeld14 = "";
            IndividuellesFeld15 = "";
            // The billing address mirrors the main address block, but AsString writes it much
            // later, after the fifteen individual fields.
            AbweichendeAnredeRechnungsadresse = "";
            AdressartRechnungsadresse = "";
            StrasseRechnungsadresse = "";
            PostfachRechnungsadresse = "";
            PostleitzahlRechnungsadresse = "";
            OrtRechnungsadresse = "";
            LandRechnungsadresse = "";
            VersandzusatzRechnungsadresse = "";
            AdresszusatzRechnungsadresse = "";
            AbweichendeZustellbezeichnung1Rechnungsadresse = "";
            AbweichendeZustellbezeichnung2Rechnungsadresse = "";
            AdresseGueltigVonRechnungsadresse = DateTime.MinValue;
            AdresseGueltigBisRechnungsadresse = DateTime.MinValue;
            // Bank groups 6 to 10 get the same defaults as groups 1 to 5, but in the output they
            // follow the billing address instead of sitting next to groups 1 to 5.
            Bankleitzahl6 = "";
            Bankbezeichnung6 = "";
            BankkontoNummer6 = "";
            Laenderkennzeichen6 = "";
            IbanNummer6 = "";
            SwiftCode6 = "";
            AbweichenderKontoinhaber6 = "";
            KennzeichenHauptbankverbindung6 = "0";
            Bankverbindung6GueltigVon = DateTime.MinValue;
            Bankverbindung6GueltigBis = DateTime.MinValue;
            Bankleitzahl7 = "";
            Bankbezeichnung7 = "";
            BankkontoNummer7 = "";
            Laenderkennzeichen7 = "";
            IbanNummer7 = "";
            SwiftCode7 = "";
            AbweichenderKontoinhaber7 = "";
            KennzeichenHauptbankverbindung7 = "0";
            Bankverbindung7GueltigVon = DateTime.MinValue;
            Bankverbindung7GueltigBis = DateTime.MinValue;
            Bankleitzahl8 = "";
            Bankbezeichnung8 = "";
            BankkontoNummer8 = "";
            Laenderkennzeichen8 = "";
            IbanNummer8 = "";
            SwiftCode8 = "";
            AbweichenderKontoinhaber8 = "";
            KennzeichenHauptbankverbindung8 = "0";
            Bankverbindung8GueltigVon = DateTime.MinValue;
            Bankverbindung8GueltigBis = DateTime.MinValue;
            Bankleitzahl9 = "";
            Bankbezeichnung9 = "";
            BankkontoNummer9 = "";
            Laenderkennzeichen9 = "";
            IbanNummer9 = "";
            SwiftCode9 = "";
            AbweichenderKontoinhaber9 = "";
            KennzeichenHauptbankverbindung9 = "0";
            Bankverbindung9GueltigVon = DateTime.MinValue;
            Bankverbindung9GueltigBis = DateTime.MinValue;
            Bankleitzahl10 = "";
            Bankbezeichnung10 = "";
            BankkontoNummer10 = "";
            Laenderkennzeichen10 = "";
            IbanNummer10 = "";
            SwiftCode10 = "";
            AbweichenderKontoinhaber10 = "";
            KennzeichenHauptbankverbindung10 = "0";
            Bankverbindung10GueltigVon = DateTime.MinValue;
            Bankverbindung10GueltigBis = DateTime.MinValue;
            NummerFremdsystem = "";
            Insolvent = 0;
            // The ten SEPA mandate references default to blank and are written as ten consecutive
            // quoted columns of up to 35 characters.
            SepaMandantsreferenz1 = "";
            SepaMandantsreferenz2 = "";
            SepaMandantsreferenz3 = "";
            SepaMandantsreferenz4 = "";
            SepaMandantsreferenz5 = "";
            SepaMandantsreferenz6 = "";
            SepaMandantsreferenz7 = "";
            SepaMandantsreferenz8 = "";
            SepaMandantsreferenz9 = "";
            SepaMandantsreferenz10 = "";
            VerknuepftesOposKonto = 0;
            // The three block-until dates default to MinValue, which gives three empty date
            // columns.
            MahnsperreBis = DateTime.MinValue;
            LastschriftsperreBis = DateTime.MinValue;
            ZahlungssperreBis = DateTime.MinValue;
            Gebuehrenberechnung = 0;
            Mahngebuehr1 = 0.0M;
            Mahngebuehr2 = 0.0M;
            Mahngebuehr3 = 0.0M;
            Pauschalenberechnung = 0;
            Verzugspauschale1 = 0.0M;
            Verzugspauschale2 = 0.0M;
            Verzugspauschale3 = 0.0M;
        }

        /// <summary>
        /// Builds the line by appending one formatted field per column in a fixed order. The output
        /// carries no field names, so a field is identified only by its position: inserting,
        /// removing or reordering an Append shifts every later column. Each formatter already ends
        /// its field with a semicolon, which is why no separator is added here.
        /// </summary>
        public string AsString()
        {
            var sb = new StringBuilder();

            // Whether a column is quoted depends only on the helper called: FromString and
            // FromLeerfeld quote, while FromInt, the decimal helpers and FromDate do not.
            sb.Append(FromInt(Konto));
            // The number passed to FromString is the maximum count of characters kept after
            // trimming, so a 60-character company name is cut to its first 50 before quoting.
            sb.Append(FromString(NameUnternehmen, 50));
            sb.Append(FromString(Unternehmensgegenstand, 50));
            sb.Append(FromString(NameNatuerlichePerson, 30));
            sb.Append(FromString(VornameNatuerlichePerson, 30));
            sb.Append(FromString(Name, 50));
            // Width 1 keeps only the first character after trimming, so a value of " AB " is
            // written as "A".
            sb.Append(FromString(Adressatentyp, 1));
            sb.Append(FromString(Kurzbezeichnung, 15));
            sb.Append(FromString(EuMitgliedstaat, 2));
            sb.Append(FromString(EuUstIdNummer, 13));
            sb.Append(FromString(Anrede, 30));
            sb.Append(FromString(TitelAkademischerGrad, 25));
            sb.Append(FromString(Adelstitel, 15));
            sb.Append(FromString(Namensvorsatz, 14));
            sb.Append(FromString(Adressart, 3));
            sb.Append(FromString(Strasse, 36));
            sb.Append(FromString(Postfach, 10));
            sb.Append(FromString(Postleitzahl, 10));
            sb.Append(FromString(Ort, 30));
            sb.Append(FromString(Land, 2));
            sb.Append(FromString(Versandzusatz, 50));
            sb.Append(FromString(Adresszusatz, 36));
            sb.Append(FromString(AbweichendeAnrede, 25));
            sb.Append(FromString(AbweichendeZustellbezeichnung1, 25));
            sb.Append(FromString(AbweichendeZustellbezeichnung2, 25));
            // Integer flag; 0 gives an empty field, so an unset flag and an explicit 0 look the
            // same in the output.
            sb.Append(FromInt(KennzeichenKorrespondenzadresse));
            // Validity dates are written as day, month and year digits with no separators, or as
            // an empty field when the property holds MinValue or MaxValue.
            sb.Append(FromDate(AdresseGueltigVon));
            sb.Append(FromDate(AdresseGueltigBis));
            sb.Append(FromString(Telefon, 60));
            sb.Append(FromString(TelefonBemerkung, 40));
            sb.Append(FromString(TelefonGeschaeftsleitung, 60));
            sb.Append(FromString(TelefonGeschaeftsleitungBemerkung, 40));
            sb.Append(FromString(EMail, 60));
            sb.Append(FromString(EMailBemerkung, 40));
            sb.Append(FromString(Internet, 60));
            sb.Append(FromString(InternetBemerkung, 40));
            sb.Append(FromString(Fax, 60));
            sb.Append(FromString(FaxBemerkung, 40));
            sb.Append(FromString(Sonstige, 60));
            sb.Append(FromString(SonstigeBemerkung, 40));
            // Start of bank group 1. Every one of the ten groups is written as the same
            // eleven-column sequence: bank code, bank name, account number, country code, IBAN, an
            // empty placeholder, SWIFT code, differing holder, main-bank flag, valid-from and
            // valid-until.
            sb.Append(FromString(Bankleitzahl1, 40));
            sb.Append(FromString(Bankbezeichnung1, 30));
            sb.Append(FromString(BankkontoNummer1, 10));
            sb.Append(FromString(Laenderkennzeichen1, 2));
            sb.Append(FromString(IbanNummer1, 34));
            // Placeholder column between IBAN and SWIFT code with no property behind it. It always
            // writes an empty quoted field, so the SWIFT code lands in the column after it.
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode1, 11));
            sb.Append(FromString(AbweichenderKontoinhaber1, 70));
            // The flag is a string column of width 1, so only the first trimmed character of
            // whatever the caller sets is kept.
            sb.Append(FromString(KennzeichenHauptbankverbindung1, 1));
            sb.Append(FromDate(Bankverbindung1GueltigVon));
            sb.Append(FromDate(Bankverbindung1GueltigBis));
            sb.Append(FromString(Bankleitzahl2, 40));
            sb.Append(FromString(Bankbezeichnung2, 30));
            sb.Append(FromString(BankkontoNummer2, 10));
            sb.Append(FromString(Laenderkennzeichen2, 2));
            sb.Append(FromString(IbanNummer2, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode2, 11));
            sb.Append(FromString(AbweichenderKontoinhaber2, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung2, 1));
            sb.Append(FromDate(Bankverbindung2GueltigVon));
            sb.Append(FromDate(Bankverbindung2GueltigBis));
            sb.Append(FromString(Bankleitzahl3, 40));
            sb.Append(FromString(Bankbezeichnung3, 30));
            sb.Append(FromString(BankkontoNummer3, 10));
            sb.Append(FromString(Laenderkennzeichen3, 2));
            sb.Append(FromString(IbanNummer3, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode3, 11));
            sb.Append(FromString(AbweichenderKontoinhaber3, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung3, 1));
            sb.Append(FromDate(Bankverbindung3GueltigVon));
            sb.Append(FromDate(Bankverbindung3GueltigBis));
            sb.Append(FromString(Bankleitzahl4, 40));
            sb.Append(FromString(Bankbezeichnung4, 30));
            sb.Append(FromString(BankkontoNummer4, 10));
            sb.Append(FromString(Laenderkennzeichen4, 2));
            sb.Append(FromString(IbanNummer4, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode4, 11));
            sb.Append(FromString(AbweichenderKontoinhaber4, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung4, 1));
            sb.Append(FromDate(Bankverbindung4GueltigVon));
            sb.Append(FromDate(Bankverbindung4GueltigBis));
            sb.Append(FromString(Bankleitzahl5, 40));
            sb.Append(FromString(Bankbezeichnung5, 30));
            sb.Append(FromString(BankkontoNummer5, 10));
            sb.Append(FromString(Laenderkennzeichen5, 2));
            sb.Append(FromString(IbanNummer5, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode5, 11));
            sb.Append(FromString(AbweichenderKontoinhaber5, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung5, 1));
            sb.Append(FromDate(Bankverbindung5GueltigVon));
            sb.Append(FromDate(Bankverbindung5GueltigBis));
            // A second, lone placeholder after bank group 5 moves Briefanrede one column further
            // along. Removing it would shift every field that follows.
            sb.Append(FromLeerfeld());
            // Widest string column in the line at 100 characters.
            sb.Append(FromString(Briefanrede, 100));
            sb.Append(FromString(Grussformel, 50));
            sb.Append(FromString(Kundennummer, 15));
            sb.Append(FromString(Steuernummer, 20));
            // Sprache defaults to 1, so this column is filled unless the caller sets it to 0.
            sb.Append(FromInt(Sprache));
            sb.Append(FromString(Ansprechpartner, 40));
            sb.Append(FromString(Vertreter, 40));
            sb.Append(FromString(Sachbearbeiter, 40));
            sb.Append(FromInt(DiverseKonto));
            sb.Append(FromInt(Ausgabeziel));
            // A single-character flag. Because the value is trimmed first, a value padded with
            // spaces still gives its first real character.
            sb.Append(FromString(Waehrungssteuerung, 1));
            // The credit limit is written as a whole number: FromDecimal0 rounds to no decimal
            // places, so 1234.4 becomes 1234. Any amount whose magnitude is at most 0.0001 becomes
            // an empty field.
            sb.Append(FromDecimal0(KreditlimitDebitor));
            sb.Append(FromInt(Zahlungsbedingung));
            sb.Append(FromInt(FaelligkeitInTagenDebitor));
            // Percentages and amounts in this block use two places and a comma, so 7.5 becomes
            // 7,50. An explicit 0 cannot be told apart from unset, because both come out empty.
            sb.Append(FromDecimal2(SkontoInProzentDebitor));
            sb.Append(FromInt(KreditorenZiel1Tage));
            sb.Append(FromDecimal2(KreditorenSkonto1));
            sb.Append(FromInt(KreditorenZiel2Tage));
            sb.Append(FromDecimal2(KreditorenSkonto2));
            // Target 3 is a lone integer column with no matching percentage column, so the field
            // after it already belongs to target 4.
            sb.Append(FromInt(KreditorenZiel3Brutto));
            sb.Append(FromInt(KreditorenZiel4Tage));
            sb.Append(FromDecimal2(KreditorenSkonto4));
            sb.Append(FromInt(KreditorenZiel5Tage));
            sb.Append(FromDecimal2(KreditorenSkonto5));
            sb.Append(FromInt(Mahnung));
            sb.Append(FromInt(Kontoauszug));
            sb.Append(FromInt(Mahntext1));
            sb.Append(FromInt(Mahntext2));
            sb.Append(FromInt(Mahntext3));
            sb.Append(FromInt(Kontoauszugstext));
            sb.Append(FromDecimal2(MahnlimitBetrag));
            sb.Append(FromDecimal2(MahnlimitProzent));
            sb.Append(FromInt(Zinsberechnung));
            sb.Append(FromDecimal2(Mahnzinssatz1));
            sb.Append(FromDecimal2(Mahnzinssatz2));
            sb.Append(FromDecimal2(Mahnzinssatz3));
            // Lastschrift, Verfahren and Zahlungstraeger are quoted one-character string columns.
            // Mandantenbank between them is an unquoted integer.
            sb.Append(FromString(Lastschrift, 1));
            sb.Append(FromString(Verfahren, 1));
            sb.Append(FromInt(Mandantenbank));
            sb.Append(FromString(Zahlungstraeger, 1));
            // Fifteen free-text columns of up to 40 characters each, written in numeric order.
            sb.Append(FromString(IndividuellesFeld01, 40));
            sb.Append(FromString(IndividuellesFeld02, 40));
            sb.Append(FromString(IndividuellesFeld03, 40));
            sb.Append(FromString(IndividuellesFeld04, 40));
            sb.Append(FromString(IndividuellesFeld05, 40));
            sb.Append(FromString(IndividuellesFeld06, 40));
            sb.Append(FromString(IndividuellesFeld07, 40));
            sb.Append(FromString(IndividuellesFeld08, 40));
            sb.Append(FromString(IndividuellesFeld09, 40));
            sb.Append(FromString(IndividuellesFeld10, 40));
            sb.Append(FromString(IndividuellesFeld11, 40));
            sb.Append(FromString(IndividuellesFeld12, 40));
            sb.Append(FromString(IndividuellesFeld13, 40));
            sb.Append(FromString(IndividuellesFeld14, 40));
            sb.Append(FromString(IndividuellesFeld15, 40));
            // Start of the billing address block. Its widths are set separately from the main
            // address; for example, its first differing delivery name below keeps 50 characters
            // where the main address keeps 25.
            sb.Append(FromString(AbweichendeAnredeRechnungsadresse, 30));
            sb.Append(FromString(AdressartRechnungsadresse, 3));
            sb.Append(FromString(StrasseRechnungsadresse, 36));
            sb.Append(FromString(PostfachRechnungsadresse, 10));
            sb.Append(FromString(PostleitzahlRechnungsadresse, 10));
            sb.Append(FromString(OrtRechnungsadresse, 30));
            sb.Append(FromString(LandRechnungsadresse, 2));
            sb.Append(FromString(VersandzusatzRechnungsadresse, 50));
            sb.Append(FromString(AdresszusatzRechnungsadresse, 36));
            sb.Append(FromString(AbweichendeZustellbezeichnung1Rechnungsadresse, 50));
            sb.Append(FromString(AbweichendeZustellbezeichnung2Rechnungsadresse, 36));
            sb.Append(FromDate(AdresseGueltigVonRechnungsadresse));
            sb.Append(FromDate(AdresseGueltigBisRechnungsadresse));
            // Bank group 6 uses the same eleven-column layout as groups 1 to 5, including the
            // empty placeholder after the IBAN.
            sb.Append(FromString(Bankleitzahl6, 40));
            sb.Append(FromString(Bankbezeichnung6, 30));
            sb.Append(FromString(BankkontoNummer6, 10));
            sb.Append(FromString(Laenderkennzeichen6, 2));
            sb.Append(FromString(IbanNummer6, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode6, 11));
            sb.Append(FromString(AbweichenderKontoinhaber6, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung6, 1));
            sb.Append(FromDate(Bankverbindung6GueltigVon));
            sb.Append(FromDate(Bankverbindung6GueltigBis));
            sb.Append(FromString(Bankleitzahl7, 40));
            sb.Append(FromString(Bankbezeichnung7, 30));
            sb.Append(FromString(BankkontoNummer7, 10));
            sb.Append(FromString(Laenderkennzeichen7, 2));
            sb.Append(FromString(IbanNummer7, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode7, 11));
            sb.Append(FromString(AbweichenderKontoinhaber7, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung7, 1));
            sb.Append(FromDate(Bankverbindung7GueltigVon));
            sb.Append(FromDate(Bankverbindung7GueltigBis));
            sb.Append(FromString(Bankleitzahl8, 40));
            sb.Append(FromString(Bankbezeichnung8, 30));
            sb.Append(FromString(BankkontoNummer8, 10));
            sb.Append(FromString(Laenderkennzeichen8, 2));
            sb.Append(FromString(IbanNummer8, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode8, 11));
            sb.Append(FromString(AbweichenderKontoinhaber8, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung8, 1));
            sb.Append(FromDate(Bankverbindung8GueltigVon));
            sb.Append(FromDate(Bankverbindung8GueltigBis));
            sb.Append(FromString(Bankleitzahl9, 40));
            sb.Append(FromString(Bankbezeichnung9, 30));
            sb.Append(FromString(BankkontoNummer9, 10));
            sb.Append(FromString(Laenderkennzeichen9, 2));
            sb.Append(FromString(IbanNummer9, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode9, 11));
            sb.Append(FromString(AbweichenderKontoinhaber9, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung9, 1));
            sb.Append(FromDate(Bankverbindung9GueltigVon));
            sb.Append(FromDate(Bankverbindung9GueltigBis));
            sb.Append(FromString(Bankleitzahl10, 40));
            sb.Append(FromString(Bankbezeichnung10, 30));
            sb.Append(FromString(BankkontoNummer10, 10));
            sb.Append(FromString(Laenderkennzeichen10, 2));
            sb.Append(FromString(IbanNummer10, 34));
            sb.Append(FromLeerfeld());
            sb.Append(FromString(SwiftCode10, 11));
            sb.Append(FromString(AbweichenderKontoinhaber10, 70));
            sb.Append(FromString(KennzeichenHauptbankverbindung10, 1));
            sb.Append(FromDate(Bankverbindung10GueltigVon));
            sb.Append(FromDate(Bankverbindung10GueltigBis));
            // Foreign system number, cut to 15 characters after trimming.
            sb.Append(FromString(NummerFremdsystem, 15));
            // Written as an integer; 0 gives an empty field rather than a literal 0.
            sb.Append(FromInt(Insolvent));
            // Each mandate reference gets its own column, in the same order as the numbered
            // properties.
            sb.Append(FromString(SepaMandantsreferenz1, 35));
            sb.Append(FromString(SepaMandantsreferenz2, 35));
            sb.Append(FromString(SepaMandantsreferenz3, 35));
            sb.Append(FromString(SepaMandantsreferenz4, 35));
            sb.Append(FromString(SepaMandantsreferenz5, 35));
            sb.Append(FromString(SepaMandantsreferenz6, 35));
            sb.Append(FromString(SepaMandantsreferenz7, 35));
            sb.Append(FromString(SepaMandantsreferenz8, 35));
            sb.Append(FromString(SepaMandantsreferenz9, 35));
            sb.Append(FromString(SepaMandantsreferenz10, 35));
            // Linked account number; 0 is written as an empty field.
            sb.Append(FromInt(VerknuepftesOposKonto));
            // Block-until dates: MinValue or MaxValue gives an empty field, and any other date
            // gives day, month and year digits.
            sb.Append(FromDate(MahnsperreBis));
            sb.Append(FromDate(LastschriftsperreBis));
            sb.Append(FromDate(ZahlungssperreBis));
            // Flags and amounts for dunning fees and late-payment lump sums close the line; the
            // amounts use two places with a comma.
            sb.Append(FromInt(Gebuehrenberechnung));
            sb.Append(FromDecimal2(Mahngebuehr1));
            sb.Append(FromDecimal2(Mahngebuehr2));
            sb.Append(FromDecimal2(Mahngebuehr3));
            sb.Append(FromInt(Pauschalenberechnung));
            sb.Append(FromDecimal2(Verzugspauschale1));
            sb.Append(FromDecimal2(Verzugspauschale2));
            sb.Append(FromDecimal2(Verzugspauschale3));

            // Every helper appends a trailing semicolon, so the final one is removed to leave
            // separators only between fields. The builder always holds many fields here, so its
            // length is never zero. If the last field is empty, the line still ends with the
            // semicolon that closed the field before it.
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        /// <summary>
        /// Written first in the line, as an unquoted integer.
        /// </summary>
        public int Konto { get; set; }
        public string NameUnternehmen { get; set; }
        public string Unternehmensgegenstand { get; set; }
        public string NameNatuerlichePerson { get; set; }
        public string VornameNatuerlichePerson { get; set; }
        public string Name { get; set; }
        public string Adressatentyp { get; set; }
        public string Kurzbezeichnung { get; set; }
        public string EuMitgliedstaat { get; set; }
        public string EuUstIdNummer { get; set; }
        public string Anrede { get; set; }
        public string TitelAkademischerGrad { get; set; }
        public string Adelstitel { get; set; }
        public string Namensvorsatz { get; set; }
        public string Adressart { get; set; }
        public string Strasse { get; set; }
        public string Postfach { get; set; }
        public string Postleitzahl { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        public string Versandzusatz { get; set; }
        public string Adresszusatz { get; set; }
        public string AbweichendeAnrede { get; set; }
        public string AbweichendeZustellbezeichnung1 { get; set; }
        public string AbweichendeZustellbezeichnung2 { get; set; }
        public int KennzeichenKorrespondenzadresse { get; set; }
        public DateTime AdresseGueltigVon { get; set; }
        public DateTime AdresseGueltigBis { get; set; }
        public string Telefon { get; set; }
        public string TelefonBemerkung { get; set; }
        public string TelefonGeschaeftsleitung { get; set; }
        public string TelefonGeschaeftsleitungBemerkung { get; set; }
        public string EMail { get; set; }
        public string EMailBemerkung { get; set; }
        public string Internet { get; set; }
        public string InternetBemerkung { get; set; }
        public string Fax { get; set; }
        public string FaxBemerkung { get; set; }
        public string Sonstige { get; set; }
        public string SonstigeBemerkung { get; set; }
        /// <summary>
        /// The bank groups are stored as ten parallel sets of numbered properties rather than a
        /// collection. AsString reads each one by name, so adding a group means adding both the
        /// properties and the matching Append calls.
        /// </summary>
        public string Bankleitzahl1 { get; set; }
        public string Bankbezeichnung1 { get; set; }
        public string BankkontoNummer1 { get; set; }
        public string Laenderkennzeichen1 { get; set; }
        public string IbanNummer1 { get; set; }
        public string SwiftCode1 { get; set; }
        public string AbweichenderKontoinhaber1 { get; set; }
        /// <summary>
        /// Kept as a string rather than a number, so whatever characters the caller sets are quoted
        /// and cut to one character.
        /// </summary>
        public string KennzeichenHauptbankverbindung1 { get; set; }
        public DateTime Bankverbindung1GueltigVon { get; set; }
        public DateTime Bankverbindung1GueltigBis { get; set; }
        public string Bankleitzahl2 { get; set; }
        public string Bankbezeichnung2 { get; set; }
        public string BankkontoNummer2 { get; set; }
        public string Laenderkennzeichen2 { get; set; }
        public string IbanNummer2 { get; set; }
        public string SwiftCode2 { get; set; }
        public string AbweichenderKontoinhaber2 { get; set; }
        public string KennzeichenHauptbankverbindung2 { get; set; }
        public DateTime Bankverbindung2GueltigVon { get; set; }
        public DateTime Bankverbindung2GueltigBis { get; set; }
        public string Bankleitzahl3 { get; set; }
        public string Bankbezeichnung3 { get; set; }
        public string BankkontoNummer3 { get; set; }
        public string Laenderkennzeichen3 { get; set; }
        public string IbanNummer3 { get; set; }
        public string SwiftCode3 { get; set; }
        public string AbweichenderKontoinhaber3 { get; set; }
        public string KennzeichenHauptbankverbindung3 { get; set; }
        public DateTime Bankverbindung3GueltigVon { get; set; }
        public DateTime Bankverbindung3GueltigBis { get; set; }
        public string Bankleitzahl4 { get; set; }
        public string Bankbezeichnung4 { get; set; }
        public string BankkontoNummer4 { get; set; }
        public string Laenderkennzeichen4 { get; set; }
        public string IbanNummer4 { get; set; }
        public string SwiftCode4 { get; set; }
        public string AbweichenderKontoinhaber4 { get; set; }
        public string KennzeichenHauptbankverbindung4 { get; set; }
        public DateTime Bankverbindung4GueltigVon { get; set; }
        public DateTime Bankverbindung4GueltigBis { get; set; }
        public string Bankleitzahl5 { get; set; }
        public string Bankbezeichnung5 { get; set; }
        public string BankkontoNummer5 { get; set; }
        public string Laenderkennzeichen5 { get; set; }
        public string IbanNummer5 { get; set; }
        public string SwiftCode5 { get; set; }
        public string AbweichenderKontoinhaber5 { get; set; }
        public string KennzeichenHauptbankverbindung5 { get; set; }
        public DateTime Bankverbindung5GueltigVon { get; set; }
        public DateTime Bankverbindung5GueltigBis { get; set; }
        public string Briefanrede { get; set; }
        public string Grussformel { get; set; }
        public string Kundennummer { get; set; }
        public string Steuernummer { get; set; }
        public int Sprache { get; set; }
        public string Ansprechpartner { get; set; }
        public string Vertreter { get; set; }
        public string Sachbearbeiter { get; set; }
        public int DiverseKonto { get; set; }
        public int Ausgabeziel { get; set; }
        public string Waehrungssteuerung { get; set; }
        /// <summary>
        /// The only property written with no decimal places; all other decimal properties go
        /// through FromDecimal2.
        /// </summary>
        public decimal KreditlimitDebitor { get; set; }
        public int Zahlungsbedingung { get; set; }
        public int FaelligkeitInTagenDebitor { get; set; }
        /// <summary>
        /// Printed with two decimals and a comma; no percent sign is added.
        /// </summary>
        public decimal SkontoInProzentDebitor { get; set; }
        public int KreditorenZiel1Tage { get; set; }
        public decimal KreditorenSkonto1 { get; set; }
        public int KreditorenZiel2Tage { get; set; }
        public decimal KreditorenSkonto2 { get; set; }
        public int KreditorenZiel3Brutto { get; set; }
        public int KreditorenZiel4Tage { get; set; }
        public decimal KreditorenSkonto4 { get; set; }
        public int KreditorenZiel5Tage { get; set; }
        public decimal KreditorenSkonto5 { get; set; }
        public int Mahnung { get; set; }
        public int Kontoauszug { get; set; }
        public int Mahntext1 { get; set; }
        public int Mahntext2 { get; set; }
        public int Mahntext3 { get; set; }
        public int Kontoauszugstext { get; set; }
        public decimal MahnlimitBetrag { get; set; }
        public decimal MahnlimitProzent { get; set; }
        public int Zinsberechnung { get; set; }
        public decimal Mahnzinssatz1 { get; set; }
        public decimal Mahnzinssatz2 { get; set; }
        public decimal Mahnzinssatz3 { get; set; }
        public string Lastschrift { get; set; }
        public string Verfahren { get; set; }
        public int Mandantenbank { get; set; }
        public string Zahlungstraeger { get; set; }
        public string IndividuellesFeld01 { get; set; }
        public string IndividuellesFeld02 { get; set; }
        public string IndividuellesFeld03 { get; set; }
        public string IndividuellesFeld04 { get; set; }
        public string IndividuellesFeld05 { get; set; }
        public string IndividuellesFeld06 { get; set; }
        public string IndividuellesFeld07 { get; set; }
        public string IndividuellesFeld08 { get; set; }
        public string IndividuellesFeld09 { get; set; }
        public string IndividuellesFeld10 { get; set; }
        public string IndividuellesFeld11 { get; set; }
        public string IndividuellesFeld12 { get; set; }
        public string IndividuellesFeld13 { get; set; }
        public string IndividuellesFeld14 { get; set; }
        public string IndividuellesFeld15 { get; set; }
        public string AbweichendeAnredeRechnungsadresse { get; set; }
        public string AdressartRechnungsadresse { get; set; }
        public string StrasseRechnungsadresse { get; set; }
        public string PostfachRechnungsadresse { get; set; }
        public string PostleitzahlRechnungsadresse { get; set; }
        public string OrtRechnungsadresse { get; set; }
        public string LandRechnungsadresse { get; set; }
        public string VersandzusatzRechnungsadresse { get; set; }
        public string AdresszusatzRechnungsadresse { get; set; }
        public string AbweichendeZustellbezeichnung1Rechnungsadresse { get; set; }
        public string AbweichendeZustellbezeichnung2Rechnungsadresse { get; set; }
        public DateTime AdresseGueltigVonRechnungsadresse { get; set; }
        public DateTime AdresseGueltigBisRechnungsadresse { get; set; }
        /// <summary>
        /// Groups 6 to 10 repeat the property pattern of groups 1 to 5.
        /// </summary>
        public string Bankleitzahl6 { get; set; }
        public string Bankbezeichnung6 { get; set; }
        public string BankkontoNummer6 { get; set; }
        public string Laenderkennzeichen6 { get; set; }
        public string IbanNummer6 { get; set; }
        public string SwiftCode6 { get; set; }
        public string AbweichenderKontoinhaber6 { get; set; }
        public string KennzeichenHauptbankverbindung6 { get; set; }
        public DateTime Bankverbindung6GueltigVon { get; set; }
        public DateTime Bankverbindung6GueltigBis { get; set; }
        public string Bankleitzahl7 { get; set; }
        public string Bankbezeichnung7 { get; set; }
        public string BankkontoNummer7 { get; set; }
        public string Laenderkennzeichen7 { get; set; }
        public string IbanNummer7 { get; set; }
        public string SwiftCode7 { get; set; }
        public string AbweichenderKontoinhaber7 { get; set; }
        public string KennzeichenHauptbankverbindung7 { get; set; }
        public DateTime Bankverbindung7GueltigVon { get; set; }
        public DateTime Bankverbindung7GueltigBis { get; set; }
        public string Bankleitzahl8 { get; set; }
        public string Bankbezeichnung8 { get; set; }
        public string BankkontoNummer8 { get; set; }
        public string Laenderkennzeichen8 { get; set; }
        public string IbanNummer8 { get; set; }
        public string SwiftCode8 { get; set; }
        public string AbweichenderKontoinhaber8 { get; set; }
        public string KennzeichenHauptbankverbindung8 { get; set; }
        public DateTime Bankverbindung8GueltigVon { get; set; }
        public DateTime Bankverbindung8GueltigBis { get; set; }
        public string Bankleitzahl9 { get; set; }
        public string Bankbezeichnung9 { get; set; }
        public string BankkontoNummer9 { get; set; }
        public string Laenderkennzeichen9 { get; set; }
        public string IbanNummer9 { get; set; }
        public string SwiftCode9 { get; set; }
        public string AbweichenderKontoinhaber9 { get; set; }
        public string KennzeichenHauptbankverbindung9 { get; set; }
        public DateTime Bankverbindung9GueltigVon { get; set; }
        public DateTime Bankverbindung9GueltigBis { get; set; }
        public string Bankleitzahl10 { get; set; }
        public string Bankbezeichnung10 { get; set; }
        public string BankkontoNummer10 { get; set; }
        public string Laenderkennzeichen10 { get; set; }
        public string IbanNummer10 { get; set; }
        public string SwiftCode10 { get; set; }
        public string AbweichenderKontoinhaber10 { get; set; }
        public string KennzeichenHauptbankverbindung10 { get; set; }
        public DateTime Bankverbindung10GueltigVon { get; set; }
        public DateTime Bankverbindung10GueltigBis { get; set; }
        public string NummerFremdsystem { get; set; }
        public int Insolvent { get; set; }
        public string SepaMandantsreferenz1 { get; set; }
        public string SepaMandantsreferenz2 { get; set; }
        public string SepaMandantsreferenz3 { get; set; }
        public string SepaMandantsreferenz4 { get; set; }
        public string SepaMandantsreferenz5 { get; set; }
        public string SepaMandantsreferenz6 { get; set; }
        public string SepaMandantsreferenz7 { get; set; }
        public string SepaMandantsreferenz8 { get; set; }
        public string SepaMandantsreferenz9 { get; set; }
        public string SepaMandantsreferenz10 { get; set; }
        /// <summary>
        /// Integer link; 0 is the unset value and is written as an empty field.
        /// </summary>
        public int VerknuepftesOposKonto { get; set; }
        public DateTime MahnsperreBis { get; set; }
        public DateTime LastschriftsperreBis { get; set; }
        public DateTime ZahlungssperreBis { get; set; }
        public int Gebuehrenberechnung { get; set; }
        public decimal Mahngebuehr1 { get; set; }
        public decimal Mahngebuehr2 { get; set; }
        public decimal Mahngebuehr3 { get; set; }
        public int Pauschalenberechnung { get; set; }
        public decimal Verzugspauschale1 { get; set; }
        public decimal Verzugspauschale2 { get; set; }
        public decimal Verzugspauschale3 { get; set; }

        /// <summary>
        /// Turns a date into a day-month-year field. Both DateTime.MinValue and DateTime.MaxValue
        /// count as no date and give an empty field. The time of day is never written.
        /// </summary>
        private string FromDate(DateTime d)
        {
            if(d == DateTime.MinValue||d == DateTime.MaxValue)
            {
                return ";";
            }
            
            // Single-digit days and months get a leading zero, so the result is eight digits for
            // any four-digit year. No format provider is passed, so the current culture formats
            // the value.
            return string.Format("{0:ddMMyyyy};", d);
        }

        /// <summary>
        /// Shorter variant of FromDate that writes only day and month as four digits, with the same
        /// empty field for MinValue and MaxValue. Its output has the shape that ToDateShort reads.
        /// </summary>
        private string FromDateShort(DateTime d)
        {
            if (d == DateTime.MinValue || d == DateTime.MaxValue)
            {
                return ";";
            }

            // The month follows the day with no separator, and both are two digits.
            return string.Format("{0:ddMM};", d);
        }

        /// <summary>
        /// Reads a day-and-month text into a full date, taking the year from header.DatumVon. If
        /// the text is longer than four characters or is not a valid day and month, TryParseExact
        /// fails and the method returns default(DateTime), which equals DateTime.MinValue, the
        /// value FromDate treats as no date. A null s or header throws NullReferenceException.
        /// </summary>
        private DateTime ToDateShort(string s, SelfHeader header)
        {
            // PadLeft restores a leading zero lost through numeric handling, so a three-character
            // input such as 512 becomes 0512. It never shortens its input, so a five-character
            // input stays too long and parsing fails. The year is always written as four digits.
            string full = s.PadLeft(4, '0') + header.DatumVon.Year.ToString("0000");
            // The boolean result is not checked; on failure the out variable holds
            // default(DateTime), so the caller gets DateTime.MinValue instead of an exception. A
            // day that does not exist in that year, such as the 29th of the second month in a
            // non-leap year, also fails.
            DateTime.TryParseExact(full, "ddMMyyyy", _cultureInfo, System.Globalization.DateTimeStyles.None, out DateTime d);
            return d;
        }

        /// <summary>
        /// Writes a decimal with no decimal places in German formatting. The custom format has no
        /// group separator, so large values print as plain digits.
        /// </summary>
        private string FromDecimal0(decimal d)
        {
            // Magnitudes at or below 0.0001 are treated as zero and give an empty field. A value
            // of 0.3 passes this test but is then rounded to 0, so it prints as 0 followed by the
            // semicolon.
            if(Math.Abs(d) > 0.0001M)
            {
                return d.ToString("0", _cultureInfo) + ";";
            }

            return ";";
        }

        /// <summary>
        /// Two-place variant: 7.5 prints as 7,50 and 12.344 as 12,34.
        /// </summary>
        private string FromDecimal2(decimal d)
        {
            if (Math.Abs(d) > 0.0001M)
            {
                // A value such as 0.001 passes the threshold but rounds to 0,00, so the column
                // then carries an explicit zero instead of being empty.
                return d.ToString("0.00", _cultureInfo) + ";";
            }

            return ";";
        }

        /// <summary>
        /// Four-place variant. The threshold is strict, so exactly 0.0001 gives an empty field
        /// while 0.0002 prints as 0,0002.
        /// </summary>
        private string FromDecimal4(decimal d)
        {
            if (Math.Abs(d) > 0.0001M)
            {
                return d.ToString("0.0000", _cultureInfo) + ";";
            }

            return ";";
        }

        /// <summary>
        /// Integer field written without a format provider. Any non-zero value is written as its
        /// digits and zero as an empty field, so 0 and unset cannot be told apart in the output.
        /// </summary>
        private string FromInt(int i)
        {
            if(i!=0)
            {
                return i.ToString("0") + ";";
            }

            return ";";
        }

        /// <summary>
        /// Fixed empty quoted field used as a column placeholder. Its output matches FromString for
        /// blank input, but it takes no value, so the column is always empty.
        /// </summary>
        private string FromLeerfeld()
        {
            return "\"\";";
        }

        /// <summary>
        /// Formats one text column. Null or blank input gives an empty quoted field. Otherwise the
        /// value is trimmed, cut to laenge characters, has any embedded double quotes doubled and
        /// is wrapped in double quotes, followed by the separator.
        /// </summary>
        private string FromString(string s, int laenge)
        {
            // IsNullOrWhiteSpace catches null, empty and all-space strings alike, so a property
            // set to null after construction is still written as an empty quoted field.
            if (string.IsNullOrWhiteSpace(s) == true)
            {
                return "\"\";";
            }

            // Trimming happens before the length check, so leading and trailing spaces do not use
            // up the column width.
            s = s.Trim();

            // laenge counts characters before quote doubling, so the written text can exceed
            // laenge. With width 3, the input ab"c is cut to ab" and written as "ab""" between the
            // delimiting quotes.
            if (s.Length > laenge)
            {
                s = s.Substring(0, laenge);
            }

            // Doubling the inner quotes lets a reader of the line tell a literal quote from the
            // field delimiter. Semicolons inside the text stay within the quotes and are not
            // escaped any further.
            return "\"" + s.Replace("\"", "\"\"") + "\";";
        }
    }
}
