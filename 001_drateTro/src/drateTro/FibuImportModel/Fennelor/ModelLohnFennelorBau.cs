/*
 * Reads a time-sheet Excel workbook picked by the user and turns it into a tab-separated payroll
 * movement file. ExportLohn clears the inherited row and rate tables, loads the workbook, sends
 * the sheet named vsatz to LiesMitarbeitergruppen and every other sheet to LiesEingabezeilen, then
 * calls LohnAusgeben. LohnAusgeben maps each row's hour categories to wage types through
 * AddLohnzeile, which merges matching lines. It writes each line via AsZeileDATEV to a file in the
 * Personal folder and passes the period and some values to
 * Parent.LohnZeitwirtschaftsschnittstelle, so Parent must be set before ExportLohn runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using drateTro.Custom;
using GemBox.Spreadsheet;
using Microsoft.Win32;

namespace drateTro.FibuImportModel.Fennelor
{
    class ModelLohnFennelorBau : ModelFennelorBau, ILohnImport
    {
        /// <summary>
        /// Output lines of the current run; AddLohnzeile searches it to merge duplicates.
        /// </summary>
        private ObservableCollection<DataLohnzeile> _lohnzeilen;

        public ModelLohnFennelorBau()
            : base(true)
        {
            _lohnzeilen = new ObservableCollection<DataLohnzeile>();
        }

        public void ExportLohn()
        {
            // Both tables are cleared before the dialog, so cancelling leaves them empty rather
            // than holding the previous import.
            _zeilen.Clear();
            _stundensaetze.Clear();
            Parent.Dateiname = WaehleImportdatei();
            if (String.IsNullOrWhiteSpace(Parent.Dateiname)) return;
            if (!File.Exists(Parent.Dateiname)) return;
            ExcelFile eF = ExcelFile.Load(Parent.Dateiname, LoadOptions.XlsDefault);
            foreach (ExcelWorksheet eW in eF.Worksheets)
            {
                if (eW.Name.Trim().ToLower() == "vsatz")
                    LiesMitarbeitergruppen(eW);
                else
                    LiesEingabezeilen(eW);
            }
            LohnAusgeben();
        }

        private void LohnAusgeben()
        {
            // The output period comes from the last processed row's date; if every row is skipped,
            // it stays at the current date.
            var last = DateTime.Now;
            _lohnzeilen = new ObservableCollection<DataLohnzeile>();
            _lohnzeilen.Clear();
            foreach (var zeile in _zeilen)
            {
                // A row produces no lines and does not move the period date if its employee has no
                // rate entry or the entry's Stundenerfassung is keine.
                if (!_stundensaetze.ContainsKey(zeile.Mitarbeiternummer))
                {
                    // Eine Mitarbeitergruppe wird im Lohnprogramm nicht definiert.
                    // Mitarbeiter wird übersprungen.
                    continue;
                }
                var stundensaetze = _stundensaetze[zeile.Mitarbeiternummer];
                if (stundensaetze.Stundenerfassung == DataStundensaetze.eStundenerfassung.keine)
                {
                    continue;
                }
                // Normal hours go to wage type 1000 for alleStunden employees and to 2200
                // otherwise; e.g. 8 hours for any other employee give a line with key 1, type 2200
                // and 8 hours.
                if (zeile.Stunden > 0) // Stunden normal
                    AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "1",
                                 (stundensaetze.Stundenerfassung == DataStundensaetze.eStundenerfassung.alleStunden ? 1000 : 2200),
                                 zeile.Stunden);
                if (zeile.Feiertag > 0) // Feiertag gearbeitet
                    AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "F", 1012, zeile.Feiertag);
                if (zeile.Urlaub > 0) // Urlaub 
                    AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "U", 8000, zeile.Urlaub);
                if (zeile.UrlaubUnbezahlt > 0) // Urlaub unbezahlt
                    AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "UU", 0, zeile.UrlaubUnbezahlt);
                // With Schlechtwetter 0, Krankheit is booked as K/1650 without cost centre. With
                // Schlechtwetter set, Krankheit becomes KK/8120, and only without Krankheit is
                // Schlechtwetter booked as WA/8110, both with Kostenstelle; e.g. Schlechtwetter 2
                // and Krankheit 0 give WA with 2.
                if (zeile.Schlechtwetter == 0)
                {
                    if (zeile.Krankheit > 0) // Krankheit
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "K", 1650, zeile.Krankheit); // allen
                }
                else
                {
                    // Schlechtwetter.
                    if (zeile.Krankheit > 0) // Krankheit
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "KK", 8120, zeile.Krankheit, zeile.Kostenstelle);
                    else // sonst immer Schlechtwetter
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "WA", 8110, zeile.Schlechtwetter,
                                     zeile.Kostenstelle);
                }
                if (zeile.Verpflegung > 0)
                {
                    // Verpflegung is recorded twice: as a value under wage type 9650 on the
                    // interface and as a day line.
                    Parent.LohnZeitwirtschaftsschnittstelle.AddEintragWert(zeile.Mitarbeiternummer, 9650, zeile.Verpflegung, zeile.Kostenstelle.ToString());
                    AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "VP", 9650, zeile.Verpflegung, zeile.Kostenstelle);
                }
                if (zeile.AnzahlFahrzeit > 0)
                {
                    // Travel lines use day 0, cost centre 0 and BetragFahrzeit as rate, not the
                    // row's date or Kostenstelle.
                    AddLohnzeile(zeile.Mitarbeiternummer, 0, "VP2", 1009, zeile.AnzahlFahrzeit, 0, zeile.BetragFahrzeit);
                    Parent.LohnZeitwirtschaftsschnittstelle.AddEintragWert(zeile.Mitarbeiternummer, 1009, zeile.AnzahlFahrzeit, "", zeile.BetragFahrzeit);
                }
                last = zeile.Datum;
            }
            var lines = new List<string>();
            // The tab-separated header holds Berater, Mandant and the period, with the month
            // padded to two digits, e.g. 3 becomes 03.
            lines.Add(String.Format("{0}\t{1}\t{2:00}/{3}", Berater, Mandant, last.Month, last.Year));
            foreach (DataLohnzeile zeile in _lohnzeilen)
            {
                lines.Add(zeile.AsZeileDATEV);
            }
            string ordner = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
            // The name holds Mandant and year-month, so a rerun for the same period replaces the
            // earlier file.
            string dateiname = ordner + string.Format("{0}, lohn bewegungsdaten {1}-{2:00}.txt", Mandant, last.Year, last.Month);
            var winEncoding = Encoding.GetEncoding(1252); // Westeuropäisch (Windows);
            // Schreiben
            try
            {
                // If the delete or the write fails, a message is shown and the method returns
                // before the interface gets Berater, Mandant and period.
                if (File.Exists(dateiname))
                    File.Delete(dateiname);
                File.WriteAllLines(dateiname, lines, winEncoding);
            }
            catch
            {
                MessageBox.Show("Fehler beim Erstellen der Datei " + dateiname + ".");
                return;
            }
            // The count leaves out the header and counts merged lines, not spreadsheet rows.
            var msg = String.Format("{0} Kalenderbuchungen für Zeitraum {1:00}/{2} geschrieben", lines.Count - 1, last.Month, last.Year);
            MessageBox.Show(msg);
            Parent.LohnZeitwirtschaftsschnittstelle.Berater = Berater;
            Parent.LohnZeitwirtschaftsschnittstelle.Mandant = Mandant;
            Parent.LohnZeitwirtschaftsschnittstelle.Monat = last.Month;
            Parent.LohnZeitwirtschaftsschnittstelle.Jahr = last.Year;
        }
        
        /// <summary>
        /// Builds a line, then adds it into the first existing line for which IsEqual holds via
        /// Add, or appends it if none matches.
        /// </summary>
        private void AddLohnzeile(int mitarbeiternummer, int tag, string ausfallschluessel, int lohnart, decimal stunden, int kost=0, decimal stundensatz=0)
        {
            var zeile = new DataLohnzeile();
            zeile.Mitarbeiternummer = mitarbeiternummer;
            zeile.Tag = tag;
            zeile.Ausfallschluessel = ausfallschluessel;
            zeile.Lohnart = lohnart;
            zeile.Stunden = stunden;
            zeile.Kost = kost;
            zeile.Stundensatz = stundensatz;
            // Ist eine entsprechende Zeile schon da?
            foreach (DataLohnzeile bestehend in _lohnzeilen)
            {
                if (zeile.IsEqual(bestehend))
                {
                    bestehend.Add(zeile);
                    return;
                }
            }
            // Hinzufügen.
            _lohnzeilen.Add(zeile);
        }
        
        public PageLohnImport Parent { get; set; }

        /// <summary>
        /// Asks for the time-sheet workbook; cancelling gives "".
        /// </summary>
        private static string WaehleImportdatei()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xls";
            dlg.Filter = "Excel Stundenerfassungsdatei (*.xls)|*.xls";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // ShowDialog returns a nullable bool; only true counts as a chosen file.
            return dlg.ShowDialog() == true ? dlg.FileName : "";
        }
    }
}
