/*
 * Drives a report page that loads an evaluation's set-up and rows from a web API, shows them in a
 * grid whose columns come from the returned field list, and exports the same query as an Excel
 * file. BeginRefresh and EndRefresh receive the same action: BeginRefresh sends the web request
 * and keeps the response in _result, and EndRefresh applies it to the page. A RefreshChildPage
 * action loads the set-up (title, fields, filter lookups, interval kind) and then chains an
 * Execute, which fetches the rows. The period combo sets DatumVon and DatumBis through
 * UpdateDatumZeitraum. Each date change recomputes the display text and the request parameters in
 * UpdateBerichtsparameter, depending on the interval kind of the loaded result.
 */
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Auswertungen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using CalendarState = Telerik.Windows.Controls.Calendar.DateSelectionMode;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// 
    /// 
    /// Achtung: Diese Klasse wurde erstellt, da Spaltenfilter im RadGridView mit RadObservableCollection nicht zuverlässig funktionieren!
    /// 
    /// 
    /// </summary>
    public class ModelLohnAuswertungLohnentwicklung : ModelLohnAuswertungViewBase
    {
        /// <summary>
        /// Response of the last web call. BeginRefresh resets it to null and fills it, and
        /// EndRefresh reads it for the same action, so it only has meaning between those two calls.
        /// </summary>
        private LohnResult _result;
        private string _auswertungname;
        private RadObservableCollection<ImageButton> _buttons;
        private ImageButton _buttonSettings;
        private ImageButton _buttonDelete;
        private RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung> _lohnAuswertungFelderMitarbeiterLohnentwicklung;
        private DelegateCommand _commdResetFilter;
        private string _datumVonString;
        private string _datumBisString;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private DateTime _datum;
        /// <summary>
        /// Request overrides for the date range. GetLohnRequestParam sends DatumVon or DatumBis
        /// instead whenever the matching field is still DateTime.MinValue.
        /// </summary>
        private DateTime _paramDatumVon;
        private DateTime _paramDatumBis;

        public ModelLohnAuswertungLohnentwicklung(int bridalorAuswertungenEinstellungenLfdNr)
        {
            // The result object must exist before Datum, DatumVon and DatumBis are assigned below,
            // because their setters run CheckButtons and UpdateBerichtsparameter, which read
            // IsModify and AuswertungsintervallListen from it.
            LohnAuswertungAusfuehrenResult = new();
            LohnAuswertungAusfuehrenRequest = new();
            _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;
            // Created as ObservableItemCollection, the derived Telerik type, and later filled by
            // EndRefresh through Replace on this instance.
            LohnAuswertungFelderMitarbeiterLohnentwicklung = new ObservableItemCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>();
            // Setting Datum runs CheckButtons. ParentPage is still null here, so only the button
            // visibility and IsDatumBisVisible are touched.
            Datum = DateTime.Now.Date.BeginOfMonth();
            // The PropertyChanged handler is attached only at the end of the constructor, so this
            // selection does not run UpdateDatumZeitraum; the matching previous-month range is
            // assigned directly on the next two lines. If TableDatumZeitraum is null or has no
            // such entry, no period is selected.
            SelectedZeitraum = TableDatumZeitraum?.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat);
            DatumVon = DateTime.Now.AddMonths(-1).Date.BeginOfMonth();
            DatumBis = DateTime.Now.AddMonths(-1).Date.EndOfMonth();

            ImageButton imgPrint = new()
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                GlyphNumber = "&#xe6a8;",
                Margin = new Thickness(0, 5, 10, 0),
            };
            ImageButton imgUpdate = new()
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                GlyphNumber = "&#xe103;",
                Margin = new Thickness(0, 5, 10, 0),
            };

            // Export asks for a target file and then starts an Export refresh. Refresh reruns the
            // query with the current dates and filters.
            imgPrint.Click += BtnExport_Click;
            imgUpdate.Click += BtnRefreshOnClick;

            Buttons.Add(imgPrint);
            Buttons.Add(imgUpdate);

            // From here on, every change of SelectedZeitraum recomputes DatumVon and DatumBis.
            PropertyChanged += ModelLohnAuswertungLohnentwicklung_PropertyChanged;
        }

        private void ModelLohnAuswertungLohnentwicklung_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedZeitraum))
            {
                // A null selection leaves the current dates unchanged.
                if (SelectedZeitraum != null)
                {
                    UpdateDatumZeitraum(SelectedZeitraum.Wert);
                }
            }
        }

        private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // The chosen path is only remembered here. The file is written in EndRefresh after the
            // server has returned the Excel content for the Export action. Cancelling the dialog
            // starts no request.
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            dlg.FileName = $"{MyGlobal.GetTranslation("GlobalHeader-AuswertungMitarbeiterliste")}.xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";

            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Dateiname = dlg.FileName;

                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Settings number given to the constructor. Every request built in BeginRefresh carries it
        /// as FkBridalorAuswertungenEinstellungenLfdNr.
        /// </summary>
        private int _bridalorAuswertungenEinstellungenLfdNr { get; }
        public string Dateiname { get; private set; }
        /// <summary>
        /// Lazily created toolbar button list; the constructor adds the export and refresh buttons.
        /// </summary>
        public RadObservableCollection<ImageButton> Buttons => _buttons ?? (_buttons = []);

        #region Properties

        public string Auswertungname
        {
            get => _auswertungname;
            set => SetProperty(ref _auswertungname, value);
        }

        /// <summary>
        /// The delete and settings buttons start collapsed. CheckButtons shows them only when the
        /// loaded result has IsModify set.
        /// </summary>
        public ImageButton ButtonDelete => _buttonDelete ?? (_buttonDelete = new ImageButton { Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"), GlyphNumber = "&#xe11b;", Margin = new Thickness(0, 5, 10, 0), Visibility = Visibility.Collapsed});

        public ImageButton ButtonSettings => _buttonSettings ?? (_buttonSettings = new ImageButton { Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"), GlyphNumber = "&#xe13a;", Margin = new Thickness(0, 5, 10, 0), Visibility = Visibility.Collapsed});

        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }

        public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

        public RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung> LohnAuswertungFelderMitarbeiterLohnentwicklung
        {
            get => _lohnAuswertungFelderMitarbeiterLohnentwicklung;
            set => SetProperty(ref _lohnAuswertungFelderMitarbeiterLohnentwicklung, value);
        }

        public string DatumVonString
        {
            get => _datumVonString;
            set => SetProperty(ref _datumVonString, value);
        }

        public string DatumBisString
        {
            get => _datumBisString;
            set => SetProperty(ref _datumBisString, value);
        }

        /// <summary>
        /// Besides storing the value, every assignment re-evaluates button visibility through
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
        /// Each assignment, whether from the date picker or from UpdateDatumZeitraum, recomputes
        /// DatumVonString and ParamDatumVon through UpdateBerichtsparameter.
        /// </summary>
        public DateTime DatumVon
        {
            get => _datumVon;
            set
            {
                SetProperty(ref _datumVon, value);
                UpdateBerichtsparameter(nameof(DatumVon));
            }
        }

        public DateTime DatumBis
        {
            get => _datumBis;
            set
            {
                SetProperty(ref _datumBis, value);
                UpdateBerichtsparameter(nameof(DatumBis));
            }
        }

        /// <summary>
        /// When set, these are the values actually sent to the server. DateTime.MinValue means no
        /// override; see GetLohnRequestParam.
        /// </summary>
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

        public DateTime ParamDateBis { get; set; }

        public DelegateCommand CommdResetFilter => _commdResetFilter ?? (_commdResetFilter = new DelegateCommand(ExecuteResetFilter));

        #endregion Properties

        public drateTro.LohnAuswertungenPagesNeu.PageLohnAuswertungLohnentwicklung ParentPage { get; internal set; }
        /// <summary>
        /// Period kind captured when an Execute request starts, so EndRefresh can select it again
        /// after UpdateComboZeitraum has rebuilt the period list. It stays null until the first
        /// Execute.
        /// </summary>
        public MyGlobalEnums.eDatumZeitraumArt? StateZeitraum { get; private set; }

        /// <summary>
        /// Performs the web call for an action and keeps the response in _result for EndRefresh.
        /// Apart from StateZeitraum on Execute, no state is changed here.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    {
                        // Loading the set-up needs only the settings number, with no dates or
                        // filters. The response supplies the title, field list, filter lookups and
                        // interval kind that later steps use.
                        LohnRequest request = new();
                        request.LohnAuswertungAusfuehrenRequest = new();
                        request.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;

                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteLohnentwicklungParams, request);
                    }
                    break;

                case MyPageBackgroundWorker.eAction.Export:
                    {
                        LohnRequest request = GetLohnRequestParam();
                        // Uses the same parameters as Execute, plus the flag that makes the server
                        // return the Excel file bytes in Content.
                        request.IsCreateExcelFile = true;

                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteLohnentwicklung, request);
                    }
                    break;

                case MyPageBackgroundWorker.eAction.Execute:
                    {
                        StateZeitraum = SelectedZeitraum?.Wert;

                        LohnRequest request = GetLohnRequestParam();

                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteLohnentwicklung, request);
                    }
                    break;

            }
        }

        /// <summary>
        /// Builds the request for Execute and Export. For example, if ParamDatumVon is still
        /// DateTime.MinValue, the request's DatumVon is the picker's DatumVon; otherwise the
        /// parameter computed by UpdateBerichtsparameter wins. PrepareFilter then adds the filter
        /// state held by the base class.
        /// </summary>
        private LohnRequest GetLohnRequestParam()
        {
            LohnRequest request = new();
            request.LohnAuswertungAusfuehrenRequest = new() { FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr };
            request.LohnAuswertungAusfuehrenRequest.DatumVon = ParamDatumVon == DateTime.MinValue ? DatumVon : ParamDatumVon;
            request.LohnAuswertungAusfuehrenRequest.DatumBis = ParamDatumBis == DateTime.MinValue ? DatumBis : ParamDatumBis;

            PrepareFilter(request.LohnAuswertungAusfuehrenRequest);
            return request;
        }

        /// <summary>
        /// Applies _result for the action that BeginRefresh just handled.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    {
                        // The lookups are cleared and rebuilt from the new result, so filters from
                        // an earlier set-up load do not remain.
                        FilterLookups.Clear();
                        LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                        LohnAuswertungAusfuehrenRequest.Clear();

                        // The title changes only when the result carries a global name; otherwise
                        // the previous title stays.
                        if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                        {
                            ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"), LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                        }

                        if (LohnAuswertungAusfuehrenResult != null)
                        {
                            CreateFilterLookups(LohnAuswertungAusfuehrenResult);
                        }

                        // Loading the set-up chains directly into an Execute, so opening the page
                        // first fetches the field definitions and then the rows.
                        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);

                    }
                    break;

                case MyPageBackgroundWorker.eAction.Export:
                    {
                        // No content means the server produced no file. The method then returns
                        // without a message, and the chosen file is not created.
                        if (_result?.Content == null)
                        {
                            return;
                        }

                        try
                        {
                            // File.WriteAllBytes replaces an existing file, and the dialog did not
                            // ask because OverwritePrompt is off. Any I/O error is reported
                            // through DlgException instead of propagating.
                            File.WriteAllBytes(Dateiname, _result.Content);
                            MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                        }
                        catch (Exception ex)
                        {
                            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                        }
                    }
                    break;

                case MyPageBackgroundWorker.eAction.Execute:
                    {
                        // Old columns are removed before the new field list is applied, so a
                        // changed set of fields does not leave stale columns behind.
                        ParentPage.AuswertungGrid.Columns.Clear();
                        LohnAuswertungFelderMitarbeiterLohnentwicklung.Replace(_result.LohnAuswertungFelderMitarbeiterLohnentwicklung);
                        // A null row list from the server becomes an empty collection rather than
                        // a null Mitarbeiterliste.
                        Mitarbeiterliste = new RadObservableCollection<DataLohnAuswertungFelderMitarbeiterBase>(_result.LohnAuswertungFelderMitarbeiterLohnentwicklung ?? new List<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>());

                        GridViewColumnCollection gridColumns = new();

                        if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
                        {
                            // Adds one column per returned field, in the server's order. The
                            // StichtagDaten column also gets a converter that formats by the
                            // evaluation's interval kind, using Unbekannt when no result is
                            // loaded.
                            foreach (var lookup in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
                            {
                                GridViewAuswertungFeldColumn column = CreateColumn(lookup);

                                if (column.LohnAuswertungAusfuehrenFeld.PropertyName == "StichtagDaten")
                                {
                                    column.DataMemberBinding.Converter = new MyAuswertungStichdatenFormatter(LohnAuswertungAusfuehrenResult?.AuswertungsintervallListen ?? MyGlobalEnums.eAuswertungsintervallListen.Unbekannt);
                                }

                                gridColumns.Add(column);
                            }
                        }

                        GridColumns = gridColumns;

                        // The period combo is rebuilt for the interval kind, and the kind stored
                        // in StateZeitraum is then looked up again in the filtered list. If this
                        // raises PropertyChanged, the handler recomputes DatumVon and DatumBis for
                        // that period. If the kind is no longer offered, FirstOrDefault yields
                        // null and the handler leaves the dates alone.
                        UpdateComboZeitraum(LohnAuswertungAusfuehrenResult.AuswertungsintervallListen);
                        if (StateZeitraum != null)
                        {
                            SelectedZeitraum = FilteredDatumZeitraum?.FirstOrDefault(a=>a.Wert == (MyGlobalEnums.eDatumZeitraumArt)StateZeitraum);
                        }
                        // CheckButtons hides the end date. The two UpdateBerichtsparameter calls
                        // must come after it, because the range interval kinds set
                        // IsDatumBisVisible back to true there.
                        CheckButtons();
                        UpdateBerichtsparameter(nameof(DatumVon));
                        UpdateBerichtsparameter(nameof(DatumBis));
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps a period kind to a concrete DatumVon/DatumBis pair relative to the current time,
        /// and each assignment runs UpdateBerichtsparameter. Kinds without a case, such as
        /// Benutzerdefiniert, leave both dates unchanged, which keeps dates the user picked by
        /// hand.
        /// </summary>
        internal void UpdateDatumZeitraum(MyGlobalEnums.eDatumZeitraumArt zeitraumArt)
        {
            switch (zeitraumArt)
            {
                case MyGlobalEnums.eDatumZeitraumArt.Heute:
                    // Heute and Gestern use DateTime.Now including its time of day, not only its
                    // Date part.
                    DatumVon = DateTime.Now;
                    DatumBis = DateTime.Now;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuelleWoche:
                    var res = DateTime.Now.GetCurrentWeekDateRange();
                    DatumVon = res.Item1;
                    DatumBis = res.Item2;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat:
                    DatumVon = DateTime.Now.BeginOfMonth();
                    DatumBis = DateTime.Now.EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal:
                    var range = MyDateTimeExtensions.GetQuarterDateRange((DateTime.Now).GetQuarter());
                    DatumVon = range.BeginnDesQuartal;
                    DatumBis = range.EndeDesQuartal;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr:
                    DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
                    DatumBis = new DateTime(DateTime.Now.Year, 12, 31);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahrBisHeute:
                    DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.Gestern:
                    DatumVon = DateTime.Now.AddDays(-1);
                    DatumBis = DateTime.Now.AddDays(-1);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzteWoche:
                    // Takes the week that contains the day seven days back, as
                    // GetCurrentWeekDateRange defines that week.
                    res = DateTime.Now.AddDays(-7).GetCurrentWeekDateRange();
                    DatumVon = res.Item1;
                    DatumBis = res.Item2;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzterMonat:
                    DatumVon = DateTime.Now.AddMonths(-1).BeginOfMonth();
                    DatumBis = DateTime.Now.AddMonths(-1).EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal:
                    // Previous quarter with a year wrap. In quarter 1 the result is quarter 4,
                    // taken from a date one year back; in quarter 3 it is quarter 2 of the current
                    // year.
                    int quarter = DateTime.Now.GetQuarter() == 1 ? 4 : DateTime.Now.GetQuarter() - 1;
                    if (quarter == 4)
                    {
                        var rangeX = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now.AddYears(-1), quarter);
                        DatumVon = rangeX.BeginnDesQuartal;
                        DatumBis = rangeX.EndeDesQuartal;
                    }
                    else
                    {
                        var rangeX = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now, quarter);
                        DatumVon = rangeX.BeginnDesQuartal;
                        DatumBis = rangeX.EndeDesQuartal;
                    }
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahr:
                    DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
                    DatumBis = new DateTime(DateTime.Now.AddYears(-1).Year, 12, 31);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahrBisHeute:
                    DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;

            }
        }

        /// <summary>
        /// Called with the name of the date property that changed. Only that date is evaluated, the
        /// other stays DateTime.MinValue, and only the matching string and parameter are written at
        /// the end. The interval kind of the loaded result decides the label, the visibility of the
        /// end date and whether a parameter date is produced.
        /// </summary>
        private void UpdateBerichtsparameter(string datumProperty)
        {
            DateTime vonDatum = DateTime.MinValue;
            DateTime bisDatum = DateTime.MinValue;

            DateTime vonParamDatum = DateTime.MinValue;
            DateTime bisParamDatum = DateTime.MinValue;

            string datumString = "";

            if (datumProperty == nameof(DatumVon))
            {
                vonDatum = DatumVon;
            }
            else if (datumProperty == nameof(DatumBis))
            {
                bisDatum = DatumBis;
            }

            switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
            {
                // An unknown interval shows "-" unless a period is selected, in which case the
                // block after the switch replaces it.
                case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                    datumString = "-";
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");
                    if (vonDatum > DateTime.MinValue)
                    {
                        ParamDatumVon = new DateTime(vonDatum.Year, vonDatum.Month, 1);
                        vonParamDatum = vonDatum;
                    }
                    if (bisDatum > DateTime.MinValue)
                    {
                        ParamDatumBis = new DateTime(bisDatum.Year, bisDatum.Month, 1);
                        ParamDateBis = bisDatum;
                    }
                    break;

                // For example, a change of DatumVon in this mode makes DatumVonString the month
                // name and year in the current culture, and ParamDatumVon becomes the picked date
                // itself.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    if (vonDatum > DateTime.MinValue)
                    {
                        datumString = vonDatum.ToString("MMMM yyyy");
                    }
                    if (bisDatum > DateTime.MinValue)
                    {
                        datumString = bisDatum.ToString("MMMM yyyy");
                    }
                    vonParamDatum = vonDatum;
                    bisParamDatum = bisDatum;

                    IsDatumBisVisible = true;

                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    if (vonDatum > DateTime.MinValue)
                    {
                        ParamDatumVon = new DateTime(vonDatum.Year, vonDatum.Month, 1);
                        vonParamDatum = vonDatum;
                    }
                    if (bisDatum > DateTime.MinValue)
                    {
                        ParamDatumBis = new DateTime(bisDatum.Year, bisDatum.Month, 1);
                        bisParamDatum = bisDatum;
                    }

                    break;

                // No parameter date is computed here, so ParamDatumVon or ParamDatumBis ends as
                // DateTime.MinValue and the request falls back to DatumVon or DatumBis.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    break;

            }

            // With a period selected, the text always shows the month and year of the changed
            // date, overriding what the interval switch produced.
            if (SelectedZeitraum?.Wert != null)
            {
                if (vonDatum > DateTime.MinValue)
                {
                    datumString = $"{vonDatum.ToString("MMMM yyyy")}";
                }
                else if (bisDatum > DateTime.MinValue)
                {
                    datumString = $"{bisDatum.ToString("MMMM yyyy")}";
                }
            }

            // Writes back only the side that changed, so an update of DatumBis leaves
            // DatumVonString and ParamDatumVon untouched.
            switch (datumProperty)
            {
                case nameof(DatumVon):
                    DatumVonString = datumString;
                    ParamDatumVon = vonParamDatum;
                    break;
                case nameof(DatumBis):
                    DatumBisString = datumString;
                    ParamDatumBis = bisParamDatum;
                    break;
            }
        }

        /// <summary>
        /// Syncs the toolbar and date pickers with the loaded result.
        /// LohnAuswertungAusfuehrenResult must be non-null, since IsModify is read without a check.
        /// </summary>
        public void CheckButtons()
        {
            if (ButtonSettings != null)
            {
                ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
            if (ButtonDelete != null)
            {
                ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }

            // Resets the end date to hidden; UpdateBerichtsparameter shows it again for the
            // interval kinds that use a range.
            IsDatumBisVisible = false;

            if (ParentPage != null)
            {
                // Both pickers select whole months. This is skipped while ParentPage is not yet
                // assigned, as during the constructor.
                ParentPage.dateTimeVon.DateSelectionMode = CalendarState.Month;
                ParentPage.dateTimeBis.DateSelectionMode = CalendarState.Month;
            }
        }

        internal void OnConfirm(MyBridalorAuswertungFilterLookup lookup)
        {
            // Reruns the query only for confirmations that come from an evaluation filter; other
            // lookups are ignored.
            if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
            {
                ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
            }
        }

        /// <summary>
        /// Called when a date is set by hand. Switching the combo to Benutzerdefiniert runs
        /// UpdateDatumZeitraum, which has no case for that kind, so the manual dates stay. If that
        /// kind is missing from the filtered list, the selection becomes null, which the handler
        /// also ignores.
        /// </summary>
        internal void OnDatumManuellGeaendert()
        {
            SelectedZeitraum = FilteredDatumZeitraum.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert);
        }
    }
}
