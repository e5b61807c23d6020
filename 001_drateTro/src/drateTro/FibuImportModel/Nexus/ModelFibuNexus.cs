/*
 * Reads a semicolon-separated invoice export for one year and turns it into DATEV booking records
 * for the current client. Einlesen parses each line into a DataZeileQuelle. ReweAusgeben sorts
 * every line into one of three kinds: rejected (down payments, zero amounts), commission bookings,
 * or revenue bookings. For a revenue booking whose service period runs past the year end, it adds
 * an accrual booking for the share that falls after the year end. A final pass makes every amount
 * positive by swapping the debit/credit flag. The batch is then written with fixed adviser,
 * account length and chart-of-accounts settings and a client number taken from the session.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using drateTro.Datev;
using drateTro.GlobalPages;
using privoRo.Excel;
using privoRo.Global;
using GemBox.Spreadsheet;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using MySession = drateTro.Session.MySession;

namespace drateTro.FibuImportModel.Nexus
{
    /// <summary>
    /// One parsed line of the CSV export. Columns 0 to 15 map to the fields in declaration order,
    /// except that column 0 also yields SollHabenKz.
    /// </summary>
    public class DataZeileQuelle
    {
        public decimal BetragRechnungsposten;     // Betragsinformation
        public string SollHabenKz;                // S/H-Kennzeichen: „S“ bzw. 1 für Soll „H“ bzw. 2 für Haben
        public int Buchungsschluessel;            // Buchungsschlüssel
        public int Kundennummer;                  // Kundennummer
        public string Rechnungsnummer;            // Rechnungsnummer
        public string Beleg2;                     // Beleg 2 / SEPA-Mandatsnummer
        public DateTime Datum;                    // Datum der Rechnung
        public decimal Konto;                     // Erlöskonto
        public decimal Einzelpreis;               // je Rechnungsposition, ohne USt.
        public string Kost1;
        public string Kost2;
        public string Kostmenge;
        public string Buchungstext;               // je Rechnungsposition, Artikelnummer
        public string UstID;                      // Umsatzsteuer-ID des Kunden
        /// <summary>
        /// Held as a fraction, e.g. 0.19: CreateBuchung multiplies the net amount by Steuersatz +
        /// 1.
        /// </summary>
        public decimal Steuersatz;                // Umsatzsteuersatz Deutschland und EU
        public string Artikel;                    // Artikel
        public string Bezeichnung;                // Bezeichnung

        /// <summary>
        /// Set for lines that ReweAusgeben skips without creating a booking.
        /// </summary>
        public bool BuchungAbgelehnt;
        public DataZeileQuelle()
        {
            BetragRechnungsposten = 0;
            SollHabenKz = "";
            Buchungsschluessel = 0;
            Kundennummer = 0;
            Rechnungsnummer = "";
            Beleg2 = "";
            Datum = DateTime.MinValue;
            Konto = 0;
            Einzelpreis = 0;
            Kost1 = "";
            Kost2 = "";
            Kostmenge = "";
            Buchungstext = "";
            UstID = "";
            Steuersatz = 0;
            Artikel = "";
            Bezeichnung = "";
            BuchungAbgelehnt = false;
        }
    }

    public class ModelFibuNexus : BindableBase
    {
        #region Felder

        public int Jahr;                            // Periode Jahr
        private readonly int _berater;              // Definiert die Beratereigenschaft (xx-linkes Feld) der Lohn und Gehaltsempfänger
        private readonly string _skr;
        private readonly int _kontenlaenge;
        private ModelFibuImportMain _parentModel;
        private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;
        private string _dateiname;

        #endregion //Felder

        /// <summary>
        /// Fixed values that are passed unchanged to MyBuchungsvorlauf.Write: adviser number,
        /// account length 5 and chart of accounts "04".
        /// </summary>
        public ModelFibuNexus()
        {
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();

            _berater = 5750;
            _kontenlaenge = 5;
            _skr = "04";
        }

        /// <summary>
        /// The year is needed both to complete the day/month dates in the file and to set the
        /// year-end limit for accruals.
        /// </summary>
        public string ImportBuchungssaetze(string dateiname, int jahr)
        {
            TableBuchungssaetze.Clear();
            ObservableCollection<DataZeileQuelle> zeilen = Einlesen(dateiname, jahr);
            return ReweAusgeben(jahr, zeilen);
        }

        private ObservableCollection<DataZeileQuelle> Einlesen(string dateiname, int jahr)
        {
            try
            {
                var zeilenQuelle = new ObservableCollection<DataZeileQuelle>();
                zeilenQuelle.Clear();

                // de-DE ist nicht MyGlobal.CloneCultureInfo, denn das erlaubt .0000
                var culture = CultureInfo.CreateSpecificCulture("de-de");
                // ParseNumbers is off, so every cell arrives as text and amounts and dates are
                // parsed below with the German culture; code page 1252 is used for the umlauts in
                // the text.
                var options = new CsvLoadOptions(CsvType.SemicolonDelimited) { ParseNumbers = false, Encoding = Encoding.GetEncoding(1252) };
                var excelFile = ExcelFile.Load(dateiname, options);
                var excelRows = excelFile.Worksheets[0].Rows;
                foreach (var excelRow in excelRows)
                {
                    var zeile = new DataZeileQuelle();
                    var test = excelRow.Cells[0].GetString().Trim();
                    // Each line whose first cell starts with "Bertrag" is skipped; every other
                    // line must have all 16 columns parseable, otherwise the catch below takes
                    // over.
                    if (!test.StartsWith("Bertrag"))
                    {
                        // The amount cell carries its own debit/credit marker: "1.234,56 H" gives
                        // "H" and, after stripping letters and spaces, 1234.56 in de-DE. A cell
                        // without "H" counts as debit.
                        zeile.SollHabenKz = test.Contains("H") ? "H" : "S";

                        test = test.Replace("S", "").Replace("H", "").Replace(" ", "");
                        zeile.BetragRechnungsposten = Convert.ToDecimal(test, culture);
                        zeile.Buchungsschluessel = excelRow.Cells[1].GetInt();
                        zeile.Kundennummer = excelRow.Cells[2].GetInt();
                        zeile.Rechnungsnummer = excelRow.Cells[3].GetString();
                        zeile.Beleg2 = excelRow.Cells[4].GetString();
                        // The date column holds only day and month: "305" is padded to "0305",
                        // becomes "03.05" and then "03.05.2024", i.e. 3 May in the given year.
                        test = excelRow.Cells[5].GetString().PadLeft(4, '0').Insert(2, ".") + "." + jahr.ToString();
                        zeile.Datum = Convert.ToDateTime(test, culture);
                        zeile.Konto = excelRow.Cells[6].GetInt();
                        zeile.Einzelpreis = excelRow.Cells[7].GetDecimal(culture);
                        zeile.Kost1 = excelRow.Cells[8].GetString();
                        zeile.Kost2 = excelRow.Cells[9].GetString();
                        zeile.Kostmenge = excelRow.Cells[10].GetString();
                        zeile.Buchungstext = excelRow.Cells[11].GetString();
                        zeile.UstID = excelRow.Cells[12].GetString();
                        zeile.Steuersatz = excelRow.Cells[13].GetDecimal(culture);
                        zeile.Artikel = excelRow.Cells[14].GetString();
                        zeile.Bezeichnung = excelRow.Cells[15].GetString();

                        zeilenQuelle.Add(zeile);
                    }
                }
                return zeilenQuelle;
            }
            catch (Exception exception)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), exception);
                return new ObservableCollection<DataZeileQuelle>();
            }
        }
        private string ReweAusgeben(int jahr, ObservableCollection<DataZeileQuelle> zeilenQuelle)
        {
            // Finds two dd.MM.yyyy dates with at most five characters between them, e.g.
            // "01.05.2014 bis 31.05.2014".
            var rx = new Regex(@"(\d{2}\.\d{2}\.\d{4}).{0,5}(\d{2}\.\d{2}\.\d{4})",
                RegexOptions.Compiled);
            DateTime dVon = new DateTime(jahr, 1, 1);
            DateTime dBis = new DateTime(jahr, 12, 31);
            // Offset account used for lines with a tax rate of zero.
            int home12_5 = 13700;

            try
            {
                foreach (var zeile in zeilenQuelle)
                {
                    var test = zeile.Artikel.ToLower().Trim();

                    // Down payment lines ("abschlag", "akonto") and amounts below one cent are
                    // only flagged as rejected and produce no booking.
                    if (test.StartsWith("abschlag") || test.StartsWith("akonto") || Math.Abs(zeile.BetragRechnungsposten)<0.01M)
                    {
                        zeile.BuchungAbgelehnt = true;
                    }
                    else if (test.StartsWith("provision") || test.StartsWith("gutschrift/pro"))
                    {
                        var buchung = CreateBuchung(zeile);
                        if (buchung.Betrag > 0)
                        {
                            buchung.Gegenkonto = 45690;
                        }
                        else
                        {
                            buchung.Buchungsschluessel = 9;
                            buchung.Gegenkonto = 67700;
                        }
                        TableBuchungssaetze.Add(buchung);
                    }
                    else
                    {
                        var buchung = CreateBuchung(zeile);
                        // The revenue account follows the tax rate: 0 gives home12_5, exactly 0.19
                        // gives 44100, and any other rate gives 44000.
                        buchung.Gegenkonto = zeile.Steuersatz == 0
                            ? home12_5
                            : zeile.Steuersatz == 0.19M ? 44100 : 44000;
                        TableBuchungssaetze.Add(buchung);

                        // Beschreibung auf Zeitraum prüfen, ggfs. noch was aktivieren
                        if (rx.IsMatch(zeile.Bezeichnung))
                        {
                            // parse out first date match and parse it into a DateTime
                            var von = rx.Match(zeile.Bezeichnung).Result("$1");    // "Period: 01.05.2014 bis 31.05.2014"
                            var bis = rx.Match(zeile.Bezeichnung).Result("$2");    // "Period: 01.05.2014 bis 31.05.2014"

                            var leistungsstart = Convert.ToDateTime(von);
                            var leistungsende = Convert.ToDateTime(bis);

                            // An accrual is only created when the service starts after 1 January,
                            // no later than 31 December of the import year, and ends after that
                            // year.
                            if (leistungsstart > dVon && leistungsstart <= dBis && leistungsende > dBis)
                            {
                                var zeitraum = leistungsende - leistungsstart;
                                var rest = dBis - leistungsstart;
                                // Days are counted inclusive. For 01.12.2024 to 30.11.2025 in year
                                // 2024, zeitraum is 364 days and rest is 30 days, so fraction =
                                // 31/365.
                                var fraction = ((decimal)rest.Days + 1M) / ((decimal)zeitraum.Days + 1M);

                                var buchung2 = CreateBuchung(zeile, true);
                                // The accrual is based on the net amount and keeps the part after
                                // the year end: net 365 with fraction 31/365 leaves 334.
                                buchung2.Betrag -= buchung2.Betrag * fraction;
                                // The accrual debits the same revenue account that the main
                                // booking used as offset, against account 39000; taxed lines get
                                // booking key 40.
                                buchung2.Konto = zeile.Steuersatz == 0
                                    ? home12_5
                                    : zeile.Steuersatz == 0.19M ? 44100 : 44000;
                                buchung2.Buchungsschluessel = (zeile.Steuersatz == 0) ? 0 : 40;
                                buchung2.Gegenkonto = 39000;
                                TableBuchungssaetze.Add(buchung2);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), exception);
                return MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden");
            }

            DateTime max = DateTime.MinValue;
            List<XmlBuchung> remove = new List<XmlBuchung>();
            foreach (var datevxml in TableBuchungssaetze)
            {
                // Makes every amount positive. A negative amount flips the flag, and any flag
                // other than "H" becomes "H".
                if (datevxml.Betrag < 0)
                {
                    datevxml.Betrag *= -1;
                    datevxml.SollHabenKennzeichen = datevxml.SollHabenKennzeichen == "H" ? "S" : "H";
                }
                if (Math.Abs(datevxml.Betrag) < 0.0M)
                {
                    remove.Add(datevxml);
                }
                // The latest booking date sets the month shown in the batch label and result text.
                // With no bookings it stays DateTime.MinValue, which shows as 01/1.
                if (max < datevxml.Datum)
                    max = datevxml.Datum;
            }
            // Removal happens in a separate loop because changing the collection while it is being
            // enumerated would throw.
            foreach (var xmlBuchung in remove)
            {
                TableBuchungssaetze.Remove(xmlBuchung);
            }

            string clipText = $"{max:MMMM yyyy} Nexus Ausgangsrechnungen";
            MyBuchungsvorlauf.Write(TableBuchungssaetze, this._berater, Mandant, _kontenlaenge, 1, clipText, _skr);

            return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {max.Month:00}/{max.Year} erzeugt";
        }
        /// <summary>
        /// Builds the common part of a booking. Credit lines give a positive amount and debit lines
        /// a negative one. Unless isNetto is set, the amount is grossed up: 100 at 0.19 gives 119.
        /// </summary>
        private XmlBuchung CreateBuchung(DataZeileQuelle zeile, bool isNetto = false)
        {
            var datevxml = new XmlBuchung();

            datevxml.Beleg1 = zeile.Rechnungsnummer;
            datevxml.Bemerkung = zeile.Buchungstext;
            datevxml.AddZusatzinfo("Text", zeile.Bezeichnung);
            datevxml.Bemerkung = zeile.Buchungstext;
            datevxml.Betrag = zeile.SollHabenKz == "H" ? zeile.BetragRechnungsposten : -zeile.BetragRechnungsposten;
            // The customer number is shifted into the debtor range and given a fifth digit: 1234
            // becomes (11234) * 10 = 112340.
            datevxml.Konto = (zeile.Kundennummer + 10000) * 10;
            datevxml.Datum = zeile.Datum;
            if (!isNetto)
                datevxml.Betrag = datevxml.Betrag * (zeile.Steuersatz + 1);

            return datevxml;
        }


        #region Properties

        public string Dateiname
        {
            get { return _dateiname; }
            set { SetProperty(ref _dateiname, value); }
        }

        /// <summary>
        /// Maps the session's current client number to the value passed to the batch writer; any
        /// client not listed gives 0.
        /// </summary>
        private int Mandant
        {
            get
            {
                switch (MySession.AktMandant.MandantLfdNr)
                {
                    case 3456:
                        return 11555;
                    case 4598:
                        return 11572;
                }
                return 0;
            }
        }

        /// <summary>
        /// Parent
        /// </summary>
        public ModelFibuImportMain ParentModel
        {
            get { return _parentModel; }
            set { SetProperty(ref _parentModel, value); }
        }

        /// <summary>
        /// Die Buchungssaetze
        /// </summary>
        public RadObservableCollection<XmlBuchung> TableBuchungssaetze
        {
            get { return _tableBuchungssaetze; }
            set { SetProperty(ref _tableBuchungssaetze, value); }
        }
        #endregion //Properties
    }
}
