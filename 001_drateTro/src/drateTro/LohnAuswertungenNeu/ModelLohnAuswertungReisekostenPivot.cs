/*
 * Drives a pivot-table payroll evaluation of travel expenses: it loads the evaluation's parameters
 * and filter lookups, then queries the travel-expense rows for a date range and feeds them to a
 * Telerik pivot data source, or exports the same query as an Excel file. The parent page's
 * background worker calls BeginRefresh to run the web API request and then EndRefresh to apply
 * `_result`. A RefreshChildPage pass chains into an Execute pass. The date pickers' values are
 * mapped by UpdateBerichtsparameter onto display texts and ParamDatumVon/ParamDatumBis according
 * to the evaluation's interval kind, and GetLohnRequestParam sends those bounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Auswertungen;
using Telerik.Pivot.Core;
using Telerik.Pivot.Core.Fields;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungReisekostenPivot : ModelLohnAuswertungViewBase
    {
        /// <summary>
        /// Created lazily by MyLocalDataSourceProvider, which also hooks the field filter;
        /// EndRefresh replaces its ItemsSource after each Execute.
        /// </summary>
        private LocalDataSourceProvider _myLocalDataSourceProvider;
        /// <summary>
        /// Response of the last BeginRefresh call, read by the matching EndRefresh case.
        /// </summary>
        private LohnResult _result;
        private string _auswertungname;
        private RadObservableCollection<ImageButton> _buttons;
        private ImageButton _buttonSettings;
        private ImageButton _buttonDelete;
        private RadObservableCollection<DataLohnAuswertungFelderReisekosten> _lohnAuswertungFelderReisekosten;
        private DelegateCommand _commdResetFilter;
        private string _datumVonString;
        private string _datumBisString;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private DateTime _datum;
        /// <summary>
        /// ParamDatumVon and ParamDatumBis stay DateTime.MinValue until UpdateBerichtsparameter
        /// fills them; MinValue means "unset" to GetLohnRequestParam.
        /// </summary>
        private DateTime _paramDatumVon;
        private DateTime _paramDatumBis;

        public ModelLohnAuswertungReisekostenPivot(int bridalorAuswertungenEinstellungenLfdNr)
        {
            // Must be created before the date properties below are set, because the Datum setter
            // reads IsModify through CheckButtons and the DatumVon/DatumBis setters read
            // AuswertungsintervallListen through UpdateBerichtsparameter.
            this.LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
            this.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
            this._bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

            this.LohnAuswertungFelderReisekosten = new ObservableItemCollection<DataLohnAuswertungFelderReisekosten>();

            // Datum starts at the first of the current month, while the from/to pickers cover the
            // whole previous month; each of these setters immediately recomputes its display text
            // and parameter date.
            this.Datum = DateTime.Now.Date.BeginOfMonth();
            this.DatumVon = DateTime.Now.Date.AddMonths(-1).BeginOfMonth();
            this.DatumBis = DateTime.Now.Date.AddMonths(-1).EndOfMonth();

            ImageButton btnExport = new ImageButton()
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                GlyphNumber = "&#xe6a8;",
                Margin = new Thickness(0, 5, 10, 0)
            };
            btnExport.Click += this.BtnExport_Click; 
            
            ImageButton btnRefreshPage = new ImageButton()
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                GlyphNumber = "&#xe103;",
                Margin = new Thickness(0, 5, 10, 0)
            };
            // Refresh reruns only the data query with the current dates, not the parameter load.
            btnRefreshPage.Click += BtnRefreshOnClick;

            this.Buttons.Add(btnExport);
            this.Buttons.Add(btnRefreshPage);
          
            // The report-parameter block is hidden for this view.
            this.IsBerichtsparameterBlockAnzeigen = false;
        }

        private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
        {
            // Triggers BeginRefresh/EndRefresh with Execute through the parent page's background
            // worker.
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()
            {
                Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName = MyGlobal.GetTranslation("GlobalHeader-AuswertungReisekostenPivot") + ".xlsx",
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            };
            // The file name is stored before starting the export, because EndRefresh's Export case
            // writes to Dateiname; cancelling the dialog starts no request.
            var result = dialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.Dateiname = dialog.FileName;
                this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that an action with no case below leaves `_result` null instead of
            // the previous response.
            this._result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    var req = new LohnRequest()
                    {
                        LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest()
                        {
                            FkBridalorAuswertungenEinstellungenLfdNr = this._bridalorAuswertungenEinstellungenLfdNr
                        }
                    };

                    // Loads only the evaluation's definition (name, fields, filter options,
                    // interval kind); the data itself is fetched by the Execute pass that
                    // EndRefresh starts afterwards.
                    this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungReisekostenParams, req);
                    break;
                case MyPageBackgroundWorker.eAction.Export:
                    var reqExport = this.GetLohnRequestParam();
                    // Uses exactly the same parameters as Execute; the flag asks for an Excel
                    // file, which comes back as bytes in the result's Content.
                    reqExport.IsCreateExcelFile = true;
                    this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungReisekosten, reqExport);
                    break;
                case MyPageBackgroundWorker.eAction.Execute:
                    var req1 = this.GetLohnRequestParam();
                    this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungReisekosten, req1);
                    break;
            }
        }

        /// <summary>
        /// Builds the request shared by Execute and Export from the evaluation number, the date
        /// bounds and the current filter selection.
        /// </summary>
        private LohnRequest GetLohnRequestParam()
        {
            var req = new LohnRequest()
            {
                LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest()
                {
                    FkBridalorAuswertungenEinstellungenLfdNr = this._bridalorAuswertungenEinstellungenLfdNr,
                }
            };
            // A MinValue parameter date means UpdateBerichtsparameter has not produced one (for
            // example for interval Unbekannt), so the raw picker date is sent instead.
            req.LohnAuswertungAusfuehrenRequest.DatumVon = this.ParamDatumVon == DateTime.MinValue ? this.DatumVon : this.ParamDatumVon;
            req.LohnAuswertungAusfuehrenRequest.DatumBis = this.ParamDatumBis == DateTime.MinValue ? this.DatumBis : this.ParamDatumBis;

            // PrepareFilter writes the user's filter choices into the request before it is sent.
            this.PrepareFilter(req.LohnAuswertungAusfuehrenRequest);
            return req;
        }


        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:

                    // Old lookups are dropped before the new result's lookups are built, so
                    // filters from an earlier load do not remain.
                    this.FilterLookups.Clear();
                    LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);

                    this.LohnAuswertungAusfuehrenRequest.Clear();

                    // The page title is only replaced when the loaded evaluation has a global
                    // description.
                    if (this.LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                    {
                        this.ParentPage.PageTitle = string.Format(drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"),
                            this.LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                    }

                    if (this.LohnAuswertungAusfuehrenResult != null)
                    {
                        CreateFilterLookups(this.LohnAuswertungAusfuehrenResult);
                    }
                    // Chains straight into the data query, so opening the page shows data without
                    // a further click.
                    this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
                    break;
                case MyPageBackgroundWorker.eAction.Export:

                    // With no Content nothing is written and no message is shown.
                    if (_result?.Content != null)
                    {
                        try
                        {
                            // WriteAllBytes replaces an existing file; the dialog was created with
                            // OverwritePrompt false, so no confirmation was asked. Write errors
                            // are reported through DlgException instead of being thrown.
                            File.WriteAllBytes(this.Dateiname, _result.Content);
                            MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
                        }
                        catch (Exception ex)
                        {
                            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                        }
                    }

                    break;
                case MyPageBackgroundWorker.eAction.Execute:
                    if (LohnAuswertungFelderReisekosten == null)
                    {
                        LohnAuswertungFelderReisekosten.Replace(_result.LohnAuswertungFelderReisekosten);
                    }
                    else
                    {
                        LohnAuswertungFelderReisekosten.Clear();
                        LohnAuswertungFelderReisekosten.AddRange(_result.LohnAuswertungFelderReisekosten);
                    }

                    // The pivot receives a new collection built from the current rows, so it is
                    // handed a fresh source on every Execute.
                    this.MyLocalDataSourceProvider.ItemsSource = new RadObservableCollection<DataLohnAuswertungFelderReisekosten>(LohnAuswertungFelderReisekosten);
                    // CheckButtons resets IsDatumBisVisible to false; the two
                    // UpdateBerichtsparameter calls that follow set it true again for every
                    // interval kind except Unbekannt and EinMonat.
                    CheckButtons();
                    UpdateBerichtsparameter("DatumVon");
                    UpdateBerichtsparameter("DatumBis");
                    break;
            }
        }

        /// <summary>
        /// Cancels any pivot container node whose name matches no PropertyName in AuswertungFelder,
        /// so the field list shows only the fields the evaluation defines.
        /// </summary>
        private void descriptionProvider_AddingContainerNode(object sender, ContainerNodeEventArgs e)
        {
            var x = LohnAuswertungAusfuehrenResult.AuswertungFelder.FirstOrDefault(a => a.PropertyName == e.ContainerInfo.Name);
            if (x == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Toolbar buttons, created on first access; the constructor adds Export and Refresh.
        /// </summary>
        public RadObservableCollection<ImageButton> Buttons =>
            _buttons ?? (_buttons = new RadObservableCollection<ImageButton>());

        public string Auswertungname
        {
            get => _auswertungname;
            set => this.SetProperty(ref _auswertungname, value);
        }


        /// <summary>
        /// Created on first access and collapsed; CheckButtons shows it only when the loaded
        /// evaluation has IsModify set.
        /// </summary>
        public ImageButton ButtonDelete => _buttonDelete ?? (_buttonDelete = new ImageButton()
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
            GlyphNumber = "&#xe11b;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed
        });

        public ImageButton ButtonSettings => _buttonSettings ?? (_buttonSettings = new ImageButton()
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
            GlyphNumber = "&#xe13a;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed
        });

        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
        public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

        public RadObservableCollection<DataLohnAuswertungFelderReisekosten> LohnAuswertungFelderReisekosten
        {
            get => _lohnAuswertungFelderReisekosten;
            set => SetProperty(ref _lohnAuswertungFelderReisekosten, value);
        }





        public string DatumVonString { get => _datumVonString; set => SetProperty(ref _datumVonString, value); }

        public string DatumBisString { get => _datumBisString; set => SetProperty(ref _datumBisString, value); }





        /// <summary>
        /// Changing Datum reapplies button visibility and picker selection mode through
        /// CheckButtons.
        /// </summary>
        public DateTime Datum
        {
            get => _datum;
            set
            {
                SetProperty(ref _datum, value);
                CheckButtons();
            }
        }

        /// <summary>
        /// Each change recomputes DatumVonString and ParamDatumVon from the current interval kind.
        /// </summary>
        public DateTime DatumVon
        {
            get => _datumVon;
            set
            {
                SetProperty(ref _datumVon, value);
                UpdateBerichtsparameter("DatumVon");
            }
        }

        /// <summary>
        /// Each change recomputes DatumBisString and ParamDatumBis from the current interval kind.
        /// </summary>
        public DateTime DatumBis
        {
            get => _datumBis;
            set
            {
                SetProperty(ref _datumBis, value);
                UpdateBerichtsparameter("DatumBis");
            }
        }

        public DateTime ParamDatumVon
        {
            get => _paramDatumVon;
            set => SetProperty(ref _paramDatumVon, value);
        }

        public DateTime ParamDatumBis
        {
            get => _paramDatumBis;
            set => SetProperty(ref _paramDatumBis, value);
        }

        public PageLohnAuswertungReisekostenPivot ParentPage { get; set; }
        public DateTime ParamDateBis { get; set; }

        public DelegateCommand CommdResetFilter => _commdResetFilter ?? (_commdResetFilter = new DelegateCommand(ExecuteResetFilter));
        /// <summary>
        /// The evaluation number passed to the constructor, sent as
        /// FkBridalorAuswertungenEinstellungenLfdNr in every request.
        /// </summary>
        private int _bridalorAuswertungenEinstellungenLfdNr { get; }
        /// <summary>
        /// Target path chosen in the export dialog and read when the Export result arrives.
        /// </summary>
        public string Dateiname { get; private set; }

        public LocalDataSourceProvider MyLocalDataSourceProvider
        {
            get
            {
                if (_myLocalDataSourceProvider == null)
                {
                    _myLocalDataSourceProvider = new LocalDataSourceProvider();

                    LocalDataSourceFieldDescriptionsProvider descriptionProvider = new LocalDataSourceFieldDescriptionsProvider();
                    // Hooking the node filter here ties the shown pivot fields to
                    // LohnAuswertungAusfuehrenResult.AuswertungFelder.
                    descriptionProvider.AddingContainerNode += this.descriptionProvider_AddingContainerNode;
                    _myLocalDataSourceProvider.FieldDescriptionsProvider = descriptionProvider;
                }

                return _myLocalDataSourceProvider;
            }
            set => this.SetProperty(ref _myLocalDataSourceProvider, value);
        }

        /// <summary>
        /// Turns one picker's date into a display text and a parameter date snapped to the
        /// evaluation's interval. Both bounds are computed, but the final switch stores only the
        /// one matching datumProperty: the lower bound for "DatumVon", the upper bound for
        /// "DatumBis". Upper bounds are the first day of the last month, not its end.
        /// </summary>
        private void UpdateBerichtsparameter(string datumProperty)
        {
            DateTime vonDate = DateTime.MinValue;
            DateTime vonParamDate = DateTime.MinValue;
            DateTime bisParamDate = DateTime.MinValue;
            string text = "";

            switch (datumProperty)
            {
                case "DatumVon":
                    vonDate = DatumVon;
                    break;
                case "DatumBis":
                    vonDate = DatumBis;
                    break;
            }

            // With Unbekannt, both parameter dates stay MinValue and are written back as such, so
            // GetLohnRequestParam falls back to DatumVon/DatumBis.
            switch (this.LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
            {
                case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt: text = "-"; break;
                case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");
                    // The text is taken before vonDate is overwritten below, so for the "DatumBis"
                    // call the text shows the DatumBis month.
                    text = vonDate.ToString("MMMM yyyy");
                    // For a single month both parameters are set directly to the first of the
                    // "from" picker's month. The final switch then overwrites only one of them,
                    // with the same value.
                    vonDate = DatumVon;
                    this.ParamDatumVon = new DateTime(vonDate.Year, vonDate.Month, 1);
                    this.ParamDatumBis = new DateTime(vonDate.Year, vonDate.Month, 1);
                    vonParamDate = vonDate;
                    bisParamDate = vonDate;
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    text = vonDate.ToString("MMMM yyyy");
                    // Monthly range: the picked date is used as is for both bounds, without moving
                    // it to the first of the month.
                    vonParamDate = vonDate;
                    bisParamDate = vonDate;
                    this.IsDatumBisVisible = true;
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                    this.IsDatumBisVisible = true;
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    // Two-month periods are fixed pairs starting in odd months; e.g. a date in
                    // month 4 gives d1 = first of month 3, text "March … - April …" and bounds
                    // first of month 3 and first of month 4 of the same year.
                    var d1 = new DateTime(vonDate.Year, 1, 1);
                    switch (vonDate.Month)
                    {
                        case 1:
                        case 2:
                            d1 = new DateTime(vonDate.Year, 1, 1);
                            text = string.Format("{0} - {1}", d1.ToString("MMMM yyyy"), d1.AddMonths(1).ToString("MMMM yyyy"));
                            vonParamDate = new DateTime(d1.Year, 1, 1);
                            bisParamDate = new DateTime(d1.Year, 2, 1);
                            break;
                        case 3:
                        case 4:
                            d1 = new DateTime(vonDate.Year, 3, 1);
                            text = string.Format("{0} - {1}", d1.ToString("MMMM yyyy"), d1.AddMonths(1).ToString("MMMM yyyy"));
                            vonParamDate = new DateTime(d1.Year, 3, 1);
                            bisParamDate = new DateTime(d1.Year, 4, 1);
                            break;
                        case 5:
                        case 6:
                            d1 = new DateTime(vonDate.Year, 5, 1);
                            text = string.Format("{0} - {1}", d1.ToString("MMMM yyyy"), d1.AddMonths(1).ToString("MMMM yyyy"));
                            vonParamDate = new DateTime(d1.Year, 5, 1);
                            bisParamDate = new DateTime(d1.Year, 6, 1);
                        break;
                        case 7:
                        case 8:
                            d1 = new DateTime(vonDate.Year, 7, 1);
                            text = string.Format("{0} - {1}", d1.ToString("MMMM yyyy"), d1.AddMonths(1).ToString("MMMM yyyy"));
                            vonParamDate = new DateTime(d1.Year, 7, 1);
                            bisParamDate = new DateTime(d1.Year, 8, 1);
                            break;
                        case 9:
                        case 10:
                            d1 = new DateTime(vonDate.Year, 9, 1);
                            text = string.Format("{0} - {1}", d1.ToString("MMMM yyyy"), d1.AddMonths(1).ToString("MMMM yyyy"));
                            vonParamDate = new DateTime(d1.Year, 9, 1);
                            bisParamDate = new DateTime(d1.Year, 10, 1);
                            break;
                        case 11:
                        case 12:
                            d1 = new DateTime(vonDate.Year, 11, 1);
                            text = string.Format("{0} - {1}", d1.ToString("MMMM yyyy"), d1.AddMonths(1).ToString("MMMM yyyy"));
                            vonParamDate = new DateTime(d1.Year, 11, 1);
                            bisParamDate = new DateTime(d1.Year, 12, 1);
                            break;
                    }
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                    this.IsDatumBisVisible = true;
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    // The quarter number picks the quarter's first and last month; e.g. a date in
                    // month 5 is quarter 2, giving bounds first of month 4 and first of month 6.
                    int quartal = vonDate.GetQuarter();
                    switch (quartal)
                    {
                        case 1:
                            text = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal1"), vonDate.Year);
                            vonParamDate = new DateTime(vonDate.Year, 1, 1);
                            bisParamDate = new DateTime(vonDate.Year, 3, 1);
                            break;
                        case 2:
                            text = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal2"), vonDate.Year);
                            vonParamDate = new DateTime(vonDate.Year, 4, 1);
                            bisParamDate = new DateTime(vonDate.Year, 6, 1);
                            break;
                        case 3:
                            text = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal3"), vonDate.Year);
                            vonParamDate = new DateTime(vonDate.Year, 7, 1);
                            bisParamDate = new DateTime(vonDate.Year, 9, 1);
                            break;
                        case 4:
                            text = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal4"), vonDate.Year);
                            vonParamDate = new DateTime(vonDate.Year, 10, 1);
                            bisParamDate = new DateTime(vonDate.Year, 12, 1);
                            break;
                    }
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    this.IsDatumBisVisible = true;
                    // Half-years are derived from quarters: quarters 1–2 map to months 1–6,
                    // quarters 3–4 to months 7–12.
                    int quartal2 = vonDate.GetQuarter();
                    switch (quartal2)
                    {
                        case 1:
                        case 2:
                            text = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Halbjahr1"), vonDate.Year);
                            vonParamDate = new DateTime(vonDate.Year, 1, 1);
                            bisParamDate = new DateTime(vonDate.Year, 6, 1);
                            break;
                        case 3:
                        case 4:
                            text = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Halbjahr2"), vonDate.Year);
                            vonParamDate = new DateTime(vonDate.Year, 7, 1);
                            bisParamDate = new DateTime(vonDate.Year, 12, 1);
                            break;
                    }
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:
                    this.IsDatumBisVisible = true;
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    text = vonDate.ToGermanDateString(("yyyy"));
                    // A year always spans first of January to first of December of the picked
                    // date's year.
                    vonParamDate = new DateTime(vonDate.Year, 1, 1);
                    bisParamDate = new DateTime(vonDate.Year, 12, 1);
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:
                    this.IsDatumBisVisible = true;
                    text = vonDate.ToGermanDateString();
                    this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    // Whole-period mode keeps the exact picked date for both bounds and shows it
                    // as a full date.
                    vonParamDate = vonDate;
                    bisParamDate = vonDate;
                    break;
            }

            // Only the property that triggered the call is updated, so changing one picker never
            // moves the other bound.
            switch (datumProperty)
            {
                case "DatumVon":
                    DatumVonString = text;
                    ParamDatumVon = vonParamDate;
                    break;
                case "DatumBis":
                    DatumBisString = text;
                    ParamDatumBis = bisParamDate;
                    break;
            }
        }

        /// <summary>
        /// Shows the settings and delete buttons only for modifiable evaluations and forces both
        /// date pickers into month selection. The getters create the buttons on demand, so both
        /// null checks pass.
        /// </summary>
        public void CheckButtons()
        {
            if (ButtonSettings != null)
                ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify
                    ? Visibility.Visible
                    : Visibility.Collapsed;

            if (ButtonDelete != null)
                ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify
                    ? Visibility.Visible
                    : Visibility.Collapsed;

            // Hidden here by default; UpdateBerichtsparameter shows the to-picker again for the
            // interval kinds that use a range.
            this.IsDatumBisVisible = false;

            // ParentPage is still null while the constructor sets Datum, so the picker modes are
            // only applied once the page is attached.
            if (this.ParentPage != null)
            {
                this.ParentPage.dateTimeVon.DateSelectionMode = DateSelectionMode.Month;
                this.ParentPage.dateTimeBis.DateSelectionMode = DateSelectionMode.Month;
            }
        }

        /// <summary>
        /// Reruns the data query when a confirmed filter lookup belongs to an evaluation filter;
        /// other lookups cause no refresh.
        /// </summary>
        internal void OnConfirm(MyBridalorAuswertungFilterLookup lookup)
        {
            if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
                this.ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
        }
    }
}
