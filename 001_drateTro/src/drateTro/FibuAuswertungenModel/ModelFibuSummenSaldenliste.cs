/*
 * Loads a sums-and-balances list of accounts, the journal postings with documents for one selected
 * account, an optional list of cost centres and single document contents, and exports these to
 * Excel workbooks with GemBox. Each refresh is split in two: BeginRefresh makes the web API calls
 * and fills private staging lists, then EndRefresh moves those lists into the observable
 * collections bound to the page and resets the selections. BackgroundAction must be set before
 * both calls and must not change between them, because each method picks its branch from it.
 * Parent must be set before EndRefresh or any export, since they use the page's viewer, grid and
 * file dialog.
 */
using GemBox.Spreadsheet;
using drateTro.DmsModel;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Fibu;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModel
{
    /// <summary>
    /// Page model whose properties raise change notifications through SetProperty from
    /// BindableBase.
    /// </summary>
    public class ModelFibuSummenSaldenliste : BindableBase, IMyFibuAuswertungenModel { 

        #region private member

        /// <summary>
        /// Staging list for the account rows, filled by BeginRefresh and copied into TableMain by
        /// EndRefresh; ExportSummenSaldenliste and ExportKontenblaetter also read it directly.
        /// </summary>
        private readonly List<privoRo.DatevReweData.DataSusaZeile> _tableMain;
        /// <summary>
        /// Staging list for the postings of the selected account; EndRefresh copies it into
        /// TableDetails.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableDetails;
        /// <summary>
        /// Cache of cost centres that outlives single refreshes; it is only refilled while empty,
        /// so ResetKostenstellen must clear it to force a new fetch.
        /// </summary>
        private readonly List<DataFibuKostenstelle> _tableKostenstellen;
        private privoRo.DatevReweData.DataSusaZeile _aktSusaZeile;
        private DataDmsDocumentKurzform _aktRechnung;
        private DataFibuKostenstelle _aktKostenstelle;
        private DateTime _letztesBuchungsdatum;

        /// <summary>
        /// Bound collections behind TableMain, TableDetails and TableKostenstellen; EndRefresh
        /// changes their contents but keeps the instances.
        /// </summary>
        private RadObservableCollection<privoRo.DatevReweData.DataSusaZeile> _tableMain1;
        private RadObservableCollection<DataDmsDocumentKurzform> _tableDetails1;
        private RadObservableCollection<DataFibuKostenstelle> _tableKostenstellen1;

        private MyPageBackgroundWorker.eAction _backgroundAction;
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private PageFibuSummenSaldenliste _parent;

        #endregion

        /// <summary>
        /// Every field that later code dereferences without a null check gets an instance here, for
        /// example AktKostenstelle, which later code reads and fills through CopyFrom; the two
        /// selections start as null.
        /// </summary>
        public ModelFibuSummenSaldenliste()
        {
            AktRechnung = null;
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            AktKostenstelle = new DataFibuKostenstelle();
            AktSusaZeile = null;

            _tableMain = new List<privoRo.DatevReweData.DataSusaZeile>();
            _tableKostenstellen = new List<DataFibuKostenstelle>();
            _tableDetails = new List<DataDmsDocumentKurzform>();

            TableMain = new RadObservableCollection<privoRo.DatevReweData.DataSusaZeile>();
            TableDetails = new RadObservableCollection<DataDmsDocumentKurzform>();
            TableKostenstellen = new RadObservableCollection<DataFibuKostenstelle>();
        }

        /// <summary>
        /// Only the branch matching BackgroundAction runs, and an early return inside a branch ends
        /// the whole method, leaving that branch's staging list empty.
        /// </summary>
        public void BeginRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // Cleared before any check, so a refresh that returns early makes EndRefresh
                // publish an empty list rather than stale rows.
                _tableMain.Clear();

                MySession.VerifyDatevLoaded();
                if (AktEinstellungen == null || AktEinstellungen.SummenSaldenliste == null)
                    return;

                // DateTime.MinValue counts as no start date; it is then replaced by the last
                // posting date of the session's current client, and that value is also kept in
                // LetztesBuchungsdatum.
                if (AktEinstellungen.DatumVon == DateTime.MinValue)
                {
                    var datevReweData = MySession.AktMandant.DatevReweStamm;            // der momentan ausgewählte Mandant
                    LetztesBuchungsdatum = datevReweData.LetztesBuchungsdatum;      // das letzte Buchungsdatum
                    AktEinstellungen.DatumVon = LetztesBuchungsdatum;
                }


                // Kostenstellen
                if (AktEinstellungen.SummenSaldenliste.IsEingabeKostenstelle)
                { 
                    // nur ein Mal pro Session einlesen !!!
                    if (_tableKostenstellen.Count < 1)
                    {
                        // die Dummy-Kostenstelle für alle KOSTENSTELLEN
                        var alleKostenstellen = new DataFibuKostenstelle();
                        // The entry with empty number and short name and IsAlleKostenstellen set
                        // stands for "no cost-centre filter"; while it is the active entry, the
                        // requests below carry no cost centre.
                        alleKostenstellen.Nummer = "";
                        alleKostenstellen.Kurzname = "";
                        alleKostenstellen.IsAlleKostenstellen = true;
                        _tableKostenstellen.Add(alleKostenstellen);

                        // The dummy is already in the cache at this point, so even when this call
                        // returns null the count stays at one and the list is not fetched again
                        // until ResetKostenstellen; AktKostenstelle only takes the dummy's values
                        // when the call succeeds.
                        var resultKostenstellen = WebApiFibu.Execute(FibuRequest.eCommand.SelectKostenstellenliste, null);
                        if (resultKostenstellen != null && resultKostenstellen.ListeKostenstellen != null)
                        {
                            // Each server entry is turned into a DataFibuKostenstelle with number,
                            // short and long name and the collective cost-centre flag.
                            foreach (var item in resultKostenstellen.ListeKostenstellen)
                            {
                                var neue = new DataFibuKostenstelle();
                                neue.Nummer = item.Kostenstelle;
                                neue.Kurzname = item.Kurzbezeichnung;
                                neue.Bezeichnung = item.Langbezeichnung;
                                neue.IsSammelkostenstelle = item.IsSammelkostenstelle;

                                _tableKostenstellen.Add(neue);
                            }

                            // die Dummy-Kostenstelle für alle Kostenstellen (die steht GANZ vorne!)
                            AktKostenstelle.CopyFrom(alleKostenstellen);
                        }
                    }
                }


                // The main list request sets only the start period, the areas, the flag for
                // entries not yet cleared and the key of the chosen settings.
                FibuRequest request = new FibuRequest();
                request.PeriodeVon = AktEinstellungen.DatumVon;
                request.Bereiche = AktEinstellungen.Bereiche;
                request.IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert;
                request.FibuAuswertungEinstellungenLfdNr = AktEinstellungen.PrimaryKey;

                // A cost-centre filter applies only when cost-centre input is on and a real cost
                // centre, not the dummy, is active; its number is then also written back into the
                // settings.
                if (AktEinstellungen.SummenSaldenliste.IsEingabeKostenstelle && !AktKostenstelle.IsAlleKostenstellen)
                {
                    AktEinstellungen.SummenSaldenliste.Kostenstelle = AktKostenstelle.Nummer;
                    request.Kostenstelle = AktKostenstelle.Nummer;
                    request.IsSammelkostenstelle = AktKostenstelle.IsSammelkostenstelle;
                }



                // A null result or a null list leaves _tableMain empty.
                FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectSummenSaldenliste, request);
                if (result != null && result.SummenSaldenliste != null)
                    _tableMain.AddRange(result.SummenSaldenliste);
            }

            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Cleared first, so with no selected account row EndRefresh shows an empty detail
                // table.
                _tableDetails.Clear();

                if (AktSusaZeile == null)
                    return;

                // The fiscal year that contains DatumVon is looked up for the client named in the
                // settings. The postings then run from that fiscal year's start to the month end
                // of DatumVon: with a year starting in January and DatumVon in March, January to
                // the end of March.
                var wirtschaftsjahr = MySession.GetMandant(AktEinstellungen.FkMandantLfdNr).DatevReweStamm.SelectWirtschaftsjahr(AktEinstellungen.DatumVon); // passendes Wirtschaftsjahr
                FibuRequest request = new FibuRequest();
                request.PeriodeVon = wirtschaftsjahr.WirtschaftsjahrVon;
                request.PeriodeBis = AktEinstellungen.DatumVon.EndOfMonth();
                request.UseVorlaufdatum = true;
                request.Bereiche = AktEinstellungen.Bereiche;
                // The detail query is limited to the single account number of the selected row.
                request.Kontonummern = new List<int> { AktSusaZeile.Nummer };
                request.IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert;
                // Same cost-centre rule as the main list, so the details match the sums shown for
                // the row.
                if (AktEinstellungen.SummenSaldenliste.IsEingabeKostenstelle && !AktKostenstelle.IsAlleKostenstellen)
                {
                    request.Kostenstelle = AktKostenstelle.Nummer;
                    request.IsSammelkostenstelle = AktKostenstelle.IsSammelkostenstelle;
                }

                // Only the DmsDocumenteKurzform list of the result is used; a null result leaves
                // the detail list empty.
                FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectJournalbuchungenMitBelegen, request);
                if (result != null && result.DmsDocumenteKurzform != null)
                    _tableDetails.AddRange(result.DmsDocumenteKurzform);
            }

            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Nothing is loaded without a selected document; EndRefresh still hands
                // AktRechnung to the viewer.
                if (AktRechnung == null)
                    return;

                // The document is loaded into MyDocumentContentCache; this model does not keep the
                // returned content.
                MyDocumentContentCache.GetDocument(AktRechnung, false);
            }
        }

        /// <summary>
        /// Publishes what BeginRefresh gathered for the same BackgroundAction and resets the
        /// selections that depend on the reloaded data.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // A new main list makes the old details and selections meaningless, so both tables
                // and both selections are reset and the viewer gets the now-null AktRechnung.
                TableMain.Clear();
                TableDetails.Clear();

                AktSusaZeile = null;
                AktRechnung = null;
                Parent.MyViewer.SelectedItem = AktRechnung;

                // Returns after the clearing, matching the early return in BeginRefresh, so the
                // page stays empty.
                if (AktEinstellungen == null || AktEinstellungen.SummenSaldenliste == null)
                    return;

                if (AktEinstellungen.SummenSaldenliste.IsEingabeKostenstelle)
                {   // Kostenstellen
                    // The bound cost-centre list is only filled while empty, mirroring the
                    // once-only fetch; entries are ordered by NummerSort and the first of them
                    // becomes the active cost centre.
                    if (TableKostenstellen.Count < 1)
                    {
                        var sorted = from kost in _tableKostenstellen orderby kost.NummerSort select kost;
                        TableKostenstellen.AddRange(sorted);
                        if (TableKostenstellen.Count > 0)
                            AktKostenstelle.CopyFrom(TableKostenstellen.First());
                        else
                            AktKostenstelle.CopyFrom(new DataFibuKostenstelle());
                    }
                }

                // Publishes the staged rows into the bound TableMain instance.
                TableMain.AddRange(_tableMain);
            }

            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // A new account selection replaces the old postings; the document selection and
                // viewer are reset because the old document need not belong to the new account.
                TableDetails.Clear();

                AktRechnung = null;
                Parent.MyViewer.SelectedItem = AktRechnung;

                TableDetails.AddRange(_tableDetails);
            }

            // The document content was loaded in BeginRefresh; only now is the viewer pointed at
            // it.
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
                Parent.MyViewer.SelectedItem = AktRechnung;
        }

        /// <summary>
        /// Empties the cache and the bound list, so the Count &lt; 1 checks in BeginRefresh and
        /// EndRefresh pass again and the next RefreshAuswertungen fetches the cost centres anew;
        /// the active cost centre gets the values of a new blank entry.
        /// </summary>
        public void ResetKostenstellen()
        {
            _tableKostenstellen.Clear();
            TableKostenstellen.Clear();
            AktKostenstelle.CopyFrom(new DataFibuKostenstelle());
        }

        /// <summary>
        /// Writes the staged rows of _tableMain, not TableMain, to one worksheet; exceptions,
        /// including those from saving, are shown in an error dialog, and the success alert appears
        /// only after Save returns.
        /// </summary>
        public void ExportSummenSaldenliste(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.SummenSaldenliste == null)
                return;

            try
            {
                ExcelFile excel = new ExcelFile();
                ExcelWorksheet ws = excel.AddWorksheet("");

                // With signs, balances are written as signed numbers in 8 columns; without signs,
                // the opening balance and the closing balance each take an amount column and a
                // narrow marker column, 10 in all.
                bool isExcelExportMitVorzeichen = AktEinstellungen.SummenSaldenliste.IsExcelExportMitVorzeichen;

                int idxRow = 0;
                int idxCol = 0;

                ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                ws.Cells[idxRow, 0].SetHeaderLeft(AktEinstellungen.GetUeberschrift());
                // Row 0 holds the title, row 1 stays empty, the column headers go to row 2 and
                // data starts at row 3.
                idxRow += 2;

                // Column widths follow the same layout as the data rows: 0 account, 1 name, then
                // opening balance (plus marker), four turnover columns and closing balance (plus
                // marker).
                ws.Columns[idxCol++].Width = 3000;
                ws.Columns[idxCol++].Width = 8000;
                if (isExcelExportMitVorzeichen)
                    ws.Columns[idxCol++].Width = 4500;
                else
                {
                    ws.Columns[idxCol++].Width = 4500;
                    ws.Columns[idxCol++].Width = 1000;
                }
                ws.Columns[idxCol++].Width = 4500;
                ws.Columns[idxCol++].Width = 4500;
                ws.Columns[idxCol++].Width = 4500;
                ws.Columns[idxCol++].Width = 4500;
                if (isExcelExportMitVorzeichen)
                    ws.Columns[idxCol++].Width = 4500;
                else
                {
                    ws.Columns[idxCol++].Width = 4500;
                    ws.Columns[idxCol++].Width = 1000;
                }

                idxCol = 0;
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-Konto").SetBold();
                ws.Cells[idxRow, idxCol++].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-EB").SetBold();
                // Skips the marker column so the turnover headers stay above their values; without
                // signs the first turnover header lands in column 4 instead of 3.
                if (!isExcelExportMitVorzeichen)
                    ++idxCol;
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-MvzSoll").SetBold();
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-MvzHaben").SetBold();
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-JvzSoll").SetBold();
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-JvzHaben").SetBold();
                ws.Cells[idxRow, idxCol++].SetCultureRight("GlobalHeader-Saldo").SetBold();
                ++idxRow;

                // Writes one row per staged account; both branches must advance idxCol by the same
                // number of columns as the header row above.
                foreach (var zeile in _tableMain)
                {
                    idxCol = 0;
                    ws.Cells[idxRow, idxCol++].SetInt(zeile.NummerDisplay);
                    ws.Cells[idxRow, idxCol++].SetStringLeft(zeile.NameDisplay);
                    if (isExcelExportMitVorzeichen)
                        ws.Cells[idxRow, idxCol++].SetDecimal2(zeile.EBSaldo);
                    else
                    {
                        // Negative balances are marked "H", zero and positive ones "S", with the
                        // absolute amount: an opening balance of -1250.00 becomes 1250.00 and "H".
                        ws.Cells[idxRow, idxCol++].SetDecimal2(Math.Abs(zeile.EBSaldo));
                        ws.Cells[idxRow, idxCol++].SetStringCenter(zeile.EBSaldo < 0 ? "H" : "S");
                    }
                    ws.Cells[idxRow, idxCol++].SetDecimal2(zeile.MVZSoll, false);
                    ws.Cells[idxRow, idxCol++].SetDecimal2(zeile.MVZHaben, false);
                    ws.Cells[idxRow, idxCol++].SetDecimal2(zeile.JVZSoll, false);
                    ws.Cells[idxRow, idxCol++].SetDecimal2(zeile.JVZHaben, false);
                    if (isExcelExportMitVorzeichen)
                        ws.Cells[idxRow, idxCol++].SetDecimal2(zeile.Saldo);
                    else
                    {
                        // Same rule for the closing balance in the last two columns.
                        ws.Cells[idxRow, idxCol++].SetDecimal2(Math.Abs(zeile.Saldo));
                        ws.Cells[idxRow, idxCol++].SetStringCenter(zeile.Saldo < 0 ? "H" : "S");
                    }
                    ++idxRow;
                }

                excel.Save(dateiname, SaveOptions.XlsxDefault);
                TelerikExtensions.MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception x)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), x);
            }
        }

        /// <summary>
        /// Writes the postings currently shown in TableDetails to one worksheet; the heading names
        /// the account selected in the page's main grid.
        /// </summary>
        public void ExportKontenblatt(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.SummenSaldenliste == null)
                return;

            try
            {
                ExcelFile excel = new ExcelFile();
                ExcelWorksheet ws = excel.AddWorksheet("");

                bool isExcelExportMitVorzeichen = AktEinstellungen.SummenSaldenliste.IsExcelExportMitVorzeichen;

                int idxRow = 0;

                ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);

                // Konto-Daten
                string kontodaten = "";
                // With no selection, or a selection that is not a DataSusaZeile, the account line
                // stays an empty string.
                if (Parent.GridMain.SelectedItem != null)
                {
                    var acc = Parent.GridMain.SelectedItem as privoRo.DatevReweData.DataSusaZeile;
                    if (acc != null)
                        kontodaten = MyGlobal.GetTranslation("GlobalHeader-Konto") + " " + acc.Name.Trim() + " (" + acc.Nummer.ToString().Trim() + ")";
                }
                // Row 0 title, row 1 account line, row 2 empty, row 3 column headers, postings
                // from row 4.
                ws.Cells[idxRow++, 0].SetHeaderLeft(AktEinstellungen.GetUeberschrift("GlobalHeader-Kontenblatt"));
                ws.Cells[idxRow++, 0].SetHeaderLeft(kontodaten);
                ++idxRow;

                ws.Columns[0].Width = 4000;
                ws.Columns[1].Width = 3000;
                ws.Columns[2].Width = 8000;
                ws.Columns[3].Width = 3500;
                ws.Columns[4].Width = 3500;
                ws.Columns[5].Width = 10000;
                ws.Columns[6].Width = 3500;
                ws.Columns[7].Width = 3500;

                ws.Cells[idxRow, 0].SetCultureRight("GlobalHeader-Datum").SetBold();
                ws.Cells[idxRow, 1].SetCultureRight("GlobalHeader-Gegenkonto").SetBold();
                ws.Cells[idxRow, 2].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                ws.Cells[idxRow, 3].SetCultureRight("GlobalHeader-RechnungsNr").SetBold();
                ws.Cells[idxRow, 4].SetCultureRight("GlobalHeader-Kost1").SetBold();
                ws.Cells[idxRow, 5].SetCultureLeft("GlobalHeader-Bemerkung").SetBold();
                // With signs one amount column holds FibuBetrag; without, debit and credit are
                // written separately to columns 6 and 7.
                if (isExcelExportMitVorzeichen)
                    ws.Cells[idxRow, 6].SetCultureRight("GlobalHeader-Betrag").SetBold();
                else
                {
                    ws.Cells[idxRow, 6].SetCultureRight("GlobalHeader-Soll").SetBold();
                    ws.Cells[idxRow, 7].SetCultureRight("GlobalHeader-Haben").SetBold();
                }
                ++idxRow;

                // Exports the bound detail collection, so the file holds exactly what the page
                // shows.
                foreach (var zeile in TableDetails)
                {
                    ws.Cells[idxRow, 0].SetDate(zeile.DatumBeleg);
                    ws.Cells[idxRow, 1].SetInt(zeile.Gegenkontonummer);
                    ws.Cells[idxRow, 2].SetStringLeft(zeile.Gegenkontoname);
                    ws.Cells[idxRow, 3].SetStringRight(zeile.Beleg1);
                    ws.Cells[idxRow, 4].SetStringRight(zeile.Kost1);
                    ws.Cells[idxRow, 5].SetStringLeft(zeile.Bemerkung);
                    if (isExcelExportMitVorzeichen)
                        ws.Cells[idxRow, 6].SetCurrency(zeile.FibuBetrag);
                    else
                    {
                        ws.Cells[idxRow, 6].SetCurrency(zeile.FibuBetragSoll, false);
                        ws.Cells[idxRow, 7].SetCurrency(zeile.FibuBetragHaben, false);
                    }
                    ++idxRow;
                }

                excel.Save(dateiname, SaveOptions.XlsxDefault);
                TelerikExtensions.MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception x)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), x);
            }
        }

        /// <summary>
        /// Lets the user choose accounts from the staged list and a period, then fetches the
        /// postings of each chosen account and writes one worksheet per account into a single
        /// workbook.
        /// </summary>
        public void ExportKontenblaetter()
        {
            DlgFibuSummenSaldenlisteAuswaehlen dlg = new DlgFibuSummenSaldenlisteAuswaehlen(_tableMain, AktEinstellungen.DatumVon);
            dlg.ShowDialog();
            // Nothing happens when no account was chosen or when the file dialog returns false.
            if (dlg.TableFilterSelected.Count < 1)
                return;

            string dateiname;
            if (!Parent.SelectDateinameExcel(out dateiname, "GlobalHeader-Kontenblaetter"))
                return;
            // Worksheets are added in ascending account number order.
            var sortedSelected = from k in dlg.TableFilterSelected orderby k.Nummer select k;      // nach Kontonummer sortieren

            try
            {
                ExcelFile excelFile = new ExcelFile();
                bool isExcelExportMitVorzeichen = AktEinstellungen.SummenSaldenliste.IsExcelExportMitVorzeichen;

                foreach (var nummer in sortedSelected)
                {
                    FibuRequest request = new FibuRequest();
                    // The period covers whole months, from the month start of the dialog's start
                    // date to the month end of its end date, and replaces the fiscal year range
                    // used for the detail table.
                    request.PeriodeVon = dlg.DatumVon.BeginOfMonth();
                    request.PeriodeBis = dlg.DatumBis.EndOfMonth();
                    request.UseVorlaufdatum = true;
                    request.Bereiche = AktEinstellungen.Bereiche;
                    request.Kontonummern = new List<int> { nummer.Nummer };
                    request.IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert;
                    // The active cost centre filters every account's query by the same rule as the
                    // page.
                    if (AktEinstellungen.SummenSaldenliste.IsEingabeKostenstelle && !AktKostenstelle.IsAlleKostenstellen)
                    {
                        request.Kostenstelle = AktKostenstelle.Nummer;
                        request.IsSammelkostenstelle = AktKostenstelle.IsSammelkostenstelle;
                    }
                    FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectJournalbuchungenMitBelegen, request);
                    // Accounts with a null result or no postings get no worksheet, so the workbook
                    // can hold fewer sheets than accounts chosen.
                    if (result != null && result.DmsDocumenteKurzform != null && result.DmsDocumenteKurzform.Count >= 1)
                    {
                        // The sheet name is the account number, which is unique because each
                        // selected account is visited once.
                        var excelWorksheet = excelFile.AddWorksheet(nummer.Nummer.ToString());
                        int idxRow = 0;

                        excelWorksheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                        // Same three-row heading and column layout as ExportKontenblatt, with the
                        // name and number from the dialog's entry instead of the grid selection.
                        string kontodaten = MyGlobal.GetTranslation("GlobalHeader-Konto") + " " + nummer.Name.Trim() + " (" + nummer.Nummer.ToString().Trim() + ")";

                        excelWorksheet.Cells[idxRow++, 0].SetHeaderLeft(AktEinstellungen.GetUeberschrift("GlobalHeader-Kontenblatt"));
                        excelWorksheet.Cells[idxRow++, 0].SetHeaderLeft(kontodaten);
                        ++idxRow;

                        excelWorksheet.Columns[0].Width = 4000;
                        excelWorksheet.Columns[1].Width = 3000;
                        excelWorksheet.Columns[2].Width = 8000;
                        excelWorksheet.Columns[3].Width = 3500;
                        excelWorksheet.Columns[4].Width = 3500;
                        excelWorksheet.Columns[5].Width = 10000;
                        excelWorksheet.Columns[6].Width = 3500;
                        excelWorksheet.Columns[7].Width = 3500;

                        excelWorksheet.Cells[idxRow, 0].SetCultureRight("GlobalHeader-Datum").SetBold();
                        excelWorksheet.Cells[idxRow, 1].SetCultureRight("GlobalHeader-Gegenkonto").SetBold();
                        excelWorksheet.Cells[idxRow, 2].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                        excelWorksheet.Cells[idxRow, 3].SetCultureRight("GlobalHeader-RechnungsNr").SetBold();
                        excelWorksheet.Cells[idxRow, 4].SetCultureRight("GlobalHeader-Kost1").SetBold();
                        excelWorksheet.Cells[idxRow, 5].SetCultureLeft("GlobalHeader-Bemerkung").SetBold();
                        if (isExcelExportMitVorzeichen)
                            excelWorksheet.Cells[idxRow, 6].SetCultureRight("GlobalHeader-Betrag").SetBold();
                        else
                        {
                            excelWorksheet.Cells[idxRow, 6].SetCultureRight("GlobalHeader-Soll").SetBold();
                            excelWorksheet.Cells[idxRow, 7].SetCultureRight("GlobalHeader-Haben").SetBold();
                        }
                        ++idxRow;

                        // Rows come straight from this query's result, not from TableDetails.
                        foreach (var zeile in result.DmsDocumenteKurzform)
                        {
                            excelWorksheet.Cells[idxRow, 0].SetDate(zeile.DatumBeleg);
                            excelWorksheet.Cells[idxRow, 1].SetInt(zeile.Gegenkontonummer);
                            excelWorksheet.Cells[idxRow, 2].SetStringLeft(zeile.Gegenkontoname);
                            excelWorksheet.Cells[idxRow, 3].SetStringRight(zeile.Beleg1);
                            excelWorksheet.Cells[idxRow, 4].SetStringRight(zeile.Kost1);
                            excelWorksheet.Cells[idxRow, 5].SetStringLeft(zeile.Bemerkung);
                            if (isExcelExportMitVorzeichen)
                                excelWorksheet.Cells[idxRow, 6].SetCurrency(zeile.FibuBetrag);
                            else
                            {
                                excelWorksheet.Cells[idxRow, 6].SetCurrency(zeile.FibuBetragSoll, false);
                                excelWorksheet.Cells[idxRow, 7].SetCurrency(zeile.FibuBetragHaben, false);
                            }
                            ++idxRow;
                        }
                    }


                }

                // Saved once after all accounts; an exception from any query or from saving skips
                // the save and shows the error dialog.
                excelFile.Save(dateiname, SaveOptions.XlsxDefault);
                TelerikExtensions.MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception x)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), x);
            }
        }

        #region public properties

        /// <summary>
        /// The selected account row; RefreshDetails reads it and returns with an empty list when it
        /// is null.
        /// </summary>
        public privoRo.DatevReweData.DataSusaZeile AktSusaZeile
        {
            get
            {
                return _aktSusaZeile;
            }
            set
            {
                SetProperty(ref _aktSusaZeile, value);
            }
        }


        /// <summary>
        /// The selected document; RefreshDocument loads it and EndRefresh passes it to the viewer.
        /// </summary>
        public DataDmsDocumentKurzform AktRechnung
        {
            get
            {
                return _aktRechnung;
            }
            set
            {
                SetProperty(ref _aktRechnung, value);
            }
        }


        /// <summary>
        /// Active cost centre; code here fills the existing instance with CopyFrom, while
        /// IsAlleKostenstellen, Nummer and IsSammelkostenstelle decide the filter of every query.
        /// </summary>
        public DataFibuKostenstelle AktKostenstelle
        {
            get
            {
                return _aktKostenstelle;
            }
            set
            {
                SetProperty(ref _aktKostenstelle, value);
            }
        }


        /// <summary>
        /// Only set when the settings have no start date; it then becomes the default DatumVon.
        /// </summary>
        public DateTime LetztesBuchungsdatum
        {
            get
            {
                return _letztesBuchungsdatum;
            }
            set
            {
                SetProperty(ref _letztesBuchungsdatum, value);
            }
        }


        /// <summary>
        /// Bound account rows; EndRefresh clears it and adds to it instead of assigning a new
        /// collection.
        /// </summary>
        public RadObservableCollection<privoRo.DatevReweData.DataSusaZeile> TableMain
        {
            get
            {
                return _tableMain1;
            }
            set
            {
                SetProperty(ref _tableMain1, value);
            }
        }


        /// <summary>
        /// Bound postings of the selected account; ExportKontenblatt writes this collection.
        /// </summary>
        public RadObservableCollection<DataDmsDocumentKurzform> TableDetails
        {
            get
            {
                return _tableDetails1;
            }
            set
            {
                SetProperty(ref _tableDetails1, value);
            }
        }


        /// <summary>
        /// Bound cost-centre list, filled once from the cache in sorted order.
        /// </summary>
        public RadObservableCollection<DataFibuKostenstelle> TableKostenstellen
        {
            get
            {
                return _tableKostenstellen1;
            }
            set
            {
                SetProperty(ref _tableKostenstellen1, value);
            }
        }

        /// <summary>
        /// der Background-Worker für diese Page baut die Daten auf
        /// </summary>
        public MyPageBackgroundWorker.eAction BackgroundAction
        {
            // Read by both BeginRefresh and EndRefresh to choose the single branch that runs.
            get
            {
                return _backgroundAction;
            }
            set
            {
                SetProperty(ref _backgroundAction, value);
            }
        }

        /// <summary>
        /// der Background-Worker für diese Page baut die Daten auf
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction
        {
            get
            {
                // A settings change always triggers a full reload, which also clears the details
                // and selections.
                return MyPageBackgroundWorker.eAction.RefreshAuswertungen;
            }
        }

        /// <summary>
        /// der Background-Worker für diese Page baut die Daten auf
        /// </summary>
        public MyPageBackgroundWorker.eAction MandantChangedAction
        {
            get
            {
                // A client change triggers the same full reload, so the whole list is reloaded and
                // the details are cleared.
                return MyPageBackgroundWorker.eAction.RefreshAuswertungen;
            }
        }

        /// <summary>
        /// Die Einstellungen
        /// </summary>
        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            // When this or its SummenSaldenliste is null, refreshing and the two single exports
            // return early.
            get
            {
                return _aktEinstellungen;
            }
            set
            {
                SetProperty(ref _aktEinstellungen, value);
            }
        }

        /// <summary>
        /// The page that owns this model; EndRefresh uses its viewer, ExportKontenblatt its main
        /// grid and ExportKontenblaetter its file dialog.
        /// </summary>
        public PageFibuSummenSaldenliste Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                SetProperty(ref _parent, value);
            }
        }

        #endregion
    }
}
