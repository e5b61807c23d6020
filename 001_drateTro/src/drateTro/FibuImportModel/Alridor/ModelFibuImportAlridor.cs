/*
 * Converts one exported cash-register file (semicolon-separated, code page 1252) for a chosen
 * month into bookings. BeginBarkasseKonvertieren reads the rows of that month into _kassendaten
 * and stamps them with the selected Kassennummer. It sends each register-and-day group to the web
 * API, which returns daily closings, and turns each closing into at most one booking in
 * _buchungssaetze. EndBarkasseKonvertieren must run afterwards: it sorts that list into
 * TableBuchungssaetze and writes it with MyBuchungsvorlauf. Accounts come from
 * ParentModel.AktEinstellungen.ImportAlridor, so ParentModel must be set before converting.
 */
using Telerik.Windows.Data;
using drateTro.Datev;
using System;
using System.Collections.Generic;
using System.Linq;
using Systems = System;
using System.Windows;

using drateTro.Global;
using privoRo.Fibu;
using privoRo.Excel;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using GemBox.Spreadsheet;

namespace drateTro.FibuImportModel.Alridor
{
    public class ModelFibuImportAlridor 
    {
        #region Member

        /// <summary>
        /// Filled by ErzeugeBuchungen and read by EndBarkasseKonvertieren. It is emptied at the
        /// start of every BeginBarkasseKonvertieren, so an End without a new Begin writes the
        /// previous result again.
        /// </summary>
        List<XmlBuchung> _buchungssaetze;
        /// <summary>
        /// Raw rows of the selected month from the last file read. They are kept only so they can
        /// be grouped by register and day.
        /// </summary>
        List<DataKasseQuorionRaw> _kassendaten;

        #endregion
        #region Construction and disposition

        public ModelFibuImportAlridor() {
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
            TableKassen = new RadObservableCollection<Tuple<string, string>>();

            _buchungssaetze = new List<XmlBuchung>();
            _kassendaten = new List<DataKasseQuorionRaw>();
            // Defaults to the previous month. AddMonths crosses the year, so running in January
            // selects December of the year before.
            Periode = DateTime.Now.AddMonths(-1);

            // The second value of each pair is one of the register numbers "1" to "3" that the
            // switches below map to accounts.
            TableKassen.Add(new Tuple<string, string>("06116737", "3"));
            TableKassen.Add(new Tuple<string, string>("06116740", "2"));
            TableKassen.Add(new Tuple<string, string>("06116742", "1"));
            Kassennummer = "1";
        }

        #endregion
        #region Methods


        /// <summary>
        /// Both lists are cleared first, so every run starts from the file alone and never adds to
        /// an earlier run.
        /// </summary>
        public void BeginBarkasseKonvertieren() {
            _buchungssaetze.Clear();
            _kassendaten.Clear();

            var tagesdaten = VerarbeiteBarkasse();
            ErzeugeBuchungen(tagesdaten);
        }

        /// <summary>
        /// Only reads what BeginBarkasseKonvertieren left in _buchungssaetze, so it must be called
        /// after it.
        /// </summary>
        public string EndBarkasseKonvertieren() {
            TableBuchungssaetze.Clear();
            var sortedList = _buchungssaetze
                .OrderBy(b => b.Konto)
                .ThenBy(b => b.Datum)
                .ThenByDescending(b => b.SollHabenKennzeichen) // S vor H
                .ThenBy(b => b.Gegenkonto);
            TableBuchungssaetze.AddRange(sortedList);

            // MMMM yields the month name in the current culture.
            var bemerkung = $"{Periode:MMMM yyyy} Alridor Barkasse";
            MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, bemerkung);

            // The format 00 pads the month, so month 3 appears as 03.
            return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {Periode.Month:00}/{Periode.Year} erzeugt";
        }


        private List<DataKasseQuorionTagesabschluss> VerarbeiteBarkasse() {
            // Amounts in the file use the German decimal comma and are parsed with this culture.
            var cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
            // Number and date parsing is turned off so every cell stays text and is parsed below
            // with the German culture or an explicit date pattern.
            var loadOptions = new CsvLoadOptions(CsvType.SemicolonDelimited) {
                ParseNumbers = false,
                ParseDates = false,
                Encoding = System.Text.Encoding.GetEncoding(1252)
            };
            var excelFile = ExcelFile.Load(Dateiname, loadOptions);

            foreach (var row in excelFile.Worksheets[0].Rows) {
                // Column 3 holds the day as dd.MM.yyyy. Only rows whose month and year equal
                // Periode are kept; the day itself is not checked.
                DateTime datum = row.Cells[3].GetDate("dd.MM.yyyy");
                if (datum.Date.Month == Periode.Month && datum.Date.Year == Periode.Year) {
                    // Reading starts at column 1, so column 0 is never read. The bare pos++ below
                    // skips column 3, whose date was already read above.
                    int pos = 1;
                    var zeile = new DataKasseQuorionRaw();
                    zeile.Kassennummer = Kassennummer;
                    zeile.Zeilennummer = row.Cells[pos++].GetInt();
                    zeile.Kassenname = row.Cells[pos++].GetString().Trim();
                    zeile.DatumUhrzeit = datum.Date;
                    pos++;
                    var zeitString = row.Cells[pos++].GetString().Trim();           // Zeitstring (9:00:54 , 10:08:21)
                    // Only an eight-character time adds to the date. For example, 10:08:21 adds 10
                    // h, 8 min and 21 s. A seven-character value such as 9:00:54 leaves the time
                    // at midnight.
                    if (zeitString.Length == 8) {
                        var hourStr = zeitString.Substring(0, 2);
                        var minuteStr = zeitString.Substring(3, 2);
                        var secondStr = zeitString.Substring(6, 2);
                        zeile.DatumUhrzeit = zeile.DatumUhrzeit.AddHours(int.Parse(hourStr)).AddMinutes(int.Parse(minuteStr)).AddSeconds(int.Parse(secondStr));
                    }
                    // From here on, the order of the reads must match the column order of the
                    // export. Inserting or removing a read shifts every later field by one column.
                    zeile.Bonnummer = row.Cells[pos++].GetInt();
                    zeile.Bedienernummer = row.Cells[pos++].GetInt();
                    zeile.Verkaeufernummer = row.Cells[pos++].GetInt();
                    zeile.Buchungstyp = row.Cells[pos++].GetString().Trim();
                    zeile.Bestellungstyp = row.Cells[pos++].GetString().Trim();
                    zeile.Bestellungsnummer = row.Cells[pos++].GetString().Trim();
                    zeile.Rechnungsnummer = row.Cells[pos++].GetInt();
                    zeile.Funktionstyp = row.Cells[pos++].GetString().Trim();
                    zeile.Funktionsnummer = row.Cells[pos++].GetInt();
                    zeile.Funktionsname = row.Cells[pos++].GetString().Trim();
                    zeile.Kundenzaehler = row.Cells[pos++].GetInt();
                    zeile.Anzahl = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Betrag = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Retourenanzahl = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Rabatt = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Zuschlag = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Steuer = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Kosten = row.Cells[pos++].GetDecimal(cultureInfo);
                    zeile.Warengruppe = row.Cells[pos++].GetInt();
                    zeile.Obergruppe = row.Cells[pos++].GetInt();
                    zeile.Steuerkennzeichnung = row.Cells[pos++].GetInt();
                    zeile.Preis = row.Cells[pos++].GetDecimal(cultureInfo);
                    _kassendaten.Add(zeile);
                }
            }

            // gruppieren nach Kasse und Datum
            var kassen = new List<string>();
            var daten = new List<DateTime>();
            foreach (var zeile in _kassendaten) {
                if (!kassen.Contains(zeile.Kassennummer)) {
                    kassen.Add(zeile.Kassennummer);
                }
                if (!daten.Contains(zeile.DatumUhrzeit.Date)) {
                    daten.Add(zeile.DatumUhrzeit.Date);
                }
            }

            var tagesabschluesse = new List<DataKasseQuorionTagesabschluss>();

            foreach (var kasseStr in kassen) {
                foreach (var datumStr in daten) {
                    // Each day's rows are sent as a separate request, so the server builds one set
                    // of daily closings per register and day.
                    var zeilen = _kassendaten.Where(k => kasseStr == k.Kassennummer && datumStr == k.DatumUhrzeit.Date);
                    var request = new FibuRequest();
                    request.KasseQuorionRaw = zeilen.ToList();
                    // A null result, or a result without closings, adds nothing for that day and
                    // raises no error.
                    var result = WebApiFibu.Execute(FibuRequest.eCommand.UpdateKasseQuorion, request);
                    if (result?.KasseQuorionTagesabschluss != null) {
                        tagesabschluesse.AddRange(result.KasseQuorionTagesabschluss);
                    }
                }
            }

            return tagesabschluesse;
        }


        /// <summary>
        /// Erstellt eine Buchung pro Tagesabschluß.
        /// </summary>
        private void ErzeugeBuchungen(List<DataKasseQuorionTagesabschluss> tagesdaten) {
            // Without Alridor settings no booking is created. EndBarkasseKonvertieren then writes
            // an empty list.
            var einstellungen = ParentModel?.AktEinstellungen?.ImportAlridor;
            if (einstellungen == null) {
                return;
            }

            // Umsätze je nach Art aufgeteilt buchen  Kasse 1 und 3 durch Kasse 3
            foreach (var tagesdatum in tagesdaten) {
                // Each closing matches at most one of the six kinds checked below. A closing of
                // any other kind produces no booking.
                if (tagesdatum.Art == DataKasseQuorionTagesabschluss.eArt.UmsatzNachSteuersatz) {
                    // Sales are debited (S) to the register account, and the revenue account is
                    // the counter-account.
                    var buchung = CreateBuchung(tagesdatum, "S");
                    buchung.Bemerkung = "Umsatz Kasse " + tagesdatum.Kassennummer + " zu " + tagesdatum.Steuersatz.ToString("#0.0") + " %";
                    // Only rates of exactly 7 and 19 set a revenue account. Any other rate leaves
                    // Gegenkonto at its default.
                    if (tagesdatum.Steuersatz == 7) {
                        buchung.Gegenkonto = einstellungen.KontoErloese07;
                    }
                    if (tagesdatum.Steuersatz == 19) {
                        buchung.Gegenkonto = einstellungen.KontoErloese19;
                    }
                    _buchungssaetze.Add(buchung);
                }
                if (tagesdatum.Art == DataKasseQuorionTagesabschluss.eArt.GutscheinVerkauf) {
                    var buchung = CreateBuchung(tagesdatum, "S");
                    buchung.Bemerkung = "Verkauf Gutschein Kasse " + tagesdatum.Kassennummer;
                    // A register number other than "1", "2" or "3" matches no case and leaves
                    // Gegenkonto unset. The same holds for every switch below.
                    switch (tagesdatum.Kassennummer) {
                        case "1": buchung.Gegenkonto = einstellungen.KontoGutscheineKasse01; break;
                        case "2": buchung.Gegenkonto = einstellungen.KontoGutscheineKasse02; break;
                        case "3": buchung.Gegenkonto = einstellungen.KontoGutscheineKasse03; break;
                    }
                    _buchungssaetze.Add(buchung);
                }
                if (tagesdatum.Art == DataKasseQuorionTagesabschluss.eArt.BarInLade) {
                    // Cash, EC, voucher redemptions and payouts are credited (H) to the register
                    // account, the reverse side of the sales bookings.
                    var buchung = CreateBuchung(tagesdatum, "H");
                    buchung.Bemerkung = "Kasse " + tagesdatum.Kassennummer + " an Hauptkasse";
                    switch (tagesdatum.Kassennummer) {
                        case "1": buchung.Gegenkonto = einstellungen.KontoGeldtransitKasse03; break;
                        case "2": buchung.Gegenkonto = einstellungen.KontoGeldtransitKasse02; break;
                        case "3": buchung.Gegenkonto = einstellungen.KontoGeldtransitKasse03; break;
                    }
                    _buchungssaetze.Add(buchung);
                }
                if (tagesdatum.Art == DataKasseQuorionTagesabschluss.eArt.EcInLade) {
                    var buchung = CreateBuchung(tagesdatum, "H");
                    buchung.Bemerkung = "Kasse " + tagesdatum.Kassennummer + " EC Cash";
                    switch (tagesdatum.Kassennummer) {
                        case "1": buchung.Gegenkonto = einstellungen.KontoEcCashKasse01; break;
                        case "2": buchung.Gegenkonto = einstellungen.KontoEcCashKasse02; break;
                        case "3": buchung.Gegenkonto = einstellungen.KontoEcCashKasse03; break;
                    }
                    _buchungssaetze.Add(buchung);
                }
                if (tagesdatum.Art == DataKasseQuorionTagesabschluss.eArt.GutscheinEinloesung) {
                    var buchung = CreateBuchung(tagesdatum, "H");
                    buchung.Bemerkung = "Einlösung Gutschein Kasse " + tagesdatum.Kassennummer;
                    switch (tagesdatum.Kassennummer) {
                        case "1": buchung.Gegenkonto = einstellungen.KontoGutscheineKasse01; break;
                        case "2": buchung.Gegenkonto = einstellungen.KontoGutscheineKasse02; break;
                        case "3": buchung.Gegenkonto = einstellungen.KontoGutscheineKasse03; break;
                    }
                    _buchungssaetze.Add(buchung);
                }
                if (tagesdatum.Art == DataKasseQuorionTagesabschluss.eArt.Auszahlung) {
                    var buchung = CreateBuchung(tagesdatum, "H");
                    buchung.Bemerkung = "Auszahlung Kasse " + tagesdatum.Kassennummer;
                    switch (tagesdatum.Kassennummer) {
                        case "1": buchung.Gegenkonto = einstellungen.KontoAusgabenKasse01; break;
                        case "2": buchung.Gegenkonto = einstellungen.KontoAusgabenKasse02; break;
                        case "3": buchung.Gegenkonto = einstellungen.KontoAusgabenKasse03; break;
                    }
                    _buchungssaetze.Add(buchung);
                }
            }
        }


        /// <summary>
        /// Builds the common part of a booking: the register account for Kassennummer, the
        /// closing's date, the debit/credit flag passed in and the gross amount. The Gegenkonto and
        /// Bemerkung are left to ErzeugeBuchungen.
        /// </summary>
        private XmlBuchung CreateBuchung(DataKasseQuorionTagesabschluss zeile, string sollHabenKennzeichen) {
            var soEin = ParentModel?.AktEinstellungen?.ImportAlridor;
            if (soEin == null) {
                // Returns an empty booking when settings are missing. ErzeugeBuchungen already
                // returns before calling this in that case.
                return new XmlBuchung();
            }
            var buchung = new XmlBuchung();
            switch (zeile.Kassennummer) {
                case "1": buchung.Konto = soEin.KontoKasse01; break;
                case "2": buchung.Konto = soEin.KontoKasse02; break;
                case "3": buchung.Konto = soEin.KontoKasse03; break;
            }
            buchung.Datum = zeile.Datum;
            buchung.SollHabenKennzeichen = sollHabenKennzeichen;
            buchung.Betrag = zeile.Brutto;
            return buchung;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Pairs a key string with a register number from "1" to "3", filled in the constructor.
        /// </summary>
        public RadObservableCollection<Tuple<string, string>> TableKassen {
            get; set;
        }

        /// <summary>
        /// Only its month and year are used: for filtering rows, for the booking note and for the
        /// result message.
        /// </summary>
        public DateTime Periode { get; set; }
        public string Dateiname { get; set; }
        public ModelFibuImportMain ParentModel { get; set; }
        /// <summary>
        /// Copied onto every imported row, so a whole file is booked to the one register chosen
        /// here.
        /// </summary>
        public string Kassennummer { get; set; }
        public RadObservableCollection<XmlBuchung> TableBuchungssaetze {
            get; set;
        }
        #endregion
    }

}
