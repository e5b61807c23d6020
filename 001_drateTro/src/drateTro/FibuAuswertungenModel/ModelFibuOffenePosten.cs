/*
 * Loads, shows and exports open items for the current evaluation settings in three stages: the
 * main list of open items, the documents of one selected account, and the content of one selected
 * document. BeginRefresh fetches data through WebApiFibu into private lists. EndRefresh then
 * copies those lists into the observable collections exposed as TableMain and TableDetails and
 * resets the selection. Both read BackgroundAction to choose the stage, so it must keep the same
 * value between the two calls. Two export methods write either the loaded open-item list or the
 * loaded account documents to an xlsx file with GemBox.Spreadsheet.
 */
using drateTro.DmsModel;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.DatevReweData;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Fibu;
using privoRo.Global;
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModel
{
    /// <summary>
    /// Parent must be set before EndRefresh or ExportKontenblatt run, since both read its viewer or
    /// main grid without a null check.
    /// </summary>
    public class ModelFibuOffenePosten : BindableBase, IMyFibuAuswertungenModel
    {
        /// <summary>
        /// Buffer that BeginRefresh fills; EndRefresh copies it into TableMain, and
        /// ExportOffenePosten reads it directly.
        /// </summary>
        private readonly List<DataOposZeile> _tableMain;
        /// <summary>
        /// Buffer for the documents of the selected account; EndRefresh copies it into
        /// TableDetails.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableDetails;
        private DataOposZeile _aktOposZeile;
        private DataDmsDocumentKurzform _aktRechnung;
        private DateTime _letztesBuchungsdatum;
        /// <summary>
        /// Backing field of TableMain, separate from the _tableMain buffer of the same element
        /// type.
        /// </summary>
        private RadObservableCollection<DataOposZeile> _tableMain1;
        private RadObservableCollection<DataDmsDocumentKurzform> _tableDetails1;
        private MyPageBackgroundWorker.eAction _backgroundAction;
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private PageFibuOffenePosten _parent;

        /// <summary>
        /// The buffers are created here and never replaced, which is why those fields can be
        /// readonly while the observable collections stay settable properties.
        /// </summary>
        public ModelFibuOffenePosten()
        {
            AktRechnung = null;
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            AktOposZeile = null;
            _tableMain = new List<DataOposZeile>();
            _tableDetails = new List<DataDmsDocumentKurzform>();
            TableMain = new RadObservableCollection<DataOposZeile>();
            TableDetails = new RadObservableCollection<DataDmsDocumentKurzform>();
          }

        /// <summary>
        /// Fills only the private buffers and the document cache; no bound collection or viewer is
        /// touched here. The three branches test one enum value, so exactly one of them runs for a
        /// given BackgroundAction.
        /// </summary>
        public void BeginRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // Clearing first means any early return below leaves an empty buffer, so
                // EndRefresh then shows an empty list.
                _tableMain.Clear();
                MySession.VerifyDatevLoaded();
                if (AktEinstellungen == null || AktEinstellungen.Opos == null)
                    return;


                // An unset end date is replaced by the client's last booking date and written back
                // into the settings. Later detail requests and the export headings then use that
                // same date.
                if (AktEinstellungen.DatumBis == DateTime.MinValue) {
                    XmlDatevReweStamm stamm = MySession.AktMandant.DatevReweStamm;
                    LetztesBuchungsdatum = stamm.LetztesBuchungsdatum;
                    AktEinstellungen.DatumBis = LetztesBuchungsdatum;
                }

                FibuRequest request = new FibuRequest();
                request.PeriodeBis = AktEinstellungen.DatumBis;
                request.Bereiche = AktEinstellungen.Bereiche;
                request.FibuAuswertungEinstellungenLfdNr = AktEinstellungen.PrimaryKey;
                
                // The main list request sends DatumBis as it is, while the detail request below
                // passes it through EndOfMonth.
                FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectOffenePosten, request);
                if (result == null || result.OffenePosten == null)
                    return;
                _tableMain.AddRange(result.OffenePosten);
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                _tableDetails.Clear();
                // Without a selected open-item row there is no account to query, so the detail
                // buffer stays empty.
                if (AktOposZeile == null)
                    return;
                MySession.GetMandant(AktEinstellungen.FkMandantLfdNr);

                FibuRequest request = new FibuRequest();
                request.PeriodeBis = AktEinstellungen.DatumBis.EndOfMonth();
                request.Bereiche = AktEinstellungen.Bereiche;
                // Only the account of the selected open-item row is queried, as a one-element
                // list.
                request.Kontonummern = new List<int>() { AktOposZeile.Kontonummer };
                request.FibuAuswertungEinstellungenLfdNr = AktEinstellungen.PrimaryKey;
                FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectOffenePostenKonto, request);
                if (result == null || result.DmsDocumenteKurzform == null)
                    return;
                _tableDetails.AddRange(result.DmsDocumenteKurzform);
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                if (AktRechnung == null)
                    return;

                // The document is fetched here so that EndRefresh only has to point the viewer at
                // AktRechnung.
                MyDocumentContentCache.GetDocument(AktRechnung, false, 0);
            }
        }

        /// <summary>
        /// Moves the buffered results into the collections the page shows. It resets the selections
        /// that depend on the data that changed.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // The grids and selections are cleared before the settings check. Settings without
                // Opos therefore still leave an empty page rather than stale rows.
                TableMain.Clear();
                TableDetails.Clear();
                AktOposZeile = null;
                AktRechnung = null;
                // AktRechnung is null at this point, so this clears the document viewer.
                Parent.MyViewer.SelectedItem = AktRechnung;

                if (AktEinstellungen == null || AktEinstellungen.Opos == null)
                    return;
                
                TableMain.AddRange(_tableMain);
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableDetails.Clear();
                // A new account list invalidates the selected document, so the viewer is cleared
                // before the new rows are added.
                AktRechnung = null;
                Parent.MyViewer.SelectedItem = AktRechnung;
                TableDetails.AddRange(_tableDetails);
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                Parent.MyViewer.SelectedItem = AktRechnung;
            }
        }

        /// <summary>
        /// Writes the open-item list as loaded by the last main refresh, reading the buffer rather
        /// than TableMain. Any exception is caught and reported through DlgException, so a failed
        /// save never reaches the caller.
        /// </summary>
        public void ExportOffenePosten(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.Opos == null)
                return;

            try {
                ExcelFile export = new ExcelFile();
                ExcelWorksheet sheet = export.AddWorksheet("");

                int rowIdx = 0;
                int colIdx = 0;
                sheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                // Row 0 holds the title and row 1 stays blank. Column headers go in row 2, and
                // each open item follows from row 3, for example two items land in rows 3 and 4.
                sheet.Cells[rowIdx, 0].SetHeaderLeft(AktEinstellungen.GetUeberschrift());
                rowIdx += 2;

                // Seven widths for the seven columns written below, in the same order: account,
                // name, due date, date, debit, credit, balance.
                sheet.Columns[colIdx++].Width = 3000;
                sheet.Columns[colIdx++].Width = 10000;
                sheet.Columns[colIdx++].Width = 3500;
                sheet.Columns[colIdx++].Width = 3500;
                sheet.Columns[colIdx++].Width = 4500;
                sheet.Columns[colIdx++].Width = 4500;
                sheet.Columns[colIdx++].Width = 4500;

                colIdx = 0;
                sheet.Cells[rowIdx, colIdx++].SetCultureRight("GlobalHeader-Konto").SetBold();
                sheet.Cells[rowIdx, colIdx++].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                sheet.Cells[rowIdx, colIdx++].SetCultureRight("GlobalHeader-DatumFaellig").SetBold();
                sheet.Cells[rowIdx, colIdx++].SetCultureRight("GlobalHeader-Datum").SetBold();
                sheet.Cells[rowIdx, colIdx++].SetCultureRight("GlobalHeader-Soll").SetBold();
                sheet.Cells[rowIdx, colIdx++].SetCultureRight("GlobalHeader-Haben").SetBold();
                sheet.Cells[rowIdx, colIdx++].SetCultureRight("GlobalHeader-Saldo").SetBold();
                rowIdx++;

                foreach (DataOposZeile aktZeile in _tableMain)
                {
                    colIdx = 0;
                    sheet.Cells[rowIdx, colIdx++].SetInt(aktZeile.Kontonummer, true);
                    sheet.Cells[rowIdx, colIdx++].SetStringLeft(aktZeile.Kontenbezeichnung);
                    sheet.Cells[rowIdx, colIdx++].SetDate(aktZeile.DatumFaellig);
                    sheet.Cells[rowIdx, colIdx++].SetDate(aktZeile.DatumRechnung);
                    sheet.Cells[rowIdx, colIdx++].SetDecimal2(aktZeile.SaldoSoll);
                    sheet.Cells[rowIdx, colIdx++].SetDecimal2(aktZeile.SaldoHaben);
                    sheet.Cells[rowIdx, colIdx++].SetDecimal2(aktZeile.SaldoOffen);
                    rowIdx++;
                }
                
                export.Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Writes the documents of the selected account as an account statement, taking the rows
        /// from TableDetails. It reads the account caption from the page's main grid selection.
        /// </summary>
        public void ExportKontenblatt(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.Opos == null)
                return;

            try
            {
                ExcelFile export = new ExcelFile();
                ExcelWorksheet sheet = export.AddWorksheet("");

                // While einBetrag is true, column 6 holds one signed amount; the other branch
                // would split it into debit in column 6 and credit in column 7.
                bool einBetrag = true;
                int rowIdx = 0;
                sheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                // Stays empty when no row is selected in the main grid, or the selection is not an
                // open-item row, leaving row 1 blank.
                string customName = "";
                if (Parent.GridMain.SelectedItem != null) {
                    DataOposZeile aktZeile = (Parent.GridMain.SelectedItem as DataOposZeile);
                    if (aktZeile != null) {
                        // For example, account 10000 with name "Muster " gives the translated word
                        // for account, then "Muster (10000)".
                        customName = MyGlobal.GetTranslation("GlobalHeader-Konto") + " " + aktZeile.Kontenbezeichnung.Trim() + " (" + aktZeile.Kontonummer.ToString().Trim() + ")";
                    }
                }
              
                // Layout: title in row 0, account caption in row 1, blank row 2, column headers in
                // row 3, data from row 4.
                sheet.Cells[rowIdx++, 0].SetHeaderLeft( AktEinstellungen.GetUeberschrift("GlobalHeader-Kontoauszug"));
                sheet.Cells[rowIdx++, 0].SetHeaderLeft(customName);
                rowIdx++;

                sheet.Columns[0].Width = 4000;
                sheet.Columns[1].Width = 3000;
                sheet.Columns[2].Width = 8000;
                sheet.Columns[3].Width = 3500;
                sheet.Columns[4].Width = 3500;
                sheet.Columns[5].Width = 10000;
                sheet.Columns[6].Width = 3500;
                // Column 7 is only written by the split debit/credit layout.
                sheet.Columns[7].Width = 3500;
                
                sheet.Cells[rowIdx, 0].SetCultureRight("GlobalHeader-Datum").SetBold();
                sheet.Cells[rowIdx, 1].SetCultureRight("GlobalHeader-Gegenkonto").SetBold();
                sheet.Cells[rowIdx, 2].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                sheet.Cells[rowIdx, 3].SetCultureRight("GlobalHeader-RechnungsNr").SetBold();
                sheet.Cells[rowIdx, 4].SetCultureRight("GlobalHeader-Kost1").SetBold();
                sheet.Cells[rowIdx, 5].SetCultureLeft("GlobalHeader-Bemerkung").SetBold();
                if (einBetrag) {
                    sheet.Cells[rowIdx, 6].SetCultureRight("GlobalHeader-Betrag").SetBold();
                }
                else {
                    sheet.Cells[rowIdx, 6].SetCultureRight("GlobalHeader-Soll").SetBold();
                    sheet.Cells[rowIdx, 7].SetCultureRight("GlobalHeader-Haben").SetBold();
                }
                rowIdx++;

                // Iterates the bound collection, so the export matches what EndRefresh last placed
                // there for the current account.
                foreach (var aktZeile in TableDetails){
                    sheet.Cells[rowIdx, 0].SetDate(aktZeile.DatumBeleg);
                    sheet.Cells[rowIdx, 1].SetInt(aktZeile.Gegenkontonummer, true);
                    sheet.Cells[rowIdx, 2].SetStringLeft(aktZeile.Gegenkontoname);
                    sheet.Cells[rowIdx, 3].SetStringRight(aktZeile.Beleg1);
                    sheet.Cells[rowIdx, 4].SetStringRight(aktZeile.Kost1);
                    sheet.Cells[rowIdx, 5].SetStringLeft(aktZeile.Bemerkung);
                    if (einBetrag) {
                        sheet.Cells[rowIdx, 6].SetCurrency(aktZeile.FibuBetrag, true);
                    }
                    else {
                        sheet.Cells[rowIdx, 6].SetCurrency(aktZeile.FibuBetragSoll);
                        sheet.Cells[rowIdx, 7].SetCurrency(aktZeile.FibuBetragHaben);
                    }

                    rowIdx++;
                }

                export.Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");

            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
        
        public DataOposZeile AktOposZeile
        {
            get { return _aktOposZeile; }
            set { SetProperty(ref _aktOposZeile, value); }
        }

        /// <summary>
        /// The document selected in the detail list; EndRefresh pushes it to the viewer for
        /// RefreshDocument and resets it to null on the other two actions.
        /// </summary>
        public DataDmsDocumentKurzform AktRechnung
        {
            get { return _aktRechnung; }
            set { SetProperty(ref _aktRechnung, value); }

        }
 
        /// <summary>
        /// Only set when BeginRefresh fills in an unset end date from the client's master data.
        /// </summary>
        public DateTime LetztesBuchungsdatum
        {
            get { return _letztesBuchungsdatum; }
            set { SetProperty(ref _letztesBuchungsdatum, value); }
        }

        public RadObservableCollection<DataOposZeile> TableMain
        {
            get { return _tableMain1; }
            set { SetProperty(ref _tableMain1, value); }
        }
 
        public RadObservableCollection<DataDmsDocumentKurzform> TableDetails
        {
            get { return _tableDetails1; }
            set { SetProperty(ref _tableDetails1, value); }
        }

        /// <summary>
        /// Selects which stage BeginRefresh and EndRefresh handle.
        /// </summary>
        public MyPageBackgroundWorker.eAction BackgroundAction
        {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value); }
        }

        /// <summary>
        /// A change of settings reloads the main list, and that reload in turn clears the detail
        /// list and the document selection.
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction
        {
            get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
        }

        /// <summary>
        /// A client change takes the same full reload path as a settings change.
        /// </summary>
        public MyPageBackgroundWorker.eAction MandantChangedAction
        {
            get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
        }

        /// <summary>
        /// BeginRefresh may change DatumBis on this object, so other code holding the same instance
        /// sees the filled-in date.
        /// </summary>
        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }

        public PageFibuOffenePosten Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value); }
        }

    }
}
