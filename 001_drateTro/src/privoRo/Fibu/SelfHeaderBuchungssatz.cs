/*
 * Builds the fixed header row of a semicolon-separated booking export as a single string, in one
 * of two column layouts depending on which method is called. Each method appends every column name
 * with a trailing semicolon to its own StringBuilder, then strips the final semicolon so
 * separators appear only between names. The class holds no fields, so the two methods share no
 * state, can be called in any order and any number of times, and each returns a new string. The
 * 700 layout repeats the 116 names of the 510 layout in the same order and then adds four more.
 */
namespace privoRo.Fibu {
    /// <summary>
    /// Holds no data; every call derives its result only from the literal names written inside the
    /// method.
    /// </summary>
    public class SelfHeaderBuchungssatz {
        /// <summary>
        /// Nothing to initialize, since neither method reads instance state.
        /// </summary>
        public SelfHeaderBuchungssatz() {

        }

        /// <summary>
        /// Returns the 116-name header row for layout 510, with 115 semicolons between the names
        /// and none at the end. Column positions are fixed by the order of the Append calls below,
        /// so inserting, removing or reordering a call shifts every later column that data rows are
        /// expected to line up with.
        /// </summary>
        public string AsStringVersion510() {
            //    Umsatz (ohne Soll/Haben-Kz);Soll/Haben-Kennzeichen;
            //        WKZ Umsatz;Kurs;Basis-Umsatz;WKZ Basis-Umsatz;Konto;
            //        Gegenkonto (ohne BU-Schlüssel);BU-Schlüssel;Belegdatum;
            //        Belegfeld 1;Belegfeld 2;Skonto;Buchungstext;
            //        Postensperre;Diverse Adressnummer;Geschäftspartnerbank;Sachverhalt;
            //        Zinssperre;Beleglink;Beleginfo - Art 1;Beleginfo - Inhalt 1;
            //        Beleginfo - Art 2;Beleginfo - Inhalt 2;Beleginfo - Art 3;
            //        Beleginfo - Inhalt 3;Beleginfo - Art 4;Beleginfo - Inhalt 4;
            //        Beleginfo - Art 5;Beleginfo - Inhalt 5;Beleginfo - Art 6;
            //        Beleginfo - Inhalt 6;Beleginfo - Art 7;Beleginfo - Inhalt 7;
            //        Beleginfo - Art 8;Beleginfo - Inhalt 8;KOST1 - Kostenstelle;
            //        KOST2 - Kostenstelle;Kost-Menge;EU-Land u. UStID;
            //        EU-Steuersatz;Abw. Versteuerungsart;Sachverhalt L+L;
            //        Funktionsergänzung L+L;BU 49 Hauptfunktionstyp;BU 49 Hauptfunktionsnummer;
            //        BU 49 Funktionsergänzung;Zusatzinformation - Art 1;Zusatzinformation- Inhalt 1;
            //        Zusatzinformation - Art 2;Zusatzinformation- Inhalt 2;Zusatzinformation - Art 3;
            //        Zusatzinformation- Inhalt 3;Zusatzinformation - Art 4;Zusatzinformation- Inhalt 4;
            //        Zusatzinformation - Art 5;Zusatzinformation- Inhalt 5;Zusatzinformation - Art 6;
            //        Zusatzinformation- Inhalt 6;Zusatzinformation - Art 7;Zusatzinformation- Inhalt 7;
            //        Zusatzinformation - Art 8;Zusatzinformation- Inhalt 8;Zusatzinformation - Art 9;
            //        Zusatzinformation- Inhalt 9;Zusatzinformation - Art 10;Zusatzinformation- Inhalt 10;
            //        Zusatzinformation - Art 11;Zusatzinformation- Inhalt 11;Zusatzinformation - Art 12;
            //        Zusatzinformation- Inhalt 12;Zusatzinformation - Art 13;Zusatzinformation- Inhalt 13;
            //        Zusatzinformation - Art 14;Zusatzinformation- Inhalt 14;Zusatzinformation - Art 15;
            //        Zusatzinformation- Inhalt 15;Zusatzinformation - Art 16;Zusatzinformation- Inhalt 16;
            //        Zusatzinformation - Art 17;Zusatzinformation- Inhalt 17;Zusatzinformation - Art 18;
            //        Zusatzinformation- Inhalt 18;Zusatzinformation - Art 19;Zusatzinformation- Inhalt 19;
            //        Zusatzinformation - Art 20;Zusatzinformation- Inhalt 20;Stück;Gewicht;
            //        Zahlweise;Forderungsart;Veranlagungsjahr;Zugeordnete Fälligkeit;
            //        Skontotyp;Auftragsnummer;Buchungstyp;USt - Schlüssel(Anzahlungen);
            //        EU - Land(Anzahlungen);Sachverhalt L+L(Anzahlungen);EU - Steuersatz(Anzahlungen);
            //        Erlöskonto(Anzahlungen);Herkunft - Kz;Buchungs GUID;KOST - Datum;
            //        SEPA - Mandatsreferenz;Skontosperre;Gesellschaftername;Beteiligtennummer;
            //        Identifikationsnummer;Zeichnernummer;Postensperre bis;Bezeichnung SoBil-Sachverhalt;
            //        Kennzeichen SoBil-Buchung;Festschreibung;Leistungsdatum;Datum Zuord. Steuerperiode 

            System.Text.StringBuilder vr = new System.Text.StringBuilder();

            // Columns 1 to 20, from Umsatz through Beleglink.
            vr.Append("Umsatz (ohne Soll/Haben-Kz);");
            vr.Append("Soll/Haben-Kennzeichen;");
            vr.Append("WKZ Umsatz;");
            vr.Append("Kurs;");
            vr.Append("Basis-Umsatz;");
            vr.Append("WKZ Basis-Umsatz;");
            vr.Append("Konto;");
            vr.Append("Gegenkonto (ohne BU-Schlüssel);");
            vr.Append("BU-Schlüssel;");
            vr.Append("Belegdatum;");
            vr.Append("Belegfeld 1;");
            vr.Append("Belegfeld 2;");
            vr.Append("Skonto;");
            vr.Append("Buchungstext;");
            vr.Append("Postensperre;");
            vr.Append("Diverse Adressnummer;");
            vr.Append("Geschäftspartnerbank;");
            vr.Append("Sachverhalt;");
            vr.Append("Zinssperre;");
            vr.Append("Beleglink;");
            // Columns 21 to 36 hold eight Art/Inhalt pairs. Art n sits at column 19 + 2n and its
            // Inhalt at 20 + 2n; for n = 3 that gives columns 25 and 26.
            vr.Append("Beleginfo - Art 1;");
            vr.Append("Beleginfo - Inhalt 1;");
            vr.Append("Beleginfo - Art 2;");
            vr.Append("Beleginfo - Inhalt 2;");
            vr.Append("Beleginfo - Art 3;");
            vr.Append("Beleginfo - Inhalt 3;");
            vr.Append("Beleginfo - Art 4;");
            vr.Append("Beleginfo - Inhalt 4;");
            vr.Append("Beleginfo - Art 5;");
            vr.Append("Beleginfo - Inhalt 5;");
            vr.Append("Beleginfo - Art 6;");
            vr.Append("Beleginfo - Inhalt 6;");
            vr.Append("Beleginfo - Art 7;");
            vr.Append("Beleginfo - Inhalt 7;");
            vr.Append("Beleginfo - Art 8;");
            vr.Append("Beleginfo - Inhalt 8;");
            // Columns 37 to 47, from KOST1 - Kostenstelle through BU 49 Funktionsergänzung.
            vr.Append("KOST1 - Kostenstelle;");
            vr.Append("KOST2 - Kostenstelle;");
            vr.Append("Kost-Menge;");
            vr.Append("EU-Land u. UStID;");
            vr.Append("EU-Steuersatz;");
            vr.Append("Abw. Versteuerungsart;");
            vr.Append("Sachverhalt L+L;");
            vr.Append("Funktionsergänzung L+L;");
            vr.Append("BU 49 Hauptfunktionstyp;");
            vr.Append("BU 49 Hauptfunktionsnummer;");
            vr.Append("BU 49 Funktionsergänzung;");
            // Columns 48 to 87 hold twenty Art/Inhalt pairs. Art n sits at column 46 + 2n and
            // Inhalt n at 47 + 2n, so Art 20 lands at 86 and Inhalt 20 at 87.
            vr.Append("Zusatzinformation - Art 1;");
            // The Inhalt labels have no space before the hyphen while the Art labels have one. The
            // output reproduces each spelling exactly, so any code that looks columns up by name
            // must use the same text.
            vr.Append("Zusatzinformation- Inhalt 1;");
            vr.Append("Zusatzinformation - Art 2;");
            vr.Append("Zusatzinformation- Inhalt 2;");
            vr.Append("Zusatzinformation - Art 3;");
            vr.Append("Zusatzinformation- Inhalt 3;");
            vr.Append("Zusatzinformation - Art 4;");
            vr.Append("Zusatzinformation- Inhalt 4;");
            vr.Append("Zusatzinformation - Art 5;");
            vr.Append("Zusatzinformation- Inhalt 5;");
            vr.Append("Zusatzinformation - Art 6;");
            vr.Append("Zusatzinformation- Inhalt 6;");
            vr.Append("Zusatzinformation - Art 7;");
            vr.Append("Zusatzinformation- Inhalt 7;");
            vr.Append("Zusatzinformation - Art 8;");
            vr.Append("Zusatzinformation- Inhalt 8;");
            vr.Append("Zusatzinformation - Art 9;");
            vr.Append("Zusatzinformation- Inhalt 9;");
            vr.Append("Zusatzinformation - Art 10;");
            vr.Append("Zusatzinformation- Inhalt 10;");
            vr.Append("Zusatzinformation - Art 11;");
            vr.Append("Zusatzinformation- Inhalt 11;");
            vr.Append("Zusatzinformation - Art 12;");
            vr.Append("Zusatzinformation- Inhalt 12;");
            vr.Append("Zusatzinformation - Art 13;");
            vr.Append("Zusatzinformation- Inhalt 13;");
            vr.Append("Zusatzinformation - Art 14;");
            vr.Append("Zusatzinformation- Inhalt 14;");
            vr.Append("Zusatzinformation - Art 15;");
            vr.Append("Zusatzinformation- Inhalt 15;");
            vr.Append("Zusatzinformation - Art 16;");
            vr.Append("Zusatzinformation- Inhalt 16;");
            vr.Append("Zusatzinformation - Art 17;");
            vr.Append("Zusatzinformation- Inhalt 17;");
            vr.Append("Zusatzinformation - Art 18;");
            vr.Append("Zusatzinformation- Inhalt 18;");
            vr.Append("Zusatzinformation - Art 19;");
            vr.Append("Zusatzinformation- Inhalt 19;");
            vr.Append("Zusatzinformation - Art 20;");
            vr.Append("Zusatzinformation- Inhalt 20;");
            // Columns 88 to 116, from Stück through Datum Zuord. Steuerperiode. The umlauts are
            // ordinary characters in the .NET string; how they are encoded is decided wherever the
            // string is later written out.
            vr.Append("Stück;");
            vr.Append("Gewicht;");
            vr.Append("Zahlweise;");
            vr.Append("Forderungsart;");
            vr.Append("Veranlagungsjahr;");
            vr.Append("Zugeordnete Fälligkeit;");
            vr.Append("Skontotyp;");
            vr.Append("Auftragsnummer;");
            vr.Append("Buchungstyp;");
            // Columns 97 to 101 are the five names with the (Anzahlungen) suffix. These are
            // written with spaces around their hyphens, unlike names such as EU-Steuersatz, and
            // the output keeps whichever form is appended.
            vr.Append("USt - Schlüssel(Anzahlungen);");
            vr.Append("EU - Land(Anzahlungen);");
            vr.Append("Sachverhalt L+L(Anzahlungen);");
            vr.Append("EU - Steuersatz(Anzahlungen);");
            vr.Append("Erlöskonto(Anzahlungen);");
            vr.Append("Herkunft - Kz;");
            vr.Append("Buchungs GUID;");
            vr.Append("KOST - Datum;");
            vr.Append("SEPA - Mandatsreferenz;");
            vr.Append("Skontosperre;");
            vr.Append("Gesellschaftername;");
            vr.Append("Beteiligtennummer;");
            vr.Append("Identifikationsnummer;");
            vr.Append("Zeichnernummer;");
            vr.Append("Postensperre bis;");
            vr.Append("Bezeichnung SoBil-Sachverhalt;");
            vr.Append("Kennzeichen SoBil-Buchung;");
            vr.Append("Festschreibung;");
            vr.Append("Leistungsdatum;");
            // The last name also gets a trailing semicolon so every Append has the same shape; the
            // Remove below takes it off again.
            vr.Append("Datum Zuord. Steuerperiode;");

            // Drops the single trailing semicolon, turning 116 names followed by 116 semicolons
            // into 116 names separated by 115. This depends on the builder being non-empty: with
            // nothing appended, Length - 1 would be -1 and Remove would throw
            // ArgumentOutOfRangeException.
            vr.Remove(vr.Length - 1, 1);     // remove last Semikolon

            // The returned header ends with the last column name and contains no line break; any
            // row terminator has to be added where the string is written.
            return vr.ToString();
        }


        /// <summary>
        /// Returns the 120-name header row for layout 700: the same 116 names in the same order as
        /// AsStringVersion510, followed by Fälligkeit, Generalumkehr (GU), Steuersatz and Land as
        /// columns 117 to 120, with 119 separating semicolons. The shared names are written out
        /// again here rather than taken from the other method, so a change to a common column name
        /// has to be made in both methods to keep the two layouts aligned.
        /// </summary>
        public string AsStringVersion700() {
            // A separate builder for each call, so the two methods never share partial output and
            // repeated calls start empty.
            System.Text.StringBuilder vr = new System.Text.StringBuilder();

            //    Umsatz (ohne Soll/Haben-Kz);Soll/Haben-Kennzeichen;WKZ Umsatz;Kurs;Basis-Umsatz;
            //    WKZ Basis-Umsatz;Konto;Gegenkonto (ohne BU-Schlüssel);BU-Schlüssel;Belegdatum;
            //    Belegfeld 1;Belegfeld 2;Skonto;Buchungstext;Postensperre;
            //    Diverse Adressnummer;Geschäftspartnerbank;Sachverhalt;Zinssperre;Beleglink;
            //    Beleginfo - Art 1;Beleginfo - Inhalt 1;Beleginfo - Art 2;Beleginfo - Inhalt 2;
            //    Beleginfo - Art 3;Beleginfo - Inhalt 3;Beleginfo - Art 4;Beleginfo - Inhalt 4;
            //    Beleginfo - Art 5;Beleginfo - Inhalt 5;Beleginfo - Art 6;Beleginfo - Inhalt 6;
            //    Beleginfo - Art 7;Beleginfo - Inhalt 7;Beleginfo - Art 8;Beleginfo - Inhalt 8;
            //    KOST1 - Kostenstelle;KOST2 - Kostenstelle;Kost-Menge;EU-Land u. UStID;EU-Steuersatz;
            //    Abw. Versteuerungsart;Sachverhalt L+L;Funktionsergänzung L+L;BU 49 Hauptfunktionstyp;BU 49 Hauptfunktionsnummer;
            //    BU 49 Funktionsergänzung;Zusatzinformation - Art 1;Zusatzinformation- Inhalt 1;Zusatzinformation - Art 2;
            //    Zusatzinformation- Inhalt 2;Zusatzinformation - Art 3;Zusatzinformation- Inhalt 3;Zusatzinformation - Art 4;
            //    Zusatzinformation- Inhalt 4;Zusatzinformation - Art 5;Zusatzinformation- Inhalt 5;Zusatzinformation - Art 6;
            //    Zusatzinformation- Inhalt 6;Zusatzinformation - Art 7;Zusatzinformation- Inhalt 7;Zusatzinformation - Art 8;
            //    Zusatzinformation- Inhalt 8;Zusatzinformation - Art 9;Zusatzinformation- Inhalt 9;Zusatzinformation - Art 10;
            //    Zusatzinformation- Inhalt 10;Zusatzinformation - Art 11;Zusatzinformation- Inhalt 11;Zusatzinformation - Art 12;
            //    Zusatzinformation- Inhalt 12;Zusatzinformation - Art 13;Zusatzinformation- Inhalt 13;Zusatzinformation - Art 14;
            //    Zusatzinformation- Inhalt 14;Zusatzinformation - Art 15;Zusatzinformation- Inhalt 15;Zusatzinformation - Art 16;
            //    Zusatzinformation- Inhalt 16;Zusatzinformation - Art 17;Zusatzinformation- Inhalt 17;Zusatzinformation - Art 18;
            //    Zusatzinformation- Inhalt 18;Zusatzinformation - Art 19;Zusatzinformation- Inhalt 19;Zusatzinformation - Art 20;
            //    Zusatzinformation- Inhalt 20;Stück;Gewicht;Zahlweise;Forderungsart;
            //    Veranlagungsjahr;Zugeordnete Fälligkeit;Skontotyp;Auftragsnummer;Buchungstyp;
            //    USt - Schlüssel(Anzahlungen);EU - Land(Anzahlungen);Sachverhalt L+L(Anzahlungen);EU - Steuersatz(Anzahlungen);Erlöskonto(Anzahlungen);
            //    Herkunft - Kz;Buchungs GUID;KOST - Datum;SEPA - Mandatsreferenz;Skontosperre;
            //    Gesellschaftername;Beteiligtennummer;Identifikationsnummer;Zeichnernummer;Postensperre bis;Bezeichnung SoBil - Sachverhalt;
            //    Kennzeichen SoBil - Buchung;Festschreibung;Leistungsdatum;Datum Zuord.Steuerperiode;Fälligkeit;
            //    Generalumkehr(GU);Steuersatz;Land 


            vr.Append("Umsatz (ohne Soll/Haben-Kz);");
            // Up to Datum Zuord. Steuerperiode, each Append here matches the one at the same
            // position in AsStringVersion510, so columns 1 to 116 carry identical names in both
            // layouts.
            vr.Append("Soll/Haben-Kennzeichen;");
            vr.Append("WKZ Umsatz;");
            vr.Append("Kurs;");
            vr.Append("Basis-Umsatz;");
            vr.Append("WKZ Basis-Umsatz;");
            vr.Append("Konto;");
            vr.Append("Gegenkonto (ohne BU-Schlüssel);");
            vr.Append("BU-Schlüssel;");
            vr.Append("Belegdatum;");
            vr.Append("Belegfeld 1;");
            vr.Append("Belegfeld 2;");
            vr.Append("Skonto;");
            vr.Append("Buchungstext;");
            vr.Append("Postensperre;");
            vr.Append("Diverse Adressnummer;");
            vr.Append("Geschäftspartnerbank;");
            vr.Append("Sachverhalt;");
            vr.Append("Zinssperre;");
            vr.Append("Beleglink;");
            vr.Append("Beleginfo - Art 1;");
            vr.Append("Beleginfo - Inhalt 1;");
            vr.Append("Beleginfo - Art 2;");
            vr.Append("Beleginfo - Inhalt 2;");
            vr.Append("Beleginfo - Art 3;");
            vr.Append("Beleginfo - Inhalt 3;");
            vr.Append("Beleginfo - Art 4;");
            vr.Append("Beleginfo - Inhalt 4;");
            vr.Append("Beleginfo - Art 5;");
            vr.Append("Beleginfo - Inhalt 5;");
            vr.Append("Beleginfo - Art 6;");
            vr.Append("Beleginfo - Inhalt 6;");
            vr.Append("Beleginfo - Art 7;");
            vr.Append("Beleginfo - Inhalt 7;");
            vr.Append("Beleginfo - Art 8;");
            vr.Append("Beleginfo - Inhalt 8;");
            vr.Append("KOST1 - Kostenstelle;");
            vr.Append("KOST2 - Kostenstelle;");
            vr.Append("Kost-Menge;");
            vr.Append("EU-Land u. UStID;");
            vr.Append("EU-Steuersatz;");
            vr.Append("Abw. Versteuerungsart;");
            vr.Append("Sachverhalt L+L;");
            vr.Append("Funktionsergänzung L+L;");
            vr.Append("BU 49 Hauptfunktionstyp;");
            vr.Append("BU 49 Hauptfunktionsnummer;");
            vr.Append("BU 49 Funktionsergänzung;");
            // Same twenty Art/Inhalt pairs at columns 48 to 87, with the same spacing difference
            // between the Art and Inhalt labels as in the 510 layout.
            vr.Append("Zusatzinformation - Art 1;");
            vr.Append("Zusatzinformation- Inhalt 1;");
            vr.Append("Zusatzinformation - Art 2;");
            vr.Append("Zusatzinformation- Inhalt 2;");
            vr.Append("Zusatzinformation - Art 3;");
            vr.Append("Zusatzinformation- Inhalt 3;");
            vr.Append("Zusatzinformation - Art 4;");
            vr.Append("Zusatzinformation- Inhalt 4;");
            vr.Append("Zusatzinformation - Art 5;");
            vr.Append("Zusatzinformation- Inhalt 5;");
            vr.Append("Zusatzinformation - Art 6;");
            vr.Append("Zusatzinformation- Inhalt 6;");
            vr.Append("Zusatzinformation - Art 7;");
            vr.Append("Zusatzinformation- Inhalt 7;");
            vr.Append("Zusatzinformation - Art 8;");
            vr.Append("Zusatzinformation- Inhalt 8;");
            vr.Append("Zusatzinformation - Art 9;");
            vr.Append("Zusatzinformation- Inhalt 9;");
            vr.Append("Zusatzinformation - Art 10;");
            vr.Append("Zusatzinformation- Inhalt 10;");
            vr.Append("Zusatzinformation - Art 11;");
            vr.Append("Zusatzinformation- Inhalt 11;");
            vr.Append("Zusatzinformation - Art 12;");
            vr.Append("Zusatzinformation- Inhalt 12;");
            vr.Append("Zusatzinformation - Art 13;");
            vr.Append("Zusatzinformation- Inhalt 13;");
            vr.Append("Zusatzinformation - Art 14;");
            vr.Append("Zusatzinformation- Inhalt 14;");
            vr.Append("Zusatzinformation - Art 15;");
            vr.Append("Zusatzinformation- Inhalt 15;");
            vr.Append("Zusatzinformation - Art 16;");
            vr.Append("Zusatzinformation- Inhalt 16;");
            vr.Append("Zusatzinformation - Art 17;");
            vr.Append("Zusatzinformation- Inhalt 17;");
            vr.Append("Zusatzinformation - Art 18;");
            vr.Append("Zusatzinformation- Inhalt 18;");
            vr.Append("Zusatzinformation - Art 19;");
            vr.Append("Zusatzinformation- Inhalt 19;");
            vr.Append("Zusatzinformation - Art 20;");
            vr.Append("Zusatzinformation- Inhalt 20;");
            vr.Append("Stück;");
            vr.Append("Gewicht;");
            vr.Append("Zahlweise;");
            vr.Append("Forderungsart;");
            vr.Append("Veranlagungsjahr;");
            vr.Append("Zugeordnete Fälligkeit;");
            vr.Append("Skontotyp;");
            vr.Append("Auftragsnummer;");
            vr.Append("Buchungstyp;");
            vr.Append("USt - Schlüssel(Anzahlungen);");
            vr.Append("EU - Land(Anzahlungen);");
            vr.Append("Sachverhalt L+L(Anzahlungen);");
            vr.Append("EU - Steuersatz(Anzahlungen);");
            vr.Append("Erlöskonto(Anzahlungen);");
            vr.Append("Herkunft - Kz;");
            vr.Append("Buchungs GUID;");
            vr.Append("KOST - Datum;");
            vr.Append("SEPA - Mandatsreferenz;");
            vr.Append("Skontosperre;");
            vr.Append("Gesellschaftername;");
            vr.Append("Beteiligtennummer;");
            vr.Append("Identifikationsnummer;");
            vr.Append("Zeichnernummer;");
            vr.Append("Postensperre bis;");
            // The emitted text is the literal appended here, SoBil-Sachverhalt with no spaces
            // around the hyphen. The listing above spells some names with different spacing; only
            // the Append text reaches the output.
            vr.Append("Bezeichnung SoBil-Sachverhalt;");
            vr.Append("Kennzeichen SoBil-Buchung;");
            vr.Append("Festschreibung;");
            vr.Append("Leistungsdatum;");
            vr.Append("Datum Zuord. Steuerperiode;");
            // Columns 117 to 120 exist only in this layout. After column 116, a data row meant for
            // one layout does not line up with the other layout's header.
            vr.Append("Fälligkeit;");
            // Written with a space before the parenthesis, and the output uses exactly this
            // spelling.
            vr.Append("Generalumkehr (GU);");
            vr.Append("Steuersatz;");
            vr.Append("Land;");


            // Same trimming as in the 510 layout: 120 trailing-semicolon names lose their last
            // semicolon, leaving Land as the final column with nothing after it.
            vr.Remove(vr.Length - 1, 1);     // remove last Semikolon
            
            // Like the 510 row, the result has no line break; the two layouts differ only by the
            // four extra names at the end.
            return vr.ToString();
        }

    }
}
