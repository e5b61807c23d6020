/*
 * Loads an aggregated accounting evaluation and its underlying bookings from WebApiFibu, then
 * presents them through bindable collections and Excel exports. Each action is handled in two
 * halves. BeginRefresh fetches data into the private _tableMain dictionary or _tableDokumente
 * list, and EndRefresh for the same action copies those buffers into TableMain, TableDetails or
 * TableDokumente, so EndRefresh must follow its BeginRefresh. AktZeile drives the details table,
 * and AktSusaZeilen limits which accounts' bookings are loaded. Those bookings end up in a
 * DlgFibuAggregationDetails dialog built on this model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.DatevReweData;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Fibu;
using privoRo.Global;
using GemBox.Spreadsheet;
using drateTro.DmsModel;
using drateTro.FibuAuswertungenPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuAggregationAuswerten : BindableBase, IMyModelBackgroundWorker, IMyFibuAuswertungenModel
    {
        #region Properties
        /// <summary>
        /// Buffer keyed by aggregation line number. BeginRefresh merges server rows into it so each
        /// Nummer appears once, and EndRefresh publishes its values sorted by Nummer.
        /// </summary>
        private readonly Dictionary<int, DataAggregationZeile> _tableMain;
        /// <summary>
        /// Bookings already filtered by account in BeginRefresh; EndRefresh copies them into
        /// TableDokumente.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableDokumente;

        public RadObservableCollection<DataAggregationZeile> TableMain
        {
            get { return _tableMain1; }
            set { SetProperty(ref _tableMain1, value); }
        }

        public RadObservableCollection<DataSusaZeile> TableDetails
        {
            get { return _tableDetails; }
            set { SetProperty(ref _tableDetails, value); }
        }

        #endregion
        #region Inteface-Implementierung
        /// <summary>
        /// A settings change and a client change both trigger the same full reload of the
        /// evaluation.
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction => MyPageBackgroundWorker.eAction.RefreshAuswertungen;
        public MyPageBackgroundWorker.eAction MandantChangedAction => MyPageBackgroundWorker.eAction.RefreshAuswertungen;
        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }

        public DataAggregationZeile AktZeile
        {
            get { return _aktZeile; }
            set { SetProperty(ref _aktZeile, value); }
        }
        
        public RadObservableCollection<DataDmsDocumentKurzform> TableDokumente
        {
            get { return _tableDokumente1; }
            set { SetProperty(ref _tableDokumente1, value); }
        }

        public List<DataSusaZeile> AktSusaZeilen
        {
            get { return _aktSusaZeilen; }
            set { SetProperty(ref _aktSusaZeilen, value); }
        }

        public DataDmsDocumentKurzform AktRechnung
        {
            get { return _aktRechnung; }
            set { SetProperty(ref _aktRechnung, value); }
        }

        public DlgFibuAggregationDetails ParentDetails
        {
            get { return _parentDetails; }
            set { SetProperty(ref _parentDetails, value); }
        }
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private RadObservableCollection<DataAggregationZeile> _tableMain1;
        private RadObservableCollection<DataSusaZeile> _tableDetails;
        private DataAggregationZeile _aktZeile;
        private RadObservableCollection<DataDmsDocumentKurzform> _tableDokumente1;
        private List<DataSusaZeile> _aktSusaZeilen;
        private DataDmsDocumentKurzform _aktRechnung;
        private DlgFibuAggregationDetails _parentDetails;
        #endregion
        #region IMyPageBackgroundWorker-Implementierung

        
        /// <summary>
        /// Action used by the parameterless BeginRefresh and EndRefresh overloads; set it before a
        /// refresh so both halves handle the same action.
        /// </summary>
        public MyPageBackgroundWorker.eAction BackgroundAction { get; set; }

        public void BeginRefresh()
        {
            BeginRefresh(BackgroundAction);
        }

        /// <summary>
        /// Fetching half of each action. The blocks are independent ifs, so only the block matching
        /// the action runs. RefreshDetails has no block here and is handled entirely in EndRefresh.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // Cleared before the null check, so missing settings leave an empty table rather
                // than the previous result.
                _tableMain.Clear();
                if (AktEinstellungen == null || AktEinstellungen.Aggregation == null)
                    return;
                // Fills in missing dates in place on the settings object: no end date means now,
                // and no start date means one month before the end date.
                if (AktEinstellungen.DatumBis == DateTime.MinValue)
                    AktEinstellungen.DatumBis = DateTime.Now;
                if (AktEinstellungen.DatumVon == DateTime.MinValue)
                    AktEinstellungen.DatumVon = AktEinstellungen.DatumBis.AddMonths(-1);
                // Widens the range to whole months: a DatumVon on the 15th of month 3 and a
                // DatumBis on the 10th of month 5 give the 1st of month 3 through the 1st of month
                // 6 minus one day, i.e. the last day of month 5.
                var auftrag = new FibuRequest {PeriodeVon = new DateTime(AktEinstellungen.DatumVon.Year, AktEinstellungen.DatumVon.Month, 1), PeriodeBis = new DateTime(AktEinstellungen.DatumBis.Year, AktEinstellungen.DatumBis.Month, 1).AddMonths(1).AddDays(-1)};
                auftrag.UseVorlaufdatum = AktEinstellungen.Aggregation.IsUseDatevVorlaufdatum;
                auftrag.AggregationLfdNr = AktEinstellungen.Aggregation.FibuAggregationLfdNr;
                var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectAggregationAuswertung, auftrag);
                // A null response or row list ends the refresh with _tableMain left empty.
                if (result?.AggregationZeilen == null)
                    return;
                foreach (var zeile in result.AggregationZeilen)
                {
                    // The server may send several rows with the same Nummer, and they are merged.
                    // For example, rows for Nummer 10 with JVZSoll 100 and 50 become one line with
                    // JVZSoll 150, with both Wertenachweis lists appended.
                    if (!_tableMain.ContainsKey(zeile.Nummer))
                    {
                        var item = new DataAggregationZeile()
                        {
                            Nummer = zeile.Nummer,
                            Name = zeile.Name
                        };
                        _tableMain.Add(zeile.Nummer, item);
                    }
                    var aggregation = _tableMain[zeile.Nummer];
                    aggregation.JVZSoll = aggregation.JVZSoll + zeile.JVZSoll;
                    aggregation.JVZHaben = aggregation.JVZHaben + zeile.JVZHaben;
                    aggregation.Wertenachweis.AddRange(zeile.Wertenachweis);
                }
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                if (AktRechnung == null)
                    return;
                // Loads the selected document into the content cache so EndRefresh can show it in
                // the viewer.
                MyDocumentContentCache.GetDocument(AktRechnung, false);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshJournalbuchungen)
            {
                _tableDokumente.Clear();
                // Collects the distinct account numbers of the selected SuSa lines; the Contains
                // check keeps duplicates out.
                var konten = new List<int>();
                foreach (var aktSusaZeile in AktSusaZeilen)
                {
                    if (!konten.Contains(aktSusaZeile.Nummer))
                        konten.Add(aktSusaZeile.Nummer);
                }
                // Uses the same whole-month period as the evaluation query, plus the
                // IsNichtAusgeziffert filter from the settings.
                var auftrag = new FibuRequest {PeriodeVon = new DateTime(AktEinstellungen.DatumVon.Year, AktEinstellungen.DatumVon.Month, 1), PeriodeBis = new DateTime(AktEinstellungen.DatumBis.Year, AktEinstellungen.DatumBis.Month, 1).AddMonths(1).AddDays(-1)};
                auftrag.UseVorlaufdatum = AktEinstellungen.Aggregation.IsUseDatevVorlaufdatum;
                auftrag.IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert;
                var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectJournalbuchungenMitBelegen, auftrag);
                if (result?.DmsDocumenteKurzform == null)
                    return;
                // The service returns bookings for the whole period, and only those whose
                // Kontonummer is among the selected accounts are kept.
                foreach (var doc in result.DmsDocumenteKurzform)
                {
                    if (konten.Contains(doc.Kontonummer))
                        _tableDokumente.Add(doc);
                }
            }
        }

        public void EndRefresh()
        {
            EndRefresh(BackgroundAction);
        }

        /// <summary>
        /// Publishes the results prepared by BeginRefresh to the bound collections.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // Details and the current row are reset because they refer to the previous main
                // table.
                TableMain.Clear();
                TableDetails.Clear();
                AktZeile = null;
                var list = _tableMain.Values.OrderBy(z => z.Nummer);
                TableMain.AddRange(list);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableDetails.Clear();
                if (AktZeile == null)
                    return;
                // Groups the selected row's Wertenachweis by Nummer and Name, summing Soll and
                // Haben. Two entries with the same Nummer and Name and JVZHaben 30 and 20 become
                // one row with 50, while the same Nummer with a different Name stays separate.
                // Sorting first keeps the groups in ascending Nummer order.
                var groupedList = AktZeile.Wertenachweis.OrderBy(item => item.Nummer).GroupBy(item => new Tuple<int, string>(item.Nummer, item.Name)).Select(g => new DataAggregationZeile {Nummer = g.Key.Item1, Name = g.Key.Item2, JVZSoll = g.Sum(a => a.JVZSoll), JVZHaben = g.Sum(a => a.JVZHaben)});
                TableDetails.AddRange(groupedList);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Requires ParentDetails to have been assigned, because the constructor leaves it
                // null.
                ParentDetails.MyViewer.SelectedItem = AktRechnung;
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshJournalbuchungen)
            {
                TableDokumente.Clear();
                TableDokumente.AddRange(_tableDokumente);
                // Shows a new details dialog over this model each time the bookings are refreshed.
                var dlg = new DlgFibuAggregationDetails(this);
                dlg.ShowDialog();
            }
        }

        #endregion
        #region Konstruktoren

        /// <summary>
        /// Creates empty buffers and collections so the refresh and export methods can clear and
        /// fill them directly; ParentDetails stays null until set from outside.
        /// </summary>
        public ModelFibuAggregationAuswerten()
        {
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            AktSusaZeilen = new List<DataSusaZeile>();
            AktZeile = null;
            AktRechnung = null;
            _tableMain = new Dictionary<int, DataAggregationZeile>();
            _tableDokumente = new List<DataDmsDocumentKurzform>();
            TableMain = new RadObservableCollection<DataAggregationZeile>();
            TableDetails = new RadObservableCollection<DataSusaZeile>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentKurzform>();
            ParentDetails = null;
        }

        /// <summary>
        /// Exports TableMain as last published by EndRefresh, not the _tableMain buffer. The title
        /// goes in row 0, row 1 is blank, headers are in row 2 and data starts at row 3.
        /// </summary>
        public void ExportAggregation(string dateiname)
        {
            // Without settings or an aggregation, nothing is written and no message is shown.
            if (_aktEinstellungen == null || _aktEinstellungen.Aggregation == null)
                return;
            // Failures while building or saving are reported in an exception dialog instead of
            // propagating to the caller.
            try
            {
                var oDatei = new ExcelFile();
                var ws = oDatei.AddWorksheet("");
                int zeile = 0;
                ws.SetMargins(0.4, 0.4, 0.6, 0.6, false);
                ws.Cells[zeile++, 0].SetHeaderLeft(_aktEinstellungen.GetUeberschrift("GlobalHeader-Aggregation"));
                zeile++;
                ws.Columns[0].Width = 3000;
                ws.Columns[1].Width = 8000;
                ws.Columns[2].Width = 4500;
                ws.Cells[zeile, 0].SetCultureRight("GlobalHeader-Zeile").SetBold();
                ws.Cells[zeile, 1].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                ws.Cells[zeile, 2].SetCultureRight("GlobalHeader-Saldo").SetBold();
                zeile++;
                foreach (var aggregationZeile in TableMain)
                {
                    ws.Cells[zeile, 0].SetInt(aggregationZeile.Nummer, true);
                    ws.Cells[zeile, 1].SetStringLeft(aggregationZeile.Name);
                    ws.Cells[zeile, 2].SetCurrency(aggregationZeile.Saldo, false);
                    zeile++;
                }

                // The success message appears only after Save returns.
                oDatei.Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Opens the report designer with the currently published TableMain as its data source.
        /// </summary>
        public void DesignReport()
        {
            var ll = MyListLabelExtensions.Create();
            ll.DataSource = TableMain;
            ll.Design();
        }
        
        /// <summary>
        /// Exports the bookings in TableDokumente as an account sheet, using the same title,
        /// blank-row and header layout as ExportAggregation with nine columns per booking.
        /// </summary>
        public void ExportKontenblatt(string dateiname)
        {
            // Returns silently when there are no settings or no aggregation, as in
            // ExportAggregation.
            if (_aktEinstellungen == null || _aktEinstellungen.Aggregation == null)
                return;
            try
            {
                var oDatei = new ExcelFile();
                var ws = oDatei.AddWorksheet("");
                int zeile = 0;
                ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                ws.Cells[zeile++, 0].SetHeaderLeft(_aktEinstellungen.GetUeberschrift("GlobalHeader-Kontenblatt"));
                zeile++;
                ws.Columns[0].Width = 4000;
                ws.Columns[1].Width = 3000;
                ws.Columns[2].Width = 8000;
                ws.Columns[3].Width = 3000;
                ws.Columns[4].Width = 8000;
                ws.Columns[5].Width = 3500;
                ws.Columns[6].Width = 3500;
                ws.Columns[7].Width = 10000;
                ws.Columns[8].Width = 3500;
                ws.Columns[9].Width = 3500;
                ws.Cells[zeile, 0].SetCultureRight("GlobalHeader-Datum").SetBold();
                ws.Cells[zeile, 1].SetCultureRight("GlobalHeader-Konto").SetBold();
                ws.Cells[zeile, 2].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                ws.Cells[zeile, 3].SetCultureRight("GlobalHeader-Gegenkonto").SetBold();
                ws.Cells[zeile, 4].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                ws.Cells[zeile, 5].SetCultureRight("GlobalHeader-RechnungsNr").SetBold();
                ws.Cells[zeile, 6].SetCultureRight("GlobalHeader-Kost1").SetBold();
                ws.Cells[zeile, 7].SetCultureLeft("GlobalHeader-Bemerkung").SetBold();
                ws.Cells[zeile, 8].SetCultureRight("GlobalHeader-Betrag").SetBold();
                
                zeile++;
                // One row per booking currently in TableDokumente, so the sheet stays empty until
                // a RefreshJournalbuchungen has completed.
                foreach (var buchung in TableDokumente)
                {
                    ws.Cells[zeile, 0].SetDate(buchung.DatumBeleg, MySpreadsheetExtensions.eDateFormat.Default);
                    ws.Cells[zeile, 1].SetInt(buchung.Kontonummer, true);
                    ws.Cells[zeile, 2].SetStringLeft(buchung.Kontoname);
                    ws.Cells[zeile, 3].SetInt(buchung.Gegenkontonummer, true);
                    ws.Cells[zeile, 4].SetStringLeft(buchung.Gegenkontoname);
                    ws.Cells[zeile, 5].SetStringRight(buchung.Beleg1);
                    ws.Cells[zeile, 6].SetStringRight(buchung.Kost1);
                    ws.Cells[zeile, 7].SetStringLeft(buchung.Bemerkung);
                    ws.Cells[zeile, 8].SetCurrency(buchung.FibuBetrag, true);
                    zeile++;
                }

                // Failures here go to the catch block, so the success message appears only after
                // the file is saved.
                oDatei.Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
        #endregion
    }
}
