/*
 * Turns a time-recording Excel workbook into payroll pre-entry bookings and uploads them as one
 * batch. OnOpenZeiterfassung lets the user pick a file. LiesZeiterfassung reads the "vsatz" sheet
 * into per-employee settings (_stundensaetze) and every other sheet into per-day input rows
 * (_zeilen). It then maps each row to bookings through AddLohnzeile, which merges equal bookings
 * in _buchungen. A successful read requests the Verarbeiten1 refresh, for which BeginRefresh sends
 * a copy of _buchungen in VorlaufErstellen and EndRefresh reloads the child page. The column
 * layout in _spalten is fixed at construction by whether travel-time columns are present.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Excel;
using privoRo.Lohn;
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.FieldList;
using Telerik.Windows.Data;
using System.Windows.Forms;

namespace drateTro.LohnImport.LohnImportFennelor
{
    public class ModelLohnMonatsdatenImportFennelor
    {
        /// <summary>
        /// Meal allowance for each day marked with "x": the integer 60 with a decimal scale of 1,
        /// which is 6.0.
        /// </summary>
        decimal _betragVerpflegung = new decimal(60, 0, 0, false, 1);

        /// <summary>
        /// Per-employee settings from the "vsatz" sheet, keyed by Mitarbeiternummer. They are
        /// filled before any row is mapped, and employees missing here get no bookings.
        /// </summary>
        protected Dictionary<int, DataStundensaetze> _stundensaetze;
        /// <summary>
        /// Per-day input rows from all other sheets; cleared at the start of each read.
        /// </summary>
        protected List<DataEingabezeile> _zeilen;
        /// <summary>
        /// Seven column layouts indexed by weekday offset, 0 for Monday to 6 for Sunday.
        /// LiesEingabezeilen picks its starting entry from the sheet's DayOfWeek.
        /// </summary>
        List<colDaten> _spalten;
        /// <summary>
        /// Bookings collected for the upload. Only OnOpenZeiterfassung clears them;
        /// LiesZeiterfassung does not.
        /// </summary>
        List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> _buchungen;

        /// <summary>
        /// Builds the column map once, so an instance reads only workbooks of the one layout chosen
        /// by isMitFahrzeit.
        /// </summary>
        public ModelLohnMonatsdatenImportFennelor(bool isMitFahrzeit)
        {
            _buchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();

            _stundensaetze = new Dictionary<int, DataStundensaetze>();
            _zeilen = new List<DataEingabezeile>();
            _spalten = new List<colDaten>();

            // Columns for one weekday follow one another from column 3 on. With Fahrzeit a weekday
            // takes 10 columns, otherwise 9. So Monday to Friday fill columns 3 to 52 (or 3 to
            // 47). Without Fahrzeit, ColFahrzeit stays 0 and no travel time is read.
            int i = 3;
            for (int n = 0; n < 5; n++)
            {
                colDaten daten = new colDaten();

                daten.ColKostenstelle = i++;
                daten.ColStunden = i++;

                daten.ColVerpflegung = i++;
                daten.ColSchlechtwetter = i++;
                daten.ColFeiertage = i++;
                daten.ColArbeitszeitkonto = i++;
                daten.ColUrlaub = i++;
                if (isMitFahrzeit)
                {
                    daten.ColFahrzeit = i++;
                }
                daten.ColUrlaubUnbezahlt = i++;
                daten.ColKrankheit = i++;
                daten.IsShort = false;
                _spalten.Add(daten);
            }
            // Saturday and Sunday blocks hold only cost center and hours, and IsShort makes
            // LiesEingabezeilen skip every other field for them. Without Fahrzeit the loop ends at
            // 48, so Saturday uses columns 48-49 and Sunday 50-51; with Fahrzeit it ends at 53,
            // giving 53-54 and 55-56.
            _spalten.Add(new colDaten() {ColKostenstelle = i++,ColStunden = i++, IsShort = true});
            _spalten.Add(new colDaten() {ColKostenstelle = i++,ColStunden = i++, IsShort = true});
        }

        /// <summary>
        /// Runs the upload only for the Verarbeiten1 action; other actions do nothing here.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                VorlaufErstellen();
            }
        }

        /// <summary>
        /// After the upload, reloads the child page through the main model so the new batch
        /// appears.
        /// </summary>
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        /// <summary>
        /// Sends all collected bookings as one batch of kind ImportZeiterfassung for the current
        /// client. The period is set only when the main model has a current period; otherwise the
        /// batch goes out without one.
        /// </summary>
        void VorlaufErstellen()
        {
            DataLohnMonatsdatenVorerfassungVorlauf vorlauf = new DataLohnMonatsdatenVorerfassungVorlauf();
            vorlauf.ArtVorlauf = DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.ImportZeiterfassung;
            vorlauf.Beschreibung = "Import Excel Vorerfassung";
            if (Parent?.MainModel?.AktZeitraum != null)
            {
                vorlauf.Zeitraum = Parent.MainModel.AktZeitraum.Zeitraum;
            }

            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungVorlauf = vorlauf;
            // Passes a copy, so later changes to _buchungen do not alter the request.
            request.LohnMonatsdatenVorerfassungVorlaufBuchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>( _buchungen ) ;

            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUploadVorlauf, request);
        }


        public void OnPageExit()
        {
        }

        public void OnPrint()
        {
        }

        public void OnListLabel()
        {
        }

        /// <summary>
        /// Starts a fresh import. Earlier bookings are discarded before the dialog opens, so even a
        /// cancelled dialog leaves _buchungen empty.
        /// </summary>
        public void OnOpenZeiterfassung()
        {
            _buchungen.Clear();

            RadOpenFileDialog fileDialog = new RadOpenFileDialog
            {
                Multiselect = false,
                DefaultExt = "xlsx",
                Filter = "Zeiterfassungsdatei (*.xlsx)|*.xlsx",
                Header = "Bitte die Zeiterfassungsbuchungen auswählen",
            };

            fileDialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Documents));
            fileDialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Downloads));
            fileDialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Desktop));
            fileDialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Favorites));
            fileDialog.ShowDialog();

            // DialogResult is nullable; a cancelled or closed dialog counts as false.
            if (fileDialog.DialogResult.GetValueOrDefault())
            {


                // On success, requests the Verarbeiten1 refresh, which BeginRefresh answers with
                // the upload. Nothing is requested when reading returns false.
                if (LiesZeiterfassung(fileDialog.FileName))
                {
                    Parent.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
                }

            }
        }

        public void OnProcess()
        {
        }


        /// <summary>
        /// Returns false only for an empty name or a missing file. A loaded workbook always yields
        /// true, even when no booking results. Mapping starts only after all sheets are read, so
        /// the "vsatz" sheet may stand anywhere in the workbook.
        /// </summary>
        bool LiesZeiterfassung(string dateiname)
        {
            _zeilen.Clear();
            _stundensaetze.Clear();

            if (string.IsNullOrWhiteSpace(dateiname))
            {
                return false;
            }
            if (File.Exists(dateiname) == false)
            {
                return false;
            }

            ExcelFile ef = ExcelFile.Load(dateiname, LoadOptions.XlsxDefault);

            foreach (ExcelWorksheet worksheet in ef.Worksheets)
            {
                // The sheet-name match ignores case and surrounding spaces. Every other sheet is
                // read as one week of input rows.
                if (worksheet.Name.Trim().ToLower() == "vsatz")
                {
                    LiesMitarbeitergruppen(worksheet);
                    continue;
                }
                LiesEingabezeilen(worksheet);
            }

            foreach (DataEingabezeile zeile in _zeilen)
            {
                // Employees without an entry in "vsatz", or whose mode is keine, get no bookings
                // at all.
                if (_stundensaetze.ContainsKey(zeile.Mitarbeiternummer))
                {
                    DataStundensaetze stundensaetze = _stundensaetze[zeile.Mitarbeiternummer];
                    if (stundensaetze.Stundenerfassung == DataStundensaetze.eStundenerfassung.keine)
                    {
                        continue;
                    }

                    if (zeile.Stunden > decimal.Zero)
                    {
                        // Worked hours use Lohnart 1000 when all hours are recorded, and 2200 for
                        // any other mode such as ueberstunden.
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "1", (stundensaetze.Stundenerfassung == DataStundensaetze.eStundenerfassung.alleStunden) ? 1000 : 2200, zeile.Stunden, zeile.Kostenstelle, decimal.Zero);
                    }
                    if (zeile.Feiertag > decimal.Zero)
                    {
                        // Feiertag holds the hours entered under cost center -1; see
                        // LiesEingabezeilen.
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "F", 1012, zeile.Feiertag, zeile.Kostenstelle, decimal.Zero);
                    }
                    if (zeile.Urlaub > decimal.Zero)
                    {
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "U", 8000, zeile.Urlaub, zeile.Kostenstelle, decimal.Zero);
                    }
                    if (zeile.UrlaubUnbezahlt > decimal.Zero)
                    {
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "UU", 0, zeile.UrlaubUnbezahlt, zeile.Kostenstelle,  decimal.Zero);
                    }

                    // Schlechtwetter, Feiertage and Krankheit exclude one another. With
                    // Schlechtwetter and Feiertage both zero, sickness books as K. With only
                    // Feiertage set, the holiday books and sickness is not booked. With
                    // Schlechtwetter set, sickness books as KK; without sickness, the weather
                    // hours book as WA.
                    if (zeile.Schlechtwetter == decimal.Zero && zeile.Feiertage == decimal.Zero)
                    {
                        if (zeile.Krankheit > decimal.Zero)
                        {
                            AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "K", 1650, zeile.Krankheit, zeile.Kostenstelle, decimal.Zero);
                        }
                    }
                    else
                    {
                        if (zeile.Schlechtwetter == decimal.Zero)
                        {
                            if (zeile.Feiertage > decimal.Zero)
                            {
                                AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "F", 1012, zeile.Feiertage, zeile.Kostenstelle, decimal.Zero);
                            }                            
                        }
                        else
                        {
                            if (zeile.Krankheit > decimal.Zero)
                            {
                                AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "KK", 8120, zeile.Krankheit, zeile.Kostenstelle, decimal.Zero);
                            }
                            else
                            {
                                AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "WA", 8110, zeile.Schlechtwetter, zeile.Kostenstelle, decimal.Zero);
                            }
                        }
                    }

                    // VP carries no day, so AddLohnzeile merges all marked days of an employee
                    // into one amount. For example, three marked days give Wert 18.0, kept
                    // separate per cost center when IsMitKostenstelle.
                    if (zeile.Verpflegung > decimal.Zero)
                    {
                        AddLohnzeile(zeile.Mitarbeiternummer, zeile.Datum.Day, "VP", LohnartWegeentschaedigung, zeile.Verpflegung, zeile.Kostenstelle, decimal.Zero);
                    }

                    // Sunday hours and weekday travel time both book as VP2 with Lohnart 1009, no
                    // day, no cost center and BetragFahrzeit as the differing factor. Since all of
                    // them carry 8.95, they merge into one amount per employee.
                    if (zeile.AnzahlFahrzeit > decimal.Zero)
                    {
                        AddLohnzeile(zeile.Mitarbeiternummer, 0, "VP2", 1009, zeile.AnzahlFahrzeit, 0, zeile.BetragFahrzeit);
                    }
                    if (zeile.Fahrzeit > decimal.Zero)
                    {
                        AddLohnzeile(zeile.Mitarbeiternummer, 0, "VP2", 1009, zeile.Fahrzeit, 0,zeile.BetragFahrzeit);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads employee settings from cell indexes 1 to 4 of each row: number, hourly rate,
        /// recording mode and group. Rows with a number below 1 are skipped, and for a repeated
        /// number the first row wins.
        /// </summary>
        void LiesMitarbeitergruppen(ExcelWorksheet ws)
        {
            foreach (ExcelRow row in ws.Rows)
            {
                int mitarbeiternummer = row.Cells[1].GetInt();
                if (mitarbeiternummer < 1 )
                {
                    continue;
                }
                if (_stundensaetze.ContainsKey(mitarbeiternummer))
                {
                    continue;
                }
                DataStundensaetze ss = new DataStundensaetze();
                ss.Mitarbeiternummer = mitarbeiternummer;
                ss.Stundensatz = row.Cells[2].GetDecimal();

                // Only 0, 1 and 2 are mapped; any other value leaves Stundenerfassung at its
                // default.
                switch (row.Cells[3].GetInt())
                {
                    case 0:
                        ss.Stundenerfassung = DataStundensaetze.eStundenerfassung.keine;
                        break;
                    case 1:
                        ss.Stundenerfassung = DataStundensaetze.eStundenerfassung.alleStunden;
                        break;
                    case 2:
                        ss.Stundenerfassung = DataStundensaetze.eStundenerfassung.ueberstunden;
                        break;
                }
                ss.Mitarbeitergruppe = row.Cells[4].GetInt();
                _stundensaetze.Add(mitarbeiternummer,ss);
            }
        }



        /// <summary>
        /// Reads one week per sheet, using the date in cell [1,4] as the first day. Its weekday
        /// sets where reading starts in _spalten: a week beginning on Wednesday gives start 2 and
        /// reads blocks 2 to 6, dated item to item+4. A sheet whose date reads as
        /// DateTime.MinValue, or falls on a Sunday (DayOfWeek 0, so start is -1), is skipped.
        /// </summary>
        void LiesEingabezeilen(ExcelWorksheet ws)
        {
            DateTime item = ws.Cells[1, 4].GetDate();
            if (item == DateTime.MinValue)
            {
                return;
            }

            int start = (int)item.DayOfWeek - 1;
            if (start < 0)
            {
                return;
            }

            // Spalten 
            // 1 Personalnummer
            // 2 Name 
            // danach kommen die Wochentage

            foreach (ExcelRow row in ws.Rows)
            {
                for (int n = start; n < 7; n++)
                {
                    DataEingabezeile zeile = new DataEingabezeile();
                    colDaten col = _spalten[n];
                    
                    // Rows whose number is below 1 yield nothing; the check repeats for each day
                    // of the row.
                    zeile.Mitarbeiternummer = row.Cells[1].GetInt();
                    if (zeile.Mitarbeiternummer < 1)
                    {
                        continue;
                    }

                    zeile.Datum = item.AddDays(n-start);
                    zeile.Kostenstelle = row.Cells[col.ColKostenstelle].GetInt();
                    // Cost center -1 marks the day's hours as holiday hours instead of worked
                    // hours.
                    if (zeile.Kostenstelle == -1)
                    {
                        zeile.Feiertag = row.Cells[col.ColStunden].GetDecimal();
                    }
                    else
                    {
                        zeile.Stunden = row.Cells[col.ColStunden].GetDecimal();
                    }

                    if (col.IsShort == false)
                    {
                        zeile.Schlechtwetter = row.Cells[col.ColSchlechtwetter].GetDecimal();
                        // A column index of 0 means this layout has no such column, so the field
                        // stays zero.
                        if (col.ColFeiertage > 0)
                        {
                            zeile.Feiertage = row.Cells[col.ColFeiertage].GetDecimal();
                        }

                        zeile.Arbeitszeitkonto = row.Cells[col.ColArbeitszeitkonto].GetDecimal();
                        zeile.Urlaub = row.Cells[col.ColUrlaub].GetDecimal();
                        if (col.ColFahrzeit > 0)
                        {
                            zeile.Fahrzeit = row.Cells[col.ColFahrzeit].GetDecimal();
                        }
                        zeile.UrlaubUnbezahlt = row.Cells[col.ColUrlaubUnbezahlt].GetDecimal();
                        zeile.Krankheit = row.Cells[col.ColKrankheit].GetDecimal();
                        // A cell reading "x", in any case and with any surrounding spaces, grants
                        // the fixed meal allowance; any other content gives zero.
                        zeile.Verpflegung = row.Cells[col.ColVerpflegung].GetString().ToLower().Trim() == "x" ? _betragVerpflegung : decimal.Zero;
                        zeile.BetragFahrzeit = 8.95m;
                    }

                    // Sunday (index 6) has no travel column of its own, so its hours move to
                    // AnzahlFahrzeit and are not booked as worked hours.
                    if (n == 6)
                    {
                        // Stunden am Sonntag als Fahrzeit
                        zeile.AnzahlFahrzeit = zeile.Stunden;
                        zeile.BetragFahrzeit = 8.95m;
                        zeile.Stunden = decimal.Zero;
                    }

                    // Rows are kept only when isWert is true.
                    if (zeile.isWert)
                    {
                        _zeilen.Add(zeile);
                    }
                }
            }

        }


        /// <summary>
        /// Builds one booking whose filled fields depend on the absence key. It then merges the
        /// booking into an existing one with the same employee, day, key, Lohnart, cost center and
        /// factor by adding hours and Wert. Tagesanzahl is not added, so two merged "1" lines for
        /// one day still count one day. The search is linear over all bookings collected so far.
        /// </summary>
        void AddLohnzeile(int personalnummer, int kalendertag, string ausfallschluessel, int lohnart, decimal wert,int kost, decimal abweichenderFaktor = 0)
        {
            DataLohnMonatsdatenVorerfassungVorlaufBuchung buchung = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();
            buchung.Personalnummer = personalnummer;

            // WA and KK with a real cost center carry hours and cost center but no Lohnart. With
            // cost center 0 or less they fall through to the last branch and keep Lohnart 8110 or
            // 8120.
            if (kost > 0 && (ausfallschluessel == "WA" || ausfallschluessel == "KK" ))
            {
                buchung.Kalendertag = kalendertag;
                buchung.Ausfallschluessel = ausfallschluessel;
                buchung.Stundenanzahl = wert;
                buchung.Kostenstellennummer = kost.ToString();
            }
            else if (ausfallschluessel == "U")
            {
                // A holiday booking always counts one day, whatever its hours.
                buchung.Kalendertag = kalendertag;
                buchung.Ausfallschluessel = ausfallschluessel;
                buchung.Lohnart = lohnart;
                buchung.Stundenanzahl = wert;
                buchung.Tagesanzahl = 1;
            }
            else if (ausfallschluessel == "VP")
            {
                // VP and VP2 leave Kalendertag unset and carry an amount in Wert rather than
                // hours.
                buchung.Lohnart = lohnart;
                buchung.Wert = wert;
            }
            else if (ausfallschluessel == "VP2")
            {
                buchung.Lohnart = lohnart;
                buchung.Wert = wert;
                buchung.AbweichenderFaktor = abweichenderFaktor;
            }
            else
            {
                buchung.Kalendertag = kalendertag;
                buchung.Lohnart = lohnart;
                buchung.Ausfallschluessel = ausfallschluessel;
                // A value of zero or less gives zero days.
                buchung.Tagesanzahl = (wert > decimal.Zero ? 1 : 0);
                buchung.Stundenanzahl = wert;
                buchung.AbweichenderFaktor = abweichenderFaktor;
            }

            // For this client every booking gets a cost-center text, empty when kost is 0 or less.
            // The text is part of the merge key below, and for WA/KK it rewrites the same value
            // already set.
            if (IsMitKostenstelle)
            {
                buchung.Kostenstellennummer = kost > 0 ? kost.ToString() : "";
            }

            foreach (DataLohnMonatsdatenVorerfassungVorlaufBuchung s in _buchungen)
            {
                if (buchung.Personalnummer == s.Personalnummer
                    && buchung.Kalendertag == s.Kalendertag
                    && buchung.Ausfallschluessel == s.Ausfallschluessel
                    && buchung.Lohnart == s.Lohnart
                    && buchung.Kostenstellennummer == s.Kostenstellennummer
                    && buchung.AbweichenderFaktor == s.AbweichenderFaktor)
                {
                    s.Stundenanzahl += buchung.Stundenanzahl;
                    s.Wert += buchung.Wert;
                    return;
                }
            }
            _buchungen.Add(buchung);
        }

        public void OnClock()
        {
        }

        public void OnCook()
        {
        }

        public void OnTableEdit()
        {
        }

        public void OnFilter()
        {
        }

        public void OnImportExcel()
        {
        }

        public void OnDebug()
        {
        }

        /// <summary>
        /// Reloads the child page through the main model, the same step EndRefresh takes after an
        /// upload.
        /// </summary>
        public void OnRefresh()
        {
            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Save and Excel export need a selected batch in the grid; the open-clock button needs a
        /// current period.
        /// </summary>
        public void CheckButtons()
        {
            bool isMitMarkierung = Parent.GridVorlaeufe.SelectedItem != null;
            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = isMitMarkierung;
            Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = isMitMarkierung;
            Parent.ParentPage.ToolbarItems.BtnOpenClock.IsEnabled = Parent?.MainModel?.AktZeitraum != null;

        }

        /// <summary>
        /// Lohnart for the VP meal allowance: 9600 for client number 11601 and 9650 for every other
        /// client.
        /// </summary>
        public int LohnartWegeentschaedigung
        {
            get
            {
                if (MySession.AktMandant.Mandantennummer == 11601)
                {
                    return 9600; 
                }
                return 9650;
            }
        }

        /// <summary>
        /// Cost centers are written on every booking only for client number 11601.
        /// </summary>
        public bool IsMitKostenstelle
        {
            get
            {
                return MySession.AktMandant.Mandantennummer == 11601;
            }
        }

        /// <summary>
        /// Owning page. Set it right after construction, since most members dereference it without
        /// a null check.
        /// </summary>
        public PageLohnMonatsdatenImportFennelor Parent { get; set; }


        /// <summary>
        /// Worksheet column indexes for one weekday, where 0 marks a column the layout does not
        /// have. IsShort entries use only ColKostenstelle and ColStunden.
        /// </summary>
        public class colDaten
        {
            public int ColKostenstelle = 0;
            public int ColStunden= 0;
            public int ColSchlechtwetter = 0;
            public int ColFeiertage= 0;
            public int ColVerpflegung = 0;
            public int ColUrlaub = 0;
            public int ColFahrzeit = 0;
            public int ColKrankheit = 0;
            public int ColUrlaubUnbezahlt = 0;
            public int ColArbeitszeitkonto = 0;
            public bool IsShort = false;
        }
    }
}
