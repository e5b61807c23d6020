/*
 * Loads a cost-centre list and aggregated booking rows from the Fibu web API, merges the rows for
 * one cost centre, and shows them, their detail breakdown and their related journal documents.
 * Each refresh runs in two steps for the same action: BeginRefresh calls the web API and fills
 * private buffers (_tableMain, _tableKostenstellen, _tableDokumente), then EndRefresh copies those
 * buffers into the bindable collections and sets the current selections. AktEinstellungen,
 * AktKostenstelle and AktSusaZeilen are read by BeginRefresh and supply its request parameters.
 * The displayed rows can also be exported to Excel or handed to the report designer.
 */
using combit.Reporting;
using drateTro.DmsModel;
using drateTro.FibuAuswertungenModelExcel;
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
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuAggregationAuswertenKost : BindableBase, IMyModelBackgroundWorker, IMyFibuAuswertungenDetailsModel, IMyFibuAuswertungenModel
    {
        /// <summary>
        /// Merge buffer keyed by aggregation row Nummer, so each Nummer appears once however many
        /// web API rows share it.
        /// </summary>
        private readonly Dictionary<int, DataAggregationZeile> _tableMain;
        /// <summary>
        /// Stays filled between refreshes, so the cost-centre list is fetched only on the first
        /// RefreshAuswertungen after construction or ResetKostenstellen.
        /// </summary>
        private readonly List<DataFibuKostenstelle> _tableKostenstellen;
        private readonly List<DataDmsDocumentKurzform> _tableDokumente;
        private RadObservableCollection<DataAggregationZeile> _tableMain1;
        private RadObservableCollection<DataSusaZeile> _tableDetails;
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private DataAggregationZeile _aktZeile;
        private RadObservableCollection<DataFibuKostenstelle> _tableKostenstellen1;
        private RadObservableCollection<DataDmsDocumentKurzform> _tableDokumente1;
        /// <summary>
        /// Its distinct account numbers decide which journal documents RefreshJournalbuchungen
        /// keeps.
        /// </summary>
        private List<DataSusaZeile> _aktSusaZeilen;
        private DataFibuKostenstelle _aktKostenstelle;
        private DataDmsDocumentKurzform _aktRechnung;
        private DlgFibuKontoblattDetails _parentDetails;

        /// <summary>
        /// AktKostenstelle starts as a blank object rather than null because later code copies
        /// values into it with CopyFrom instead of replacing it.
        /// </summary>
        public ModelFibuAggregationAuswertenKost()
        {
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            AktKostenstelle = new DataFibuKostenstelle();
            AktSusaZeilen = new List<DataSusaZeile>();
            AktZeile = null;
            AktRechnung = null;

            _tableMain = new Dictionary<int, DataAggregationZeile>();
            _tableKostenstellen = new List<DataFibuKostenstelle>();
            _tableDokumente = new List<DataDmsDocumentKurzform>();

            TableKostenstellen = new RadObservableCollection<DataFibuKostenstelle>();
            TableMain = new RadObservableCollection<DataAggregationZeile>();
            TableDetails = new RadObservableCollection<DataSusaZeile>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentKurzform>();

            ParentDetails = null;
        }

        /// <summary>
        /// Runs the branch chosen by BackgroundAction, which must be set before this call and
        /// before the matching EndRefresh.
        /// </summary>
        public void BeginRefresh()
        {
            BeginRefresh(BackgroundAction);
        }

        /// <summary>
        /// Each action has its own independent branch; RefreshDetails has no branch here because
        /// its data already sits in AktZeile.Wertenachweis.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            string kostenstelle;

            FibuRequest request;
            FibuResult result;
            XmlDatevReweStamm datevstamm;

            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // If the fetched cost-centre list is empty this stays "", and the filter below
                // then keeps only rows whose trimmed Kost1 is empty.
                kostenstelle = "";

                // Cleared before the guard checks, so an early return leaves no rows for
                // EndRefresh to show.
                _tableMain.Clear();

                MySession.VerifyDatevLoaded();

                if (AktEinstellungen == null || AktEinstellungen.AggregationKost == null)
                {
                    return;
                }

                // DateTime.MinValue marks an unset date, as ResetDatum sets it; the end then
                // defaults to the client's last booking date and the start to one year before that
                // end.
                if (AktEinstellungen.DatumBis == DateTime.MinValue)
                {
                    datevstamm = MySession.AktMandant.DatevReweStamm;
                    AktEinstellungen.DatumBis = datevstamm.LetztesBuchungsdatum;
                }


                if (AktEinstellungen.DatumVon == DateTime.MinValue)
                {
                    AktEinstellungen.DatumVon = AktEinstellungen.DatumBis.AddYears(-1);
                }

                // On the first refresh the default cost centre is the first entry in NummerSort
                // order, the same entry EndRefresh copies into AktKostenstelle; later refreshes
                // use the user's current choice.
                if (_tableKostenstellen.Count < 1)
                {
                    List<DataFibuKostenstelle> liste;
                    IOrderedEnumerable<DataFibuKostenstelle> sort;
                    liste = new List<DataFibuKostenstelle>();

                    result = WebApiFibu.Execute(FibuRequest.eCommand.SelectKostenstellenliste, null);

                    if (result == null || result.ListeKostenstellen == null)
                    {
                        return;
                    }

                    foreach (DataKorKostKostenstellen kost in result.ListeKostenstellen)
                    {
                        DataFibuKostenstelle nky = new DataFibuKostenstelle();
                        nky.Nummer = kost.Kostenstelle;
                        nky.Kurzname = kost.Kurzbezeichnung;
                        nky.Bezeichnung = kost.Langbezeichnung;
                        liste.Add(nky);
                    }



                    sort = liste.OrderBy(kost => kost.NummerSort);
                    _tableKostenstellen.AddRange(sort);

                    if (_tableKostenstellen.Count > 0)
                    {
                        kostenstelle = _tableKostenstellen.First().Nummer;
                    }
                }
                else
                {
                    kostenstelle = AktKostenstelle.Nummer;
                }


                // The period is widened to whole months: PeriodeVon is the 1st of DatumVon's
                // month, and PeriodeBis is the 1st of DatumBis's month plus one month minus one
                // day, so a DatumBis on the 15th of a 30-day month gives the 30th.
                request = new FibuRequest
                {
                    PeriodeVon = new DateTime(AktEinstellungen.DatumVon.Year, AktEinstellungen.DatumVon.Month, 1),
                    PeriodeBis = new DateTime(AktEinstellungen.DatumBis.Year, AktEinstellungen.DatumBis.Month, 1).AddMonths(1).AddDays(-1),
                    UseVorlaufdatum = AktEinstellungen.AggregationKost.IsUseDatevVorlaufdatum,

                    AggregationLfdNr = AktEinstellungen.AggregationKost.FibuAggregationLfdNr,
                    Kostenstelle = kostenstelle
                };



                // The result may contain rows for other cost centres, so the loop filters them by
                // Kost1.
                result = WebApiFibu.Execute(FibuRequest.eCommand.SelectAggregationAuswertung, request);

                if (result == null || result.AggregationZeilen == null)
                {
                    return;
                }

                foreach (DataAggregationZeile zeile in result.AggregationZeilen)
                {
                    // Trimmed, case-insensitive match, so " k100" and "K100" count as the same
                    // cost centre.
                    if (zeile.Kost1.Trim().ToLower() != kostenstelle.Trim().ToLower())
                    {
                        continue;
                    }

                    // The first row with a given Nummer creates an empty target with only Nummer
                    // and Name; later rows add to it, so two rows for Nummer 10 with JVZSoll 100
                    // and 50 give 150.
                    if (!_tableMain.ContainsKey(zeile.Nummer))
                    {
                        DataAggregationZeile ntmp;
                        ntmp = new DataAggregationZeile
                        {
                            Nummer = zeile.Nummer,
                            Name = zeile.Name
                        };

                        _tableMain.Add(zeile.Nummer, ntmp);
                    }

                    DataAggregationZeile dest = _tableMain[zeile.Nummer];
                    dest.JVZSoll = dest.JVZSoll + zeile.JVZSoll;
                    dest.JVZHaben = dest.JVZHaben + zeile.JVZHaben;
                    // Source entries are concatenated here and only grouped later, when
                    // RefreshDetails runs.
                    dest.Wertenachweis.AddRange(zeile.Wertenachweis);
                }
            }

            // Loads the selected document's content into the cache; EndRefresh then selects it in
            // the dialog's viewer.
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                if (AktRechnung == null)
                {
                    return;
                }

                MyDocumentContentCache.GetDocument(AktRechnung, false, 0);
            }


            // Collects the distinct account numbers of AktSusaZeilen; if that list is empty, no
            // document passes the filter below.
            if (action == MyPageBackgroundWorker.eAction.RefreshJournalbuchungen)
            {
                _tableDokumente.Clear();
                List<int> konten = new List<int>();

                foreach (DataSusaZeile susa in AktSusaZeilen)
                {
                    if (!konten.Contains(susa.Nummer))
                    {
                        konten.Add(susa.Nummer);
                    }
                }

                // Unlike the aggregation request this one carries no AggregationLfdNr, but it does
                // carry the IsNichtAusgeziffert setting; the period is widened to whole months the
                // same way.
                request = new FibuRequest
                {
                    PeriodeVon = new DateTime(AktEinstellungen.DatumVon.Year, AktEinstellungen.DatumVon.Month, 1),
                    PeriodeBis = new DateTime(AktEinstellungen.DatumBis.Year, AktEinstellungen.DatumBis.Month, 1).AddMonths(1).AddDays(-1),
                    UseVorlaufdatum = AktEinstellungen.AggregationKost.IsUseDatevVorlaufdatum,

                    Kostenstelle = AktKostenstelle.Nummer,
                    IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert
                };



                result = WebApiFibu.Execute(FibuRequest.eCommand.SelectJournalbuchungenMitBelegen, request);

                if (result == null || result.DmsDocumenteKurzform == null)
                {
                    return;
                }

                foreach (DataDmsDocumentKurzform doc in result.DmsDocumenteKurzform)
                {
                    if (konten.Contains(doc.Kontonummer))
                    {
                        _tableDokumente.Add(doc);
                    }
                }
            }
        }

        public void EndRefresh()
        {
            EndRefresh(BackgroundAction);
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // AktZeile is reset because the rows it pointed to are replaced; the details belonged
            // to that row and are cleared with it.
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                TableMain.Clear();
                TableDetails.Clear();
                AktZeile = null;

                if (AktEinstellungen == null || AktEinstellungen.AggregationKost == null)
                {
                    return;
                }

                // The list is filled only while empty, so the user's cost-centre choice survives
                // later refreshes; the first entry is copied into the existing AktKostenstelle to
                // match the default BeginRefresh used.
                if (TableKostenstellen.Count < 1)
                {
                    TableKostenstellen.AddRange(_tableKostenstellen);

                    if (TableKostenstellen.Count > 0)
                    {
                        AktKostenstelle.CopyFrom(TableKostenstellen.First());
                    }
                    else
                    {
                        AktKostenstelle.CopyFrom(new DataFibuKostenstelle());
                    }
                }

                // Dictionary order is not defined, so rows are sorted by Nummer before display.
                IOrderedEnumerable<DataAggregationZeile> sort = _tableMain.Values.OrderBy(z => z.Nummer);
                TableMain.AddRange(sort);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableDetails.Clear();

                if (AktZeile == null)
                {
                    return;
                }

                // Sorting before grouping makes the groups come out in Nummer order, because
                // GroupBy keeps first-appearance order; entries (4400, "X", 100, 0) and (4400,
                // "X", 0, 30) become one row with 100 Soll and 30 Haben.
                IEnumerable<DataAggregationZeile> result = AktZeile.Wertenachweis
                    .OrderBy(item => item.Nummer)
                    .GroupBy(item => new
                    {
                        item.Nummer,
                        item.Name
                    })
                    .Select(g => new DataAggregationZeile()
                    {
                        Nummer = g.Key.Nummer,
                        Name = g.Key.Name,
                        JVZSoll = g.Sum(a => a.JVZSoll),
                        JVZHaben = g.Sum(a => a.JVZHaben)
                    });

                TableDetails.AddRange(result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // ParentDetails must already hold the open details dialog, or this line has no
                // viewer to select in.
                ParentDetails.MyViewer.SelectedItem = AktRechnung;
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshJournalbuchungen)
            {
                // The dialog is created with this model, and ShowDialog opens it modally.
                TableDokumente.Clear();
                TableDokumente.AddRange(_tableDokumente);

                DlgFibuKontoblattDetails dlg = new DlgFibuKontoblattDetails(this);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Clearing both lists makes the next RefreshAuswertungen fetch the list again and fall
        /// back to its first entry.
        /// </summary>
        public void ResetKostenstellen()
        {
            _tableKostenstellen.Clear();
            TableKostenstellen.Clear();
            AktKostenstelle.CopyFrom(new DataFibuKostenstelle());
        }

        /// <summary>
        /// The MinValue markers make the next RefreshAuswertungen recompute both dates from the
        /// last booking date.
        /// </summary>
        public void ResetDatum()
        {
            if (AktEinstellungen != null)
            {
                AktEinstellungen.DatumVon = DateTime.MinValue;
                AktEinstellungen.DatumBis = DateTime.MinValue;
            }
        }

        public void DesignReport()
        {
            ListLabel report = MyListLabelExtensions.Create();

            // The designer works on the rows currently shown, so an EndRefresh must already have
            // filled TableMain.
            report.DataSource = TableMain;
            report.Design();
        }

        /// <summary>
        /// Writes what TableMain currently shows, not the buffer, and reports both success and
        /// failure in dialogs instead of throwing.
        /// </summary>
        public void ExportAggregation(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.AggregationKost == null)
            {
                return;
            }

            try
            {
                GemBox.Spreadsheet.ExcelFile excel = new GemBox.Spreadsheet.ExcelFile();
                GemBox.Spreadsheet.ExcelWorksheet tab = excel.AddWorksheet("");

                // akt is the next row to write: title in row 0, row 1 left blank, column headers
                // in row 2, data from row 3.
                int akt = 0;
                tab.SetMargins(.4d, .4d, .6d, .6d, false);
                tab.Cells[akt++, 0].SetHeaderLeft(AktEinstellungen.GetUeberschrift("GlobalHeader-Aggregation"));
                akt++;
                tab.Columns[0].Width = 3000;
                tab.Columns[1].Width = 8000;
                tab.Columns[2].Width = 4500;
                tab.Cells[akt, 0].SetCultureRight("GlobalHeader-Zeile").SetBold();
                tab.Cells[akt, 1].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
                tab.Cells[akt, 2].SetCultureRight("GlobalHeader-Saldo").SetBold();
                akt++;

                foreach (DataAggregationZeile dat in TableMain)
                {
                    tab.Cells[akt, 0].SetInt(dat.Nummer, true);
                    tab.Cells[akt, 1].SetStringLeft(dat.Name);
                    // Saldo is read from each row's own property; this class only sums JVZSoll and
                    // JVZHaben and never sets it.
                    tab.Cells[akt, 2].SetCurrency(dat.Saldo, false);
                    akt++;
                }

                excel.Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);


                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public void ExportKontenblatt(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.AggregationKost == null)
            {
                return;
            }

            try
            {
                // ToList hands the exporter a separate list, so later changes to TableDokumente do
                // not affect this export.
                ModelFibuAggregationExcel excel = new ModelFibuAggregationExcel()
                {
                    AktEinstellungen = AktEinstellungen,
                    TableDokumente = TableDokumente.ToList()
                };

                // Errors from building or saving the workbook are caught below and shown with a
                // translated message.
                excel.ExportKontenblatt().Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);

                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public RadObservableCollection<DataAggregationZeile> TableMain
        {
            get => _tableMain1;
            set => SetProperty(ref _tableMain1, value);
        }

        public RadObservableCollection<DataSusaZeile> TableDetails
        {
            get => _tableDetails;
            set => SetProperty(ref _tableDetails, value);
        }

        /// <summary>
        /// A settings change and a client change both trigger a full RefreshAuswertungen.
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction => MyPageBackgroundWorker.eAction.RefreshAuswertungen;

        public MyPageBackgroundWorker.eAction MandantChangedAction => MyPageBackgroundWorker.eAction.RefreshAuswertungen;

        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        public DataAggregationZeile AktZeile
        {
            get => _aktZeile;
            set => SetProperty(ref _aktZeile, value);
        }

        public RadObservableCollection<DataFibuKostenstelle> TableKostenstellen
        {
            get => _tableKostenstellen1;
            set => SetProperty(ref _tableKostenstellen1, value);
        }

        public RadObservableCollection<DataDmsDocumentKurzform> TableDokumente
        {
            get => _tableDokumente1;
            set => SetProperty(ref _tableDokumente1, value);
        }

        /// <summary>
        /// Only the Nummer of each entry is read, during RefreshJournalbuchungen.
        /// </summary>
        public List<DataSusaZeile> AktSusaZeilen
        {
            get => _aktSusaZeilen;
            set => SetProperty(ref _aktSusaZeilen, value);
        }

        public DataFibuKostenstelle AktKostenstelle
        {
            get => _aktKostenstelle;
            set => SetProperty(ref _aktKostenstelle, value);
        }

        public DataDmsDocumentKurzform AktRechnung
        {
            get => _aktRechnung;
            set => SetProperty(ref _aktRechnung, value);
        }

        /// <summary>
        /// Set while the details dialog is open; RefreshDocument dereferences it without a null
        /// check.
        /// </summary>
        public DlgFibuKontoblattDetails ParentDetails
        {
            get => _parentDetails;
            set => SetProperty(ref _parentDetails, value);
        }

        /// <summary>
        /// Shared by the parameterless BeginRefresh and EndRefresh, so both phases run the same
        /// branch as long as it is not changed between them.
        /// </summary>
        public MyPageBackgroundWorker.eAction BackgroundAction { get; set; }
    }
}
