/*
 * Drives a pivot view of a statistics list for one report setting through a two-phase refresh.
 * BeginRefresh sends a web API request for the chosen action and keeps the response in _result;
 * EndRefresh then applies it to the UI state. The first pass (RefreshChildPage) loads the report
 * definition, title and filter lookups, then starts an Execute pass that fetches rows into the
 * pivot's LocalDataSourceProvider. Export reuses the Execute parameters, asks the server for an
 * Excel file, and writes the returned bytes to a path chosen beforehand. Date picker setters call
 * UpdateBerichtsparameter, which turns each picker date into display text and a snapped
 * ParamDatumVon or ParamDatumBis that later requests prefer over the raw dates.
 */
using Telerik.Pivot.Core;
using Telerik.Pivot.Core.Fields;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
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

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// View model for the pivot page; _result is the only hand-off between BeginRefresh and
    /// EndRefresh, so the two must run as a pair for the same action.
    /// </summary>
    public class ModelLohnAuswertungStatistiklistePivot : ModelLohnAuswertungViewBase
    {
        /// <summary>
        /// Created lazily by MyLocalDataSourceProvider so the field filter handler is attached
        /// exactly once.
        /// </summary>
        private LocalDataSourceProvider _myLocalDataSourceProvider;
        /// <summary>
        /// Reset to null at the start of every BeginRefresh, so an action with no matching case
        /// leaves nothing stale for EndRefresh to read.
        /// </summary>
        private LohnResult _result;
        private string _auswertungname;
        private RadObservableCollection<ImageButton> _buttons;
        private ImageButton _buttonSettings;
        private ImageButton _buttonDelete;
        private RadObservableCollection<DataLohnAuswertungFelderStatistikliste> _lohnAuswertungFelderStatistikliste;
        private DelegateCommand _commdResetFilter;
        private string _datumVonString;
        private string _datumBisString;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private DateTime _datum;
        /// <summary>
        /// Snapped interval start and end sent to the server; DateTime.MinValue means no snapped
        /// value, and GetLohnRequestParam then falls back to DatumVon or DatumBis.
        /// </summary>
        private DateTime _paramDatumVon;
        private DateTime _paramDatumBis;
        private RadObservableCollection<DataLohnAuswertungFelderStatistikliste> _statistikListe;

        /// <summary>
        /// The int is the report setting key; it is stored once and sent as
        /// FkBridalorAuswertungenEinstellungenLfdNr with every request.
        /// </summary>
        public ModelLohnAuswertungStatistiklistePivot(int bridalorAuswertungenEinstellungenLfdNr)
        {
            // Must come before the Datum and DatumVon/DatumBis assignments below, because their
            // setters call CheckButtons and UpdateBerichtsparameter, which read this result
            // object.
            LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
            LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
            _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

            LohnAuswertungFelderStatistikliste = new ObservableItemCollection<DataLohnAuswertungFelderStatistikliste>();

            ImageButton btnExport, btnRefresh;

            // The Datum setter runs CheckButtons, which hides both optional buttons until a result
            // with IsModify arrives.
            Datum = DateTime.Now.Date.BeginOfMonth();

            // Defaults to the whole previous month; run in March, this gives the first and last
            // day of February. Each setter immediately computes its display string and Param date.
            DatumVon = DateTime.Now.AddMonths(-1).Date.BeginOfMonth();
            DatumBis = DateTime.Now.AddMonths(-1).Date.EndOfMonth();

            btnExport = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                GlyphNumber = "&#xe6a8;",
                Margin = new Thickness(0, 5, 10, 0)
            };

            btnRefresh = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                GlyphNumber = "&#xe103;",
                Margin = new Thickness(0, 5, 10, 0)
            };

            btnExport.Click += BtnExport_Click;
            btnRefresh.Click += BtnRefreshOnClick;

            Buttons.Add(btnExport);
            Buttons.Add(btnRefresh);

            // Keeps the report parameter block hidden for this page.
            IsBerichtsparameterBlockAnzeigen = false;
        }

        /// <summary>
        /// Re-runs only the Execute pass, so the title and filter lookups from the RefreshChildPage
        /// pass stay as they are.
        /// </summary>
        private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
        }

        /// <summary>
        /// Asks for the target path first and stores it in Dateiname; the Export pass later writes
        /// the server's file there.
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            sfd.FileName = MyGlobal.GetTranslation("GlobalHeader-AuswertungMitarbeiterliste") + ".xlsx";
            sfd.FilterIndex = 0;
            sfd.CreatePrompt = false;
            // With OverwritePrompt off, choosing an existing file replaces it without a question,
            // because File.WriteAllBytes overwrites.
            sfd.OverwritePrompt = false;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "xlsx";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // If the dialog is cancelled, no request is sent.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Dateiname = sfd.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
         
        }

        /// <summary>
        /// Only performs the server call; every UI update waits for EndRefresh, which reads _result
        /// for the same action.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    // The parameter request carries only the setting key; dates and filters are
                    // not yet known at this point.
                    var data = new LohnRequest();
                    data.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
                    data.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;

                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungStatistiklisteParams, data);
                }
                    break;

                case MyPageBackgroundWorker.eAction.Export:
                {
                    var data = GetLohnRequestParam();
                    // Same dates and filters as Execute, plus the flag that asks the server for
                    // file bytes in Content.
                    data.IsCreateExcelFile = true;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungStatistikliste, data);
                }
                    break;

                case MyPageBackgroundWorker.eAction.Execute:
                {
                    var data = GetLohnRequestParam();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungStatistikliste, data);
                }
                    break;
            }
        }

        /// <summary>
        /// Builds the data request from the setting key, the effective date range and the current
        /// filter state.
        /// </summary>
        private LohnRequest GetLohnRequestParam()
        {
            var data = new LohnRequest();
            data.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest()
            {
                FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr,
            };
            // Example: with the Unbekannt interval, UpdateBerichtsparameter leaves ParamDatumVon
            // at MinValue, so the raw DatumVon picker value is sent instead.
            data.LohnAuswertungAusfuehrenRequest.DatumVon = ParamDatumVon == DateTime.MinValue ? DatumVon : ParamDatumVon;
            data.LohnAuswertungAusfuehrenRequest.DatumBis = ParamDatumBis == DateTime.MinValue ? DatumBis : ParamDatumBis;

            // Called last, so it receives the request with the key and dates already filled in.
            PrepareFilter(data.LohnAuswertungAusfuehrenRequest);

            return data;
        }

        /// <summary>
        /// Applies the response stored by BeginRefresh; the action must match the one passed to
        /// BeginRefresh.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    {
                        // Cleared before CreateFilterLookups so a repeated parameter load does not
                        // add the same lookups twice.
                        FilterLookups.Clear();
                        // Copies into the existing instance rather than replacing it, so code that
                        // holds this object sees the new definition.
                        LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                        LohnAuswertungAusfuehrenRequest.Clear();

                        if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                        {
                            ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"), LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                        }

                        // Filter lookups are built from the freshly copied definition, including
                        // its filter fields.
                        if (LohnAuswertungAusfuehrenResult != null)
                        {
                            CreateFilterLookups(LohnAuswertungAusfuehrenResult);
                        }

                        // Chains straight into a data load, so opening the page costs two round
                        // trips: definition first, then rows.
                        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
                    }
                    break;

                case MyPageBackgroundWorker.eAction.Export:
                    {
                        // With no file bytes, the export ends silently without a message.
                        if (_result?.Content == null)
                        {
                            return;
                        }

                        try
                        {
                            // On success the user sees a saved message; any IO error goes to
                            // DlgException with a translated text.
                            File.WriteAllBytes(Dateiname, _result.Content);
                            MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                        }
                        catch (Exception e)
                        {
                            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
                        }
                    }
                    break;

                case MyPageBackgroundWorker.eAction.Execute:
                {
                    if (LohnAuswertungFelderStatistikliste == null)
                    {
                        LohnAuswertungFelderStatistikliste.Replace(_result.LohnAuswertungFelderStatistikliste);
                    }
                    else
                    {
                        // Clears and refills the existing collection in place, so the bound
                        // instance stays the same.
                        LohnAuswertungFelderStatistikliste.Clear();
                        LohnAuswertungFelderStatistikliste.AddRange(_result.LohnAuswertungFelderStatistikliste);
                    }

                    // The pivot gets a fresh copy of the rows; assigning ItemsSource makes it
                    // rebuild from the new data.
                    MyLocalDataSourceProvider.ItemsSource = new RadObservableCollection<DataLohnAuswertungFelderStatistikliste>(LohnAuswertungFelderStatistikliste);

                    // Must run before the two updates below, because CheckButtons sets
                    // IsDatumBisVisible to false and most interval cases set it back to true.
                    CheckButtons();

                    // Recomputed after every load because the interval type comes from the result,
                    // which may have changed since the pickers were last set.
                    UpdateBerichtsparameter("DatumVon");
                    UpdateBerichtsparameter("DatumBis");
                }
                    break;
            }
        }

        /// <summary>
        /// Filters the pivot field list: any container whose name matches no PropertyName in
        /// AuswertungFelder is cancelled, so only the fields configured for this report can be
        /// dragged into the pivot.
        /// </summary>
        void descriptionProvider_AddingContainerNode(object sender, ContainerNodeEventArgs e)
        {
            var feld = LohnAuswertungAusfuehrenResult.AuswertungFelder.FirstOrDefault(a => a.PropertyName == e.ContainerInfo.Name);

            if (feld == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Maps one picker date to its display text and a snapped Param date for the current
        /// interval type; only the side named by datumProperty is written back at the end.
        /// </summary>
        private void UpdateBerichtsparameter(string datumProperty)
        {
            var date = DateTime.MinValue;
            var dateVon = DateTime.MinValue;
            var dateBis = DateTime.MinValue;

            string value = "";

            // Any other name leaves date at MinValue and writes nothing in the final switch.
            switch (datumProperty)
            {
                case "DatumVon":
                {
                    date = DatumVon;
                }
                    break;

                case "DatumBis":
                {
                    date = DatumBis;
                }
                    break;
            }


            // Requires LohnAuswertungAusfuehrenResult to be non-null; the constructor creates it
            // before the first date assignment for this reason.
            switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
            {
                // dateVon and dateBis stay MinValue here, so the request falls back to the raw
                // picker dates.
                case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                    value = "-";
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    // This case never sets IsDatumBisVisible, so after CheckButtons the end picker
                    // stays hidden.
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");

                    value = date.ToString("MMMM yyyy");
                    // Both Param dates point to the start of the "from" picker's month. The final
                    // switch below then overwrites one of them with the unsnapped date.
                    date = DatumVon;
                    ParamDatumVon = new DateTime(date.Year, date.Month, 1);
                    ParamDatumBis = new DateTime(date.Year, date.Month, 1);
                    dateVon = date;
                    dateBis = date;
                    break;

                // No snapping: the picker date is used as is for both sides.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    value = date.ToString("MMMM yyyy");

                    dateVon = date;
                    dateBis = date;

                    IsDatumBisVisible = true;
                    break;

                // Months are paired as January–February, March–April and so on. Example: any April
                // date gives the text "March – April" with dateVon on the first of March and
                // dateBis on the first of April, the first day of the last month, not its end.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");

                    DateTime dt;

                    switch (date.Month)
                    {
                        case 1:
                        case 2:
                            dt = new DateTime(date.Year, 1, 1);
                            value = string.Format("{0} - {1}", dt.ToString("MMMM yyyy"), dt.AddMonths(1).ToString("MMMM yyyy"));
                            dateVon = new DateTime(dt.Year, 1, 1);
                            dateBis = new DateTime(dt.Year, 2, 1);
                            break;

                        case 3:
                        case 4:
                            dt = new DateTime(date.Year, 3, 1);
                            value = string.Format("{0} - {1}", dt.ToString("MMMM yyyy"), dt.AddMonths(1).ToString("MMMM yyyy"));
                            dateVon = new DateTime(dt.Year, 3, 1);
                            dateBis = new DateTime(dt.Year, 4, 1);
                            break;

                        case 5:
                        case 6:
                            dt = new DateTime(date.Year, 5, 1);
                            value = string.Format("{0} - {1}", dt.ToString("MMMM yyyy"), dt.AddMonths(1).ToString("MMMM yyyy"));
                            dateVon = new DateTime(dt.Year, 5, 1);
                            dateBis = new DateTime(dt.Year, 6, 1);
                            break;

                        case 7:
                        case 8:
                            dt = new DateTime(date.Year, 7, 1);
                            value = string.Format("{0} - {1}", dt.ToString("MMMM yyyy"), dt.AddMonths(1).ToString("MMMM yyyy"));
                            dateVon = new DateTime(dt.Year, 7, 1);
                            dateBis = new DateTime(dt.Year, 8, 1);
                            break;

                        case 9:
                        case 10:
                            dt = new DateTime(date.Year, 9, 1);
                            value = string.Format("{0} - {1}", dt.ToString("MMMM yyyy"), dt.AddMonths(1).ToString("MMMM yyyy"));
                            dateVon = new DateTime(dt.Year, 9, 1);
                            dateBis = new DateTime(dt.Year, 10, 1);
                            break;

                        case 11:
                        case 12:
                            dt = new DateTime(date.Year, 11, 1);
                            value = string.Format("{0} - {1}", dt.ToString("MMMM yyyy"), dt.AddMonths(1).ToString("MMMM yyyy"));
                            dateVon = new DateTime(dt.Year, 11, 1);
                            dateBis = new DateTime(dt.Year, 12, 1);
                            break;
                    }

                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");

                    // Example: an August date falls in quarter 3, so dateVon is the first of July
                    // and dateBis the first of September, again the start of the period's last
                    // month.
                    switch (date.GetQuarter())
                    {
                        case 1:
                            value = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal1"), date.Year);
                            dateVon = new DateTime(date.Year, 1, 1);
                            dateBis = new DateTime(date.Year, 3, 1);
                            break;
                        case 2:
                            value = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal2"), date.Year);
                            dateVon = new DateTime(date.Year, 4, 1);
                            dateBis = new DateTime(date.Year, 6, 1);
                            break;
                        case 3:
                            value = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal3"), date.Year);
                            dateVon = new DateTime(date.Year, 7, 1);
                            dateBis = new DateTime(date.Year, 9, 1);
                            break;
                        case 4:
                            value = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Quartal4"), date.Year);
                            dateVon = new DateTime(date.Year, 10, 1);
                            dateBis = new DateTime(date.Year, 12, 1);
                            break;
                    }

                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    IsDatumBisVisible = true;

                    // Quarters 1–2 map to the first half (first of January to first of June);
                    // quarters 3–4 map to the second half (first of July to first of December).
                    switch (date.GetQuarter())
                    {
                        case 1:
                        case 2:
                            value = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Halbjahr1"), date.Year);
                            dateVon = new DateTime(date.Year, 1, 1);
                            dateBis = new DateTime(date.Year, 6, 1);
                            break;

                        case 3:
                        case 4:
                            value = string.Format("{0} {1}", MyGlobal.GetTranslation("Combobox-Halbjahr2"), date.Year);
                            dateVon = new DateTime(date.Year, 7, 1);
                            dateBis = new DateTime(date.Year, 12, 1);
                            break;
                    }

                    break;

                // The year always becomes the first of January through the first of December of
                // the picker's year.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");

                    value = date.ToGermanDateString("yyyy");
                    dateVon = new DateTime(date.Year, 1, 1);
                    dateBis = new DateTime(date.Year, 12, 1);
                    break;

                // Shows the full date and passes it on unsnapped.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:
                    IsDatumBisVisible = true;

                    value = date.ToGermanDateString();

                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    dateVon = date;
                    dateBis = date;
                    break;
            }

            // Each call updates only one side, so both DatumVon and DatumBis must be processed for
            // a consistent range, as EndRefresh does.
            switch (datumProperty)
            {
                case "DatumVon":
                    DatumVonString = value;
                    ParamDatumVon = dateVon;
                    break;
                case "DatumBis":
                    DatumBisString = value;
                    ParamDatumBis = dateBis;
                    break;
            }
        }

        /// <summary>
        /// Created on first access; the constructor adds the export and refresh buttons here.
        /// </summary>
        public RadObservableCollection<ImageButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<ImageButton>());

        public string Auswertungname
        {
            get { return _auswertungname; }
            set { SetProperty(ref _auswertungname, value); }
        }

        /// <summary>
        /// Starts collapsed; CheckButtons shows it only when the loaded result reports IsModify.
        /// </summary>
        public ImageButton ButtonDelete => _buttonDelete ?? (_buttonDelete = new ImageButton
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
            GlyphNumber = "&#xe11b;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed
        });

        public ImageButton ButtonSettings => _buttonSettings ?? (_buttonSettings = new ImageButton
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
            GlyphNumber = "&#xe13a;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed
        });


        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
        public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }
        public RadObservableCollection<DataLohnAuswertungFelderStatistikliste> LohnAuswertungFelderStatistikliste
        {
            get { return _lohnAuswertungFelderStatistikliste; }
            set { SetProperty(ref _lohnAuswertungFelderStatistikliste, value); }
        }

        public string DatumVonString
        {
            get { return _datumVonString; }
            set { SetProperty(ref _datumVonString, value); }
        }

        public string DatumBisString
        {
            get { return _datumBisString; }
            set { SetProperty(ref _datumBisString, value); }
        }

        /// <summary>
        /// Every assignment also re-evaluates button visibility and the picker selection mode
        /// through CheckButtons.
        /// </summary>
        public DateTime Datum
        {
            get { return _datum; }
            set
            {
                SetProperty(ref _datum, value);
                CheckButtons();
            }
        }

        /// <summary>
        /// Every assignment recomputes DatumVonString and ParamDatumVon for the current interval
        /// type.
        /// </summary>
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set
            {
                SetProperty(ref _datumVon, value);
                UpdateBerichtsparameter("DatumVon");
            }
        }

        /// <summary>
        /// Every assignment recomputes DatumBisString and ParamDatumBis for the current interval
        /// type.
        /// </summary>
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set
            {
                SetProperty(ref _datumBis, value);
                UpdateBerichtsparameter("DatumBis");
            }
        }

        public DateTime ParamDatumVon
        {
            get { return _paramDatumVon; }
            set { SetProperty(ref _paramDatumVon, value); }
        }

        public DateTime ParamDatumBis
        {
            get { return _paramDatumBis; }
            set { SetProperty(ref _paramDatumBis, value); }
        }

        /// <summary>
        /// Must be set before any button click or refresh chain, since those handlers call it
        /// without a null check.
        /// </summary>
        public PageLohnAuswertungStatistiklistePivot ParentPage { get; set; }

        public RadObservableCollection<DataLohnAuswertungFelderStatistikliste> StatistikListe
        {
            get { return _statistikListe; }
            set { SetProperty(ref _statistikListe, value); }
        }

        public DateTime ParamDateBis { get; set; }

        /// <summary>
        /// Created on first access and then reused; it runs ExecuteResetFilter.
        /// </summary>
        public DelegateCommand CommdResetFilter
        {
            get
            {
                return _commdResetFilter ?? (_commdResetFilter = new DelegateCommand(ExecuteResetFilter));
            }
        }

        /// <summary>
        /// Set only in the constructor; it identifies the report setting for every request.
        /// </summary>
        private int _bridalorAuswertungenEinstellungenLfdNr { get; }
        /// <summary>
        /// Written by the export dialog and read by the Export branch of EndRefresh.
        /// </summary>
        public string Dateiname { get; private set; }
        /// <summary>
        /// Shows the settings and delete buttons only when IsModify is set. It also hides the end
        /// picker and puts both pickers into month selection.
        /// </summary>
        public void CheckButtons()
        {
            if (ButtonSettings != null)
            {
                ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            }

            if (ButtonDelete != null)
            {
                ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            }

            IsDatumBisVisible = false;

            if (ParentPage != null)
            {
                ParentPage.dateTimeVon.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
                ParentPage.dateTimeBis.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
            }
        }

        /// <summary>
        /// Reloads data only when the confirmed lookup is bound to a MyLBAuswertungFilter; other
        /// lookups do nothing.
        /// </summary>
        internal void OnConfirm(MyBridalorAuswertungFilterLookup lookup)
        {
            if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
            {
                ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
            }
        }

        /// <summary>
        /// On first access it creates the provider with its own description provider and attaches
        /// the field filter handler, so the field list is restricted from the first load.
        /// </summary>
        public LocalDataSourceProvider MyLocalDataSourceProvider
        {
            get
            {
                if (_myLocalDataSourceProvider == null)
                {
                    _myLocalDataSourceProvider = new LocalDataSourceProvider();
                    LocalDataSourceFieldDescriptionsProvider descriptionProvider = new LocalDataSourceFieldDescriptionsProvider();
                    descriptionProvider.AddingContainerNode += descriptionProvider_AddingContainerNode;
                    _myLocalDataSourceProvider.FieldDescriptionsProvider = descriptionProvider;
                }

                return _myLocalDataSourceProvider;
            }
            set { SetProperty(ref _myLocalDataSourceProvider, value); }
        }
    }
}
