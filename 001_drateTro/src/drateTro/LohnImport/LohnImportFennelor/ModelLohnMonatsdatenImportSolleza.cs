/*
 * Imports a time-recording Excel workbook (.xls) and uploads its entries as wage bookings of one
 * pre-entry batch. OnOpenZeiterfassung lets the user pick a file and calls LiesZeiterfassung,
 * which reads the "vsatz" sheet into per-employee settings and every other sheet into per-day
 * input rows, then turns those rows into bookings through AddLohnzeile, which merges bookings
 * sharing the same key. After a successful read the parent page is asked to run Verarbeiten1,
 * which BeginRefresh maps to VorlaufErstellen to send the bookings to the web API, and EndRefresh
 * then refreshes the child page. The booking, row and employee collections are cleared on the way
 * into an import, while the column layout is built once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Runtime;
using Telerik.Windows.Controls;

using GemBox.Spreadsheet;

using privoRo.Lohn;

using drateTro.GlobalPages;
using drateTro.WebApi;
using drateTro.Session;
using drateTro.Global;
using privoRo.Excel;

namespace drateTro.LohnImport.LohnImportFennelor
{
    /// <summary>
    /// Model für die Lohn Monatsdaten als Vorerfassung
    /// </summary>
    public class ModelLohnMonatsdatenImportSolleza
    {
        /// <summary>
        /// Employee settings from the "vsatz" sheet, keyed by employee number; the first row for a
        /// number wins and later duplicates are ignored.
        /// </summary>
        protected Dictionary<int, DataStundensaetze> _stundensaetze;
        /// <summary>
        /// One entry per employee, sheet row and weekday that carried a value; filled by
        /// LiesEingabezeilen and turned into bookings by LiesZeiterfassung.
        /// </summary>
        protected List<DataEingabezeile> _zeilen;
        /// <summary>
        /// Seven column blocks indexed by weekday, Monday = 0 to Sunday = 6; LiesEingabezeilen
        /// picks the block by that index.
        /// </summary>
        private List<colDaten> _spalten;
        /// <summary>
        /// Bookings collected by AddLohnzeile and uploaded by VorlaufErstellen; a booking whose key
        /// already exists is summed into the existing entry instead of added.
        /// </summary>
        private List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> _buchungen;

        #region Konstruktor
        public ModelLohnMonatsdatenImportSolleza()
        {
            _buchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
            _stundensaetze = new Dictionary<int, DataStundensaetze>();
            _zeilen = new List<DataEingabezeile>();

            _spalten = new List<colDaten>();
            // Columns are numbered from 3 upward with no gaps: Monday uses 3 to 12, Tuesday 13 to
            // 22, Wednesday 23 to 32, Thursday 33 to 42 and Friday 43 to 52, each block in the
            // order assigned below.
            int col = 3;
            for (int arbeitstag = 0; arbeitstag < 5; arbeitstag++)
            {
                colDaten spalten = new colDaten();

                spalten.ColKostenstelle = col++;
                spalten.ColStunden = col++;
                spalten.ColVerpflegung = col++;
                spalten.ColSchlechtwetter = col++;
                spalten.ColFeiertage = col++;
                spalten.ColNachtzuschlaege = col++;
                spalten.ColArbeitszeitkonto = col++;
                spalten.ColUrlaub = col++;
                spalten.ColUrlaubUnbezahlt = col++;
                spalten.ColKrankheit = col++;
                spalten.IsShort = false;
                _spalten.Add(spalten);
            }
            // Saturday (53, 54) and Sunday (55, 56) have only cost centre and hours columns, so
            // IsShort tells LiesEingabezeilen to skip the other fields.
            _spalten.Add(new colDaten { ColKostenstelle = col++, ColStunden = col++, IsShort = true });
            _spalten.Add(new colDaten { ColKostenstelle = col++, ColStunden = col++, IsShort = true });
        }
        #endregion

        #region BeginRefresh / EndRefresh
        /// <summary>
        /// Führt der BackgroundWorker aus bevor er geschlossen wird
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            switch (action)
            {
                case MyBackgroundWorkerPage.eAction.Verarbeiten1:
                    // Runs the upload for the Verarbeiten1 action that OnOpenZeiterfassung
                    // requests after a successful read.
                    VorlaufErstellen();
                    break;
            }
        }

        /// <summary>
        /// Führt der BackgroundWorker aus nachdem er geschlossen wurde
        /// </summary>
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            switch (action)
            {
                case MyBackgroundWorkerPage.eAction.Verarbeiten1:
                    Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
                    break;
            }
        }

        private void VorlaufErstellen()
        {
            // Without a current period the batch is sent with whatever Zeitraum the new object
            // starts with.
            DataLohnMonatsdatenVorerfassungVorlauf vorlauf = new DataLohnMonatsdatenVorerfassungVorlauf();
            vorlauf.ArtVorlauf = DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.ImportZeiterfassung;
            vorlauf.Beschreibung = "Import Excel Vorerfassung";
            if (Parent?.MainModel?.AktZeitraum != null)
            {
                vorlauf.Zeitraum = Parent.MainModel.AktZeitraum.Zeitraum;
            }

            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungVorlauf = vorlauf;
            // The request gets its own list, so later clearing of _buchungen does not empty the
            // list being sent; the booking objects themselves are shared.
            request.LohnMonatsdatenVorerfassungVorlaufBuchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>(_buchungen);
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUploadVorlauf, request);
        }
        #endregion

        #region OnPageExit / OnListLabel / OnPrint
        /// <summary>
        /// beim Verlassen der Page
        /// </summary>
        public void OnPageExit()
        {
        }

        /// <summary>
        /// Klick auf Button Drucken
        /// </summary>
        public void OnPrint()
        {
        }

        /// <summary>
        /// Klick auf Button ListLabels
        /// </summary>
        public void OnListLabel()
        {
        }
        #endregion

        #region OnOpenZeiterfassung

        /// <summary>
        /// Klick auf Button für Öffne Zeiterfassung
        /// </summary>
        public void OnOpenZeiterfassung()
        {
            // Bookings are cleared even when the dialog is cancelled, so an earlier import cannot
            // be uploaded twice.
            _buchungen.Clear();

            RadOpenFileDialog dlg = new RadOpenFileDialog();
            dlg.Multiselect = false;
            dlg.DefaultExt = "txt";
            dlg.Filter = "Zeiterfassungsdatei (*.xls)|*.xls";
            dlg.Header = "Bitte die Zeiterfassungsbuchungen auswählen";
            dlg.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Documents));
            dlg.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Downloads));
            dlg.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Desktop));
            dlg.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Favorites));
            dlg.ShowDialog();
            // A cancelled or closed dialog leaves DialogResult false or null, and both end the
            // method here.
            if (dlg.DialogResult.GetValueOrDefault() == true)
            {
                if (!LiesZeiterfassung(dlg.FileName))
                    return;

                // Reached only when the file was read; Verarbeiten1 is the action BeginRefresh
                // maps to the upload.
                Parent.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
            }
        }
        #endregion

        #region OnClock /  OnProcess / OnCook / OnTableEdit / OnFilter

        /// <summary>
        /// Klick auf Button Verarbeiten (Uhr)
        /// </summary>
        public void OnClock()
        {
        }

        /// <summary>
        /// Klick auf Button Verarbeiten (Process)
        /// </summary>
        public void OnProcess()
        {
        }

        /// <summary>
        /// Klick auf Button Kochen
        /// </summary>
        public void OnCook()
        {
        }

        /// <summary>
        /// Klick auf Button TableEdit
        /// </summary>
        public void OnTableEdit()
        {
        }

        /// <summary>
        /// Klick auf Button OnFilter
        /// </summary>
        public void OnFilter()
        {
        }
        #endregion
        #region OnImportExcel / OnDebug

        /// <summary>
        /// Klick auf Button OnExcel
        /// </summary>
        public void OnImportExcel()
        {
        }

        /// <summary>
        /// Klick auf Button OnDebug
        /// </summary>
        public void OnDebug()
        {
        }
        #endregion
        #region OnRefresh
        /// <summary>
        /// Klick auf Button OnRefresh
        /// </summary>
        public void OnRefresh()
        {
            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }
        #endregion

        #region CheckButtons
        /// <summary>
        /// die Buttons auf Gültigkeit überprüfen
        /// </summary>
        public void CheckButtons()
        {
            // Save and Excel export need a selected batch in the grid; opening a time-recording
            // file needs only a current period.
            bool b = Parent.GridVorlaeufe.SelectedItem != null;
            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = b;
            Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = b;

            Parent.ParentPage.ToolbarItems.BtnOpenClock.IsEnabled = Parent?.MainModel?.AktZeitraum != null;
        }
        #endregion
        #region LohnartWegeentschaedigung / PageLohnMonatsdatenImportSolleza
        /// <summary>
        /// Wage type used for the VP bookings made from the meal-allowance codes: 9600 for client
        /// number 11601, 9650 for every other client.
        /// </summary>
        public int LohnartWegeentschaedigung
        {
            get
            {
                if (MySession.AktMandant.Mandantennummer == 11601)
                    return 9600;
                else
                    return 9650;
            }
        }

        /// <summary>
        /// When true, AddLohnzeile writes the cost centre into every booking, not just into WA and
        /// KK bookings.
        /// </summary>
        public bool IsMitKostenstelle
        {
            get
            {
                return MySession.AktMandant.Mandantennummer == 11601;
            }
        }

        /// <summary>
        /// Page auf der das Model basiert
        /// </summary>
        public PageLohnMonatsdatenImportSolleza Parent { get; set; }
        #endregion


        #region liesZeiterfassung
        private bool LiesZeiterfassung(string dateiname)
        {
            // Both collections are rebuilt per file, so settings and rows from an earlier workbook
            // never mix with this one.
            _zeilen.Clear();
            _stundensaetze.Clear();

            if (string.IsNullOrWhiteSpace(dateiname))
                return false;

            if (!File.Exists(dateiname))
                return false;

            // Failed loads are not caught here and propagate to the caller.
            ExcelFile xlsFile = ExcelFile.Load(dateiname, LoadOptions.XlsDefault);

            // The sheet name is compared trimmed and lowercased, so " VSatz " also counts; all
            // sheets are read before any booking is made, so sheet order does not matter.
            foreach (ExcelWorksheet ws in xlsFile.Worksheets)
            {
                if (ws.Name.Trim().ToLower() == "vsatz")
                {
                    LiesMitarbeitergruppen(ws);
                }
                else
                {
                    LiesEingabezeilen(ws);
                }
            }

            foreach (DataEingabezeile zeitdaten in _zeilen)
            {
                // Rows for employees missing from the "vsatz" sheet, or marked there with no hour
                // recording, produce no bookings.
                if (_stundensaetze.ContainsKey(zeitdaten.Mitarbeiternummer))
                {
                    DataStundensaetze stundensaetz = _stundensaetze[zeitdaten.Mitarbeiternummer];

                    if (stundensaetz.Stundenerfassung != DataStundensaetze.eStundenerfassung.keine)
                    {
                        #region Textausfälle

                        #region Arbeitsstunden
                        if (zeitdaten.Stunden > 0m)
                        {
                            // Work hours go to wage type 1000 when all hours are recorded and to
                            // 2200 otherwise, e.g. 8 hours for an overtime-only employee become an
                            // entry "1"/2200 with 8 hours.
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "1",stundensaetz.Stundenerfassung==DataStundensaetze.eStundenerfassung.alleStunden?1000:2200,
                                zeitdaten.Stunden, zeitdaten.Kostenstelle);
                        }
                        #endregion Arbeitsstunden

                        #region Feiertagsstunden
                        // Feiertag is filled only for cells whose cost centre was -1; that -1
                        // reaches AddLohnzeile, which then writes an empty cost centre.
                        if (zeitdaten.Feiertag > 0m)
                        {
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "F", 1012, zeitdaten.Feiertag, zeitdaten.Kostenstelle);
                        }
                        #endregion Feiertagsstunden

                        #region Urlaubsstunden
                        if (zeitdaten.Urlaub > 0m)
                        {
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "U", 8000, zeitdaten.Urlaub, zeitdaten.Kostenstelle);
                        }
                        #endregion Urlaubsstunden
                        #region unbezahlter Urlaubsstunden
                        if (zeitdaten.UrlaubUnbezahlt > 0m)
                        {
                            // Unpaid leave is booked with wage type 0, only under its key "UU".
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "UU", 0, zeitdaten.UrlaubUnbezahlt, zeitdaten.Kostenstelle);
                        }
                        #endregion unbezahlter Urlaubsstunden

                        #region Schlechtwetterstunden
                        // Sickness is booked as "K" only when both the bad-weather and holiday
                        // columns are zero; with holiday hours but no bad weather, the sickness
                        // hours of that day are not booked.
                        if (zeitdaten.Schlechtwetter == 0m && zeitdaten.Feiertage == 0m)
                        {
                            #region Krankheit
                            if (zeitdaten.Krankheit > 0m)
                            {
                                AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "K", 1650, zeitdaten.Krankheit, zeitdaten.Kostenstelle);
                            }
                            #endregion Krankheit
                        }
                        else if (zeitdaten.Schlechtwetter == 0m)
                        {
                            // Reached when the holiday column is nonzero and bad weather is zero.
                            if (zeitdaten.Feiertage > 0m)
                            {
                                AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "F", 1012, zeitdaten.Feiertage, zeitdaten.Kostenstelle);
                            }
                        }
                        else
                        {
                            // With bad-weather hours present, sickness takes precedence: e.g. 3
                            // bad-weather and 8 sickness hours give one "KK" entry of 8 hours and
                            // no "WA" entry.
                            if (zeitdaten.Krankheit > 0m)
                            {
                                AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "KK", 8120, zeitdaten.Krankheit, zeitdaten.Kostenstelle);
                            }
                            #region Schlechtwetter
                            else
                            {
                                AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "WA", 8110, zeitdaten.Schlechtwetter, zeitdaten.Kostenstelle);
                            }
                            #endregion Schlechtwetter
                        }
                        #endregion Schlechtwetterstunden

                        #region Verpflegungsmehraufwendungen
                        if (zeitdaten.Verpflegung > 0m)
                        {
                            // Verpflegung holds the amount mapped from the letter code in
                            // LiesEingabezeilen, e.g. "h" books a value of 14.
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, zeitdaten.Datum.Day, "VP", LohnartWegeentschaedigung, zeitdaten.Verpflegung, zeitdaten.Kostenstelle);
                        }
                        #endregion Verpflegungsmehraufwendungen
                        #region Anzahl Fahrzeit
                        if (zeitdaten.AnzahlFahrzeit > 0m)
                        {
                            // Sunday hours moved by LiesEingabezeilen; the day and cost centre are
                            // passed as 0 and the 8.95 rate travels as the deviating factor.
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, 0, "VP2", 1009, zeitdaten.AnzahlFahrzeit, 0, zeitdaten.BetragFahrzeit);
                        }
                        #endregion Anzahl Fahrzeit
                        #region Nachtzuschläge
                        if (zeitdaten.Nachtzuschlaege > 0m)
                        {
                            // The date survives only in the remark, because day 0 makes all NZ
                            // bookings of an employee merge into the first one, whose remark is
                            // kept.
                            string bemerkung = "NZ " + zeitdaten.Datum.ToString("dd.MM.yyyy");
                            AddLohnzeile(zeitdaten.Mitarbeiternummer, 0, "NZ", 1502, zeitdaten.Nachtzuschlaege, zeitdaten.Kostenstelle, 0m, bemerkung);
                        }
                        #endregion Nachtzuschläge

                        #endregion Textausfälle
                    }
                }
            }

            return true;
        }

        private void LiesMitarbeitergruppen(ExcelWorksheet ws)
        {
            foreach (ExcelRow row in ws.Rows)
            {
                // Cell index 1 holds the employee number; header and empty rows read below 1 and
                // are skipped.
                int mitarbeiternummer = row.Cells[1].GetInt();

                if (mitarbeiternummer >= 1)
                {
                    if (!_stundensaetze.ContainsKey(mitarbeiternummer))
                    {
                        DataStundensaetze data = new DataStundensaetze();
                        data.Mitarbeiternummer = mitarbeiternummer;
                        data.Stundensatz = row.Cells[2].GetDecimal();
                        // Values other than 0, 1 or 2 leave Stundenerfassung at its initial value.
                        switch (row.Cells[3].GetInt())
                        {
                            case 0:
                                data.Stundenerfassung = DataStundensaetze.eStundenerfassung.keine;
                                break;
                            case 1:
                                data.Stundenerfassung = DataStundensaetze.eStundenerfassung.alleStunden;
                                break;
                            case 2:
                                data.Stundenerfassung = DataStundensaetze.eStundenerfassung.ueberstunden;
                                break;
                        }
                        data.Mitarbeitergruppe = row.Cells[4].GetInt();
                        _stundensaetze.Add(mitarbeiternummer, data);
                    }
                }
            }
        }

        private void LiesEingabezeilen(ExcelWorksheet ws)
        {
            // The date in row index 1, column index 4 is the first day of the sheet; a MinValue
            // result means the sheet is skipped.
            DateTime monat = ws.Cells[1, 4].GetDate();
            if (monat == DateTime.MinValue)
                return;

            // Maps Monday to 0 through Saturday to 5; Sunday gives -1 and the sheet is skipped.
            int wochentag = (int)monat.DayOfWeek - 1;
            if (wochentag < 0)
                return;

            foreach (ExcelRow row in ws.Rows)
            {
                // Starts at the column block of the first day, so for a Wednesday start (index 2)
                // blocks 2 to 6 are read with dates start+0 to start+4 and the Monday and Tuesday
                // columns are ignored.
                for (int i = wochentag; i < 7; i++)
                {
                    // die Zeile besteht aus 5 Tagen a 10 Spalten + 2x2 Spalten
                    DataEingabezeile data = new DataEingabezeile();

                    colDaten spalten = _spalten[i];

                    // Read inside the day loop, so rows with no valid employee number yield
                    // nothing for any day.
                    data.Mitarbeiternummer = row.Cells[1].GetInt();
                    if (data.Mitarbeiternummer >= 1)
                    {
                        data.Datum = monat.AddDays(i - wochentag);

                        data.Kostenstelle = row.Cells[spalten.ColKostenstelle].GetInt();

                        // A cost centre of -1 marks the day's hours as holiday hours rather than
                        // work hours.
                        if (data.Kostenstelle == -1)
                        {
                            data.Feiertag = row.Cells[spalten.ColStunden].GetDecimal();
                        }
                        else
                        {
                            data.Stunden = row.Cells[spalten.ColStunden].GetDecimal();
                        }

                        // Saturday and Sunday blocks have only cost centre and hours, so all other
                        // fields keep their initial values.
                        if (!spalten.IsShort)
                        {
                            data.Schlechtwetter = row.Cells[spalten.ColSchlechtwetter].GetDecimal();

                            // Always true for the full blocks, whose columns start at 3.
                            if (spalten.ColFeiertage>0)
                            {
                                data.Feiertage = row.Cells[spalten.ColFeiertage].GetDecimal();
                            }

                            data.Nachtzuschlaege = row.Cells[spalten.ColNachtzuschlaege].GetDecimal();

                            data.Arbeitszeitkonto = row.Cells[spalten.ColArbeitszeitkonto].GetDecimal();
                            data.Urlaub = row.Cells[spalten.ColUrlaub].GetDecimal();
                            data.UrlaubUnbezahlt= row.Cells[spalten.ColUrlaubUnbezahlt].GetDecimal();
                            data.Krankheit = row.Cells[spalten.ColKrankheit].GetDecimal();
                            // The letter is matched trimmed and lowercased; any other content
                            // leaves Verpflegung unset.
                            string v = row.Cells[spalten.ColVerpflegung].GetString().ToLower().Trim();
                            switch (v)
                            {
                                case "p": data.Verpflegung = 4.09m; break;
                                case "h": data.Verpflegung = 14m; break;
                                case "g": data.Verpflegung = 28m; break;
                                case "x": data.Verpflegung = 6m; break;
                            }
                        }

                        // On Sunday the hours become travel-time count at 8.95 and no work hours
                        // are booked; a Sunday cost centre of -1 puts the value into Feiertag, so
                        // the count is 0.
                        if (i==6)
                        {
                            data.AnzahlFahrzeit = data.Stunden;
                            data.BetragFahrzeit = 8.95m;
                            data.Stunden = 0m;
                        }

                        // Entries for which isWert is false are dropped, so empty days create no
                        // bookings.
                        if(data.isWert)
                        {
                            _zeilen.Add(data);
                        }
                    }
                }
            }
        }

        private void AddLohnzeile(int personalnummer, int kalendertag, string ausfallschluessel, int lohnart, decimal wert, int kost, decimal abweichenderFaktor=0m, string bemerkung="")
        {
            DataLohnMonatsdatenVorerfassungVorlaufBuchung data = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();
            data.Personalnummer = personalnummer;

            // WA and KK with a positive cost centre are booked by hours and cost centre without a
            // wage type; with no positive cost centre they fall to the final branch and get one.
            if(kost>0 && (ausfallschluessel=="WA" || ausfallschluessel == "KK"))
            {
                data.Kalendertag = kalendertag;
                data.Ausfallschluessel = ausfallschluessel;
                data.Stundenanzahl = wert;
                data.Kostenstellennummer = kost.ToString();
            }
            else if (ausfallschluessel == "U")
            {
                // Leave bookings always count one day, whatever the hours.
                data.Kalendertag = kalendertag;
                data.Ausfallschluessel = ausfallschluessel;
                data.Lohnart = lohnart;
                data.Stundenanzahl = wert;
                data.Tagesanzahl = 1;
            }
            else if (ausfallschluessel == "VP")
            {
                // VP, VP2 and NZ carry an amount in Wert and leave day and key at their initial
                // values, so one employee's entries of each kind merge across days.
                data.Lohnart = lohnart;
                data.Wert = wert;
            }
            else if (ausfallschluessel == "VP2")
            {
                data.Lohnart = lohnart;
                data.Wert = wert;
                data.AbweichenderFaktor = abweichenderFaktor;
            }
            else if (ausfallschluessel == "NZ")
            {
                data.Lohnart = lohnart;
                data.Wert = wert;
                data.Bemerkung = bemerkung;
            }
            else
            {
                // Covers "1", "F", "UU", "K" and WA/KK without a positive cost centre; the day
                // count is 1 only for positive hours.
                data.Kalendertag = kalendertag;
                data.Lohnart = lohnart;
                data.Ausfallschluessel = ausfallschluessel;
                data.Stundenanzahl = wert;
                data.Tagesanzahl = wert > 0m ? 1 : 0;
                data.AbweichenderFaktor = abweichenderFaktor;
            }

            if (IsMitKostenstelle)
            {
                // Zero or negative cost centres, including the -1 holiday marker, are written as
                // an empty string.
                data.Kostenstellennummer = kost > 0 ? kost.ToString() : "";
            }

            // The key is employee, day, key, wage type, cost centre and deviating factor; hours
            // and Wert are summed, but day count and remark keep the first entry's values, e.g.
            // two 4-hour "1" entries on one day become one 8-hour entry counting one day.
            foreach (DataLohnMonatsdatenVorerfassungVorlaufBuchung x in _buchungen)
            {
                if (data.Personalnummer == x.Personalnummer && data.Kalendertag == x.Kalendertag &&
                    data.Ausfallschluessel == x.Ausfallschluessel && data.Lohnart == x.Lohnart &&
                    data.Kostenstellennummer == x.Kostenstellennummer &&
                    data.AbweichenderFaktor==x.AbweichenderFaktor)
                {
                    x.Stundenanzahl += data.Stundenanzahl;
                    x.Wert += data.Wert;
                    return;
                }
            }
            _buchungen.Add(data);
        }

        #region Spalten definition
        /// <summary>
        /// Column indexes of one weekday block in a sheet row; 0 marks a column the block does not
        /// have.
        /// </summary>
        public class colDaten
        {
            public int ColKostenstelle;
            public int ColStunden;
            public int ColSchlechtwetter;
            public int ColFeiertage;
            public int ColNachtzuschlaege;
            public int ColVerpflegung;
            public int ColUrlaub;
            public int ColKrankheit;
            public int ColUrlaubUnbezahlt;
            public int ColArbeitszeitkonto;

            /// <summary>
            /// True for the Saturday and Sunday blocks, which only have cost centre and hours
            /// columns.
            /// </summary>
            public bool IsShort;

            public colDaten()
            {
                this.ColKostenstelle = 0;
                this.ColStunden = 0;
                this.ColSchlechtwetter = 0;
                this.ColFeiertage = 0;
                this.ColNachtzuschlaege = 0;
                this.ColVerpflegung = 0;
                this.ColUrlaub = 0;
                this.ColUrlaubUnbezahlt = 0;
                this.ColArbeitszeitkonto = 0;
                this.ColKrankheit = 0;
                this.IsShort = false;
            }
        }
        #endregion

        #endregion
    }
}
