/*
 * Turns the rows of an Excel invoice list into DATEV booking records for one month and hands them
 * to the booking batch writer. ImportBuchungssaetze runs the steps in order: it empties
 * TableBuchungssaetze, Einlesen keeps only the rows dated inside the month of Periode, and
 * ReweAusgeben maps each row to an XmlBuchung and writes the whole batch. Dateiname has to be set
 * before the import is called, and the batch writer uses the current session client's DATEV
 * settings. TableBuchungssaetze is a bindable collection, so a grid bound to it shows the result.
 */
using System;
using System.Collections.ObjectModel;
using drateTro.Datev;
using drateTro.Session;
using privoRo.Excel;
using privoRo.Global;
using GemBox.Spreadsheet;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Dormenex
{
    /// <summary>
    /// One row of the source worksheet, read by column position: columns 0 to 8 fill the fields in
    /// the order they are declared.
    /// </summary>
    public class DataZeileQuelle
    {
        public string Belegfeld1;
        public int Konto;
        public string EuLand;
        public int UstSchluessel;
        public DateTime Datum;
        public string Name;
        public string SollHabenKennzeichen;
        public decimal Umsatz;
        public string Waehrung;

        /// <summary>
        /// Strings start empty and Datum starts at DateTime.MinValue, so an unread row is never
        /// null and always falls outside any period.
        /// </summary>
        public DataZeileQuelle()
        {
            Belegfeld1 = "";
            Konto = 0;
            EuLand = "";
            UstSchluessel = 0;
            Datum = DateTime.MinValue;
            Name = "";
            SollHabenKennzeichen = "";
            Umsatz = 0;
            Waehrung = "";
        }
    }

    /// <summary>
    /// Bindable model for one import run. Periode selects the month and Dateiname selects the
    /// workbook.
    /// </summary>
    public class ModelFibuDormenex : BindableBase
    {
        #region Felder

        private DateTime _periode;
        private string _dateiname;
        private ModelFibuImportMain _parentModel;
        private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;

        #endregion //Felder

        public ModelFibuDormenex()
        {
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();

            // The default period is the previous month, e.g. opened on 10.04 it proposes March of
            // the same year.
            this.Periode = DateTime.Now.AddMonths(-1);
        }

        /// <summary>
        /// Clearing first means a repeated import replaces the old result instead of adding to it.
        /// Returns the summary text from ReweAusgeben.
        /// </summary>
        public string ImportBuchungssaetze()
        {
            TableBuchungssaetze.Clear();
            var zeilen = Einlesen();
            return ReweAusgeben(zeilen);
        }

        private ObservableCollection<DataZeileQuelle> Einlesen()
        {
            var zeilenQuelle = new ObservableCollection<DataZeileQuelle>();
            zeilenQuelle.Clear();

            // The period always covers whole months, whatever day Periode holds: Periode
            // 15.02.2024 gives 01.02.2024 to 29.02.2024 (first of next month minus one day).
            var periodeVon = new DateTime(this.Periode.Year, this.Periode.Month, 1);
            var periodeBis = periodeVon.AddMonths(1).AddDays(-1);

            // Only the first worksheet of an xlsx file is read.
            var excelFile = ExcelFile.Load(Dateiname, LoadOptions.XlsxDefault);
            var excelRows = excelFile.Worksheets[0].Rows;
            foreach (var excelRow in excelRows)
            {
                // Every row whose first cell begins with "Belegfeld" is skipped; all other rows
                // are parsed.
                if (!excelRow.Cells[0].GetString().Trim().StartsWith("Belegfeld"))
                {
                    var zeile = new DataZeileQuelle();
                    zeile.Belegfeld1 = excelRow.Cells[0].GetString().Trim();
                    zeile.Konto = excelRow.Cells[1].GetInt();
                    // Country, debit/credit flag and currency are upper-cased here, so the later
                    // comparisons in ReweAusgeben ignore case in the source.
                    zeile.EuLand = excelRow.Cells[2].GetString().Trim().ToUpper();
                    zeile.UstSchluessel = excelRow.Cells[3].GetInt();
                    zeile.Datum = excelRow.Cells[4].GetDate();
                    zeile.Name = excelRow.Cells[5].GetString().Trim();
                    zeile.SollHabenKennzeichen = excelRow.Cells[6].GetString().Trim().ToUpper();
                    zeile.Umsatz = excelRow.Cells[7].GetDecimal();
                    zeile.Waehrung = excelRow.Cells[8].GetString().Trim().ToUpper();

                    // Zeile nur dann aufnehmen, wenn in Periode
                    if (zeile.Datum.Date >= periodeVon && zeile.Datum.Date <= periodeBis)
                        zeilenQuelle.Add(zeile);
                }
            }

            return zeilenQuelle;
        }

        /// <summary>
        /// Builds one XmlBuchung per row in input order and appends it to TableBuchungssaetze. Then
        /// it writes the whole collection, so anything already in it is written again.
        /// </summary>
        public string ReweAusgeben(ObservableCollection<DataZeileQuelle> zeilen)
        {
            foreach (var zeile in zeilen)
            {
                var datevxml = new XmlBuchung();
                datevxml.Beleg1 = zeile.Belegfeld1;
                // The source account gets one more digit: 12345 becomes 123450.
                datevxml.Konto = zeile.Konto * 10;
                // The offset account depends on the country code: D, USA and the five listed EU/UK
                // codes have fixed accounts, and any other or empty code falls to the default.
                switch (zeile.EuLand)
                {
                    case "AT":
                        datevxml.Gegenkonto = 41250;
                        break;
                    case "BE":
                        datevxml.Gegenkonto = 41250;
                        break;
                    case "D":
                        datevxml.Gegenkonto = 44000;
                        break;
                    case "FR":
                        datevxml.Gegenkonto = 41250;
                        break;
                    case "NL":
                        datevxml.Gegenkonto = 41250;
                        break;
                    case "UK":
                        datevxml.Gegenkonto = 41250;
                        break;
                    case "USA":
                        datevxml.Gegenkonto = 41200;
                        break;
                    default:
                        datevxml.Gegenkonto = 13700;
                        break;
                }
                datevxml.Datum = zeile.Datum;
                datevxml.Bemerkung = zeile.Name;
                // An empty or blank flag counts as debit "S".
                datevxml.SollHabenKennzeichen = String.IsNullOrWhiteSpace(zeile.SollHabenKennzeichen) ? "S" : zeile.SollHabenKennzeichen;
                datevxml.Betrag = zeile.Umsatz;
                // Only the exact text "US $" (after upper-casing) counts as dollars; every other
                // value, including empty, is booked as EUR.
                if (zeile.Waehrung == "US $")
                {
                    datevxml.WaehrungskennzeichenUmsatz = "USD";
                }
                else
                {
                    datevxml.WaehrungskennzeichenUmsatz = "EUR";
                }
                TableBuchungssaetze.Add(datevxml);
            }

            // The batch label uses the month name and year of Periode, formatted with the current
            // culture.
            string clipText = $"{this.Periode:MMMM yyyy} Dormenex Ausgangsrechnungen";
            MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, clipText);

            // Example result for Periode 03/2024 with 12 rows: "12 Buchungssätze für Zeitraum
            // 03/2024 erzeugt".
            return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {this.Periode.Month:00}/{this.Periode.Year} erzeugt";
        }


        #region Properties

        public DateTime Periode
        {
            get { return _periode; }
            set { SetProperty(ref _periode, value); }
        }

        public string Dateiname
        {
            get { return _dateiname; }
            set { SetProperty(ref _dateiname, value); }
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
