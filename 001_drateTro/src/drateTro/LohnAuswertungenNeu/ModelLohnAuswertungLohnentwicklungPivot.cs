/*
 * Drives a pivot-grid evaluation of employee salary development: it asks the server for an
 * evaluation's definition and rows, and shows the rows in a Telerik pivot data provider. The
 * parent page calls RefreshData with an action, and BeginRefresh and EndRefresh handle that
 * action. BeginRefresh makes the web API call and stores the response in _result, and EndRefresh
 * applies that response to the bound properties. The sequence starts with RefreshChildPage, which
 * loads the definition and filter lookups and then chains an Execute; Export repeats the query
 * with an Excel file request and writes the returned bytes to disk. The date pickers feed
 * UpdateBerichtsparameter, which turns each picked date into a display text and a server date
 * depending on the evaluation's interval type.
 */
#nullable enable
using System;
using System.Linq;
using System.Net.Http;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Auswertungen;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;
using drateTro.LohnAuswertungenPagesNeu;
using Window = System.Windows.Window;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using Newtonsoft.Json;
using System.IO;
using Telerik.Windows.Controls.Grid.Export;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;

namespace drateTro.LohnAuswertungenNeu;

public class ModelLohnAuswertungLohnentwicklungPivot : ModelLohnAuswertungViewBase
{
    #region Private Felder

    /// <summary>
    /// Built lazily by MyLocalDataSourceProvider so that the field-filtering handler is attached
    /// when it is created.
    /// </summary>
    private Telerik.Pivot.Core.LocalDataSourceProvider? _myLocalDataSourceProvider;
    /// <summary>
    /// Response of the latest web API call; BeginRefresh clears it and fills it, and EndRefresh
    /// reads it for the same action.
    /// </summary>
    private LohnResult? _result;

    private string? _auswertungname;
    private RadObservableCollection<ImageButton>? _buttons;
    private ImageButton? _buttonSettings;
    private ImageButton? _buttonDelete;
    private RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>? _lohnAuswertungFelderMitarbeiterLohnentwicklung;


    private DelegateCommand? _commdResetFilter;

    private string? _datumVonString;
    private string? _datumBisString;
    /// <summary>
    /// DatumVon and DatumBis hold the raw picker values; ParamDatumVon and ParamDatumBis hold the
    /// interval-aligned dates that are sent to the server.
    /// </summary>
    private DateTime _datumVon;
    private DateTime _datumBis;
    private DateTime _datum;
    private DateTime _paramDatumVon;
    private DateTime _paramDatumBis;

    private RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>? _lohnentwicklungListe;


    #endregion

    /// <summary>
    /// The number identifies the saved evaluation settings and goes into every request this model
    /// sends.
    /// </summary>
    public ModelLohnAuswertungLohnentwicklungPivot(int bridalorAuswertungenEinstellungenLfdNr)
    {
        // These objects must exist before the date properties are assigned below, because those
        // setters call CheckButtons and UpdateBerichtsparameter, which read
        // LohnAuswertungAusfuehrenResult.
        LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
        LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();

        _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

        LohnAuswertungFelderMitarbeiterLohnentwicklung = new ObservableItemCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>() { };


        // Datum defaults to the first day of the current month, and the range defaults to the
        // whole previous month; each assignment already runs the setter side effects once.
        Datum = System.DateTime.Now.Date.BeginOfMonth();
        DatumVon = System.DateTime.Now.AddMonths(-1).Date.BeginOfMonth();
        DatumBis = System.DateTime.Now.AddMonths(-1).Date.EndOfMonth();


        var btnExport = new ImageButton()
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
            GlyphNumber = "&#xe6a8;",
            Margin = new Thickness(0, 5, 10, 0)
        };
        var btnRefresh = new ImageButton()
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
            GlyphNumber = "&#xe103;",
            Margin = new Thickness(0, 5, 10, 0)
        };

        // Both handlers only start a refresh through ParentPage; the actual work happens later in
        // BeginRefresh and EndRefresh.
        btnExport.Click += BtnExport_Click;
        btnRefresh.Click += BtnRefreshOnClick;

        // Export appears first in the toolbar and Refresh second.
        Buttons.Add(btnExport);
        Buttons.Add(btnRefresh);




        IsBerichtsparameterBlockAnzeigen = true;
    }

    /// <summary>
    /// Reruns the query with the current parameters and does not reload the evaluation definition.
    /// </summary>
    private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
    {
        ParentPage.RefreshData(eAction.Execute);
    }


    /// <summary>
    /// Asks for a target file and then starts an Export refresh; if the dialog is cancelled,
    /// nothing is requested.
    /// </summary>
    private void BtnExport_Click(object sender, RoutedEventArgs e)
    {
        var saveDialog = new System.Windows.Forms.SaveFileDialog();
        saveDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
        saveDialog.FileName = MyGlobal.GetTranslation("GlobalHeader-AuswertungMitarbeiterliste") + ".xlsx";
        saveDialog.FilterIndex = 0;
        saveDialog.CreatePrompt = false;
        // No overwrite prompt is shown, and File.WriteAllBytes in EndRefresh replaces an existing
        // file without asking.
        saveDialog.OverwritePrompt = false;
        saveDialog.CheckPathExists = true;
        saveDialog.DefaultExt = "xlsx";
        saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


        if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Stored before the refresh starts because EndRefresh(Export) needs the path to write
            // the server's bytes.
            Dateiname = saveDialog.FileName;
            ParentPage.RefreshData(eAction.Export);
        }
    }

    private void BtnPrint_Click(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Only does the server round trip and stores the result in _result; all UI state is updated in
    /// EndRefresh. An action not listed here leaves _result null.
    /// </summary>
    public override void BeginRefresh(eAction action)
    {
        _result = null;

        switch (action)
        {
            // Sends only the settings number and no dates, to fetch the evaluation's parameters
            // and definition.
            case eAction.RefreshChildPage:
                {
                    LohnRequest request = new LohnRequest
                    {
                        LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest()
                        {
                            FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr
                        }
                    };
                    _result = WebApiLohn.Execute(eCommand.SelectLohnAuswertungMitarbeiterlisteLohnentwicklungParams, request);
                    break;
                }
            // Uses the same request as Execute plus the Excel flag, so the exported file reflects
            // the current dates and filters.
            case eAction.Export:
                {
                    LohnRequest request = GetLohnRequestParam();
                    request.IsCreateExcelFile = true;
                    _result = WebApiLohn.Execute(eCommand.SelectLohnAuswertungMitarbeiterlisteLohnentwicklung, request);
                    break;
                }
            case eAction.Execute:
                {
                    LohnRequest request = GetLohnRequestParam();

                    _result = WebApiLohn.Execute(eCommand.SelectLohnAuswertungMitarbeiterlisteLohnentwicklung, request);
                    break;
                }
        }
    }

    /// <summary>
    /// Builds the query request from the settings number, the effective date range and the filters
    /// that are currently selected.
    /// </summary>
    private LohnRequest GetLohnRequestParam()
    {
        LohnRequest request = new LohnRequest
        {
            LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest()
            {
                FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr,
            }
        };
        // ParamDatumVon stays DateTime.MinValue when UpdateBerichtsparameter produced no interval
        // date, for example for the Unbekannt interval. The raw picker date is sent in that case;
        // the same rule applies to the end date.
        request.LohnAuswertungAusfuehrenRequest.DatumVon = ParamDatumVon == DateTime.MinValue ? DatumVon : ParamDatumVon;
        request.LohnAuswertungAusfuehrenRequest.DatumBis = ParamDatumBis == DateTime.MinValue ? DatumBis : ParamDatumBis;
        PrepareFilter(request.LohnAuswertungAusfuehrenRequest);
        return request;
    }

    /// <summary>
    /// Applies _result from the matching BeginRefresh to the model and page.
    /// </summary>
    public override void EndRefresh(eAction action)
    {
        switch (action)
        {
            case eAction.RefreshChildPage:
            {
                {
                    // Clears the old lookups before the new definition is copied in, so that
                    // lookups from a previous evaluation do not remain.
                    FilterLookups.Clear();
                    LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                    LohnAuswertungAusfuehrenRequest.Clear();

                    // The title is only changed when the server returned a global name; otherwise
                    // the previous title stays.
                    if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                    {
                        ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"), LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                    }

                    if (LohnAuswertungAusfuehrenResult != null)
                    {
                        // Builds the filter lookups from the freshly copied definition before the
                        // data query below is triggered, so that query can include them.
                        CreateFilterLookups(LohnAuswertungAusfuehrenResult);
                    }

                    // Chains straight into loading the rows, so one RefreshChildPage produces both
                    // the definition and the data.
                    ParentPage.RefreshData(eAction.Execute);
                }
                break;
            }

            case eAction.Export:
                // No file content returned means nothing is written and no message is shown.
                if (_result?.Content == null)
                {
                    return;
                }

                try
                {
                    // Write errors are caught and reported in an error dialog instead of being
                    // passed on to the caller.
                    File.WriteAllBytes(Dateiname, _result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }

                break;


            case eAction.Execute:
                if (LohnAuswertungFelderMitarbeiterLohnentwicklung == null)
                {
                    LohnAuswertungFelderMitarbeiterLohnentwicklung.Replace(_result.LohnAuswertungFelderMitarbeiterLohnentwicklung);
                }
                else
                {
                    LohnAuswertungFelderMitarbeiterLohnentwicklung.Clear();
                    LohnAuswertungFelderMitarbeiterLohnentwicklung.AddRange(_result.LohnAuswertungFelderMitarbeiterLohnentwicklung);
                }


                // The pivot gets a fresh collection copied from the list, so it receives a new
                // ItemsSource instance on every run.
                MyLocalDataSourceProvider.ItemsSource = new RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>(LohnAuswertungFelderMitarbeiterLohnentwicklung);
                // Order matters: CheckButtons hides the end-date picker, and the two
                // UpdateBerichtsparameter calls show it again for every interval except Unbekannt
                // and EinMonat. They also recompute the display texts and parameter dates against
                // the interval type that was just loaded.
                CheckButtons();
                UpdateBerichtsparameter(nameof(DatumVon));
                UpdateBerichtsparameter(nameof(DatumBis));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Cancels any pivot field node whose name does not match a PropertyName in the loaded
    /// AuswertungFelder, so the field list only offers fields that the evaluation defines.
    /// </summary>
    private void descriptionProvider_AddingContainerNode(object sender, Telerik.Pivot.Core.Fields.ContainerNodeEventArgs e)
    {
        if (LohnAuswertungAusfuehrenResult.AuswertungFelder.FirstOrDefault(a => a.PropertyName == e.ContainerInfo.Name) == null)
        {
            e.Cancel = true;
        }
    }


    #region Berichtsparameter

    /// <summary>
    /// Turns DatumVon or DatumBis into a display text and an aligned server date for the current
    /// interval type. Each call writes back only the side that was passed in. Example for a
    /// two-month interval with DatumVon in month 5: datumVonTemp becomes the 1st of May, the text
    /// covers May to June, and ParamDatumVon is set to the 1st of May.
    /// </summary>
    private void UpdateBerichtsparameter(string datumProperty)
    {
        DateTime datumTemp = DateTime.MinValue;
        DateTime datumVonTemp = DateTime.MinValue;
        DateTime datumBisTemp = DateTime.MinValue;
        string textTemp = "";

        // Any name other than DatumVon or DatumBis leaves datumTemp at MinValue, and the final
        // switch then writes nothing.
        switch (datumProperty == nameof(DatumVon))
        {
            case true:
                datumTemp = DatumVon;
                break;
            case false when datumProperty == nameof(DatumBis):
                datumTemp = DatumBis;
                break;
        }


        switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
        {
            // Leaves both temporary dates at MinValue, so the parameter date becomes MinValue and
            // GetLohnRequestParam falls back to the raw picker date.
            case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                textTemp = "-";
                break;
            case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");
                textTemp = datumTemp.ToString("MMMM yyyy");
                // This is the only branch that sets both parameters at once, to the first of the
                // "from" picker's month. The switch at the end then overwrites the side being
                // updated with that picker's date itself.
                datumTemp = DatumVon;
                ParamDatumVon = new DateTime(datumTemp.Year, datumTemp.Month, 1);
                ParamDatumBis = new DateTime(datumTemp.Year, datumTemp.Month, 1);
                datumVonTemp = datumTemp;
                datumBisTemp = datumTemp;
                break;
            // Keeps the picked date unchanged as the server date, while the text shows only month
            // and year.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                textTemp = datumTemp.ToString("MMMM yyyy");
                datumVonTemp = datumTemp;
                datumBisTemp = datumTemp;
                IsDatumBisVisible = true;
                break;
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                IsDatumBisVisible = true;
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                DateTime quarter = new DateTime(datumTemp.Year, 1, 1);

                // Months are grouped in fixed pairs starting at January (1–2, 3–4, … 11–12). Month
                // 10, for example, gives September to October, and both server dates are the first
                // day of those months.
                switch (datumTemp.Month)
                {
                    case 1:
                    case 2:
                        quarter = new DateTime(datumTemp.Year, 1, 1);
                        textTemp = $"{quarter.ToString("MMMM yyyy")} - {quarter.AddMonths(1).ToString("MMMM yyyy")}";
                        datumVonTemp = new DateTime(quarter.Year, 1, 1);
                        datumBisTemp = new DateTime(quarter.Year, 2, 1);
                        break;
                    case 3:
                    case 4:
                        quarter = new DateTime(datumTemp.Year, 3, 1);
                        textTemp = $"{quarter.ToString("MMMM yyyy")} - {quarter.AddMonths(1).ToString("MMMM yyyy")}";
                        datumVonTemp = new DateTime(quarter.Year, 3, 1);
                        datumBisTemp = new DateTime(quarter.Year, 4, 1);
                        break;
                    case 5:
                    case 6:
                        quarter = new DateTime(datumTemp.Year, 5, 1);
                        textTemp = $"{quarter.ToString("MMMM yyyy")} - {quarter.AddMonths(1).ToString("MMMM yyyy")}";
                        datumVonTemp = new DateTime(quarter.Year, 5, 1);
                        datumBisTemp = new DateTime(quarter.Year, 6, 1);
                        break;
                    case 7:
                    case 8:
                        quarter = new DateTime(datumTemp.Year, 7, 1);
                        textTemp = $"{quarter.ToString("MMMM yyyy")} - {quarter.AddMonths(1).ToString("MMMM yyyy")}";
                        datumVonTemp = new DateTime(quarter.Year, 7, 1);
                        datumBisTemp = new DateTime(quarter.Year, 8, 1);
                        break;
                    case 9:
                    case 10:
                        quarter = new DateTime(datumTemp.Year, 9, 1);
                        textTemp = $"{quarter.ToString("MMMM yyyy")} - {quarter.AddMonths(1).ToString("MMMM yyyy")}";
                        datumVonTemp = new DateTime(quarter.Year, 9, 1);
                        datumBisTemp = new DateTime(quarter.Year, 10, 1);
                        break;
                    case 11:
                    case 12:
                        quarter = new DateTime(datumTemp.Year, 11, 1);
                        textTemp = $"{quarter.ToString("MMMM yyyy")} - {quarter.AddMonths(1).ToString("MMMM yyyy")}";
                        datumVonTemp = new DateTime(quarter.Year, 11, 1);
                        datumBisTemp = new DateTime(quarter.Year, 12, 1);
                        break;
                }

                break;
            // The end date is the first day of the quarter's last month, not its last day; quarter
            // 2, for example, gives 1 April to 1 June.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                IsDatumBisVisible = true;
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                var quarter1 = datumTemp.GetQuarter();

                switch (quarter1)
                {
                    case 1:
                        textTemp = $"{MyGlobal.GetTranslation("Combobox-Quartal1")} {datumTemp.Year}";
                        datumVonTemp = new DateTime(datumTemp.Year, 1, 1);
                        datumBisTemp = new DateTime(datumTemp.Year, 3, 1);
                        break;
                    case 2:
                        textTemp = $"{MyGlobal.GetTranslation("Combobox-Quartal2")} {datumTemp.Year}";
                        datumVonTemp = new DateTime(datumTemp.Year, 4, 1);
                        datumBisTemp = new DateTime(datumTemp.Year, 6, 1);
                        break;
                    case 3:
                        textTemp = $"{MyGlobal.GetTranslation("Combobox-Quartal3")} {datumTemp.Year}";
                        datumVonTemp = new DateTime(datumTemp.Year, 7, 1);
                        datumBisTemp = new DateTime(datumTemp.Year, 9, 1);
                        break;
                    case 4:
                        textTemp = $"{MyGlobal.GetTranslation("Combobox-Quartal4")} {datumTemp.Year}";
                        datumVonTemp = new DateTime(datumTemp.Year, 10, 1);
                        datumBisTemp = new DateTime(datumTemp.Year, 12, 1);
                        break;
                }

                break;
            // Quarters 1–2 map to January–June and quarters 3–4 to July–December, again with the
            // end on the first day of the last month.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                IsDatumBisVisible = true;
                var quarter2 = datumTemp.GetQuarter();

                switch (quarter2)
                {
                    case 1:
                    case 2:
                        textTemp = $"{MyGlobal.GetTranslation("Combobox-Halbjahr1")} {datumTemp.Year}";
                        datumVonTemp = new DateTime(datumTemp.Year, 1, 1);
                        datumBisTemp = new DateTime(datumTemp.Year, 6, 1);
                        break;
                    case 3:
                    case 4:
                        textTemp = $"{MyGlobal.GetTranslation("Combobox-Halbjahr2")} {datumTemp.Year}";
                        datumVonTemp = new DateTime(datumTemp.Year, 7, 1);
                        datumBisTemp = new DateTime(datumTemp.Year, 12, 1);
                        break;
                }

                break;
            // A year runs from 1 January to 1 December of the picked date's year.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:
                IsDatumBisVisible = true;
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                textTemp = datumTemp.ToGermanDateString("yyyy");
                datumVonTemp = new DateTime(datumTemp.Year, 1, 1);
                datumBisTemp = new DateTime(datumTemp.Year, 12, 1);
                break;
            // The exact picked date is used for both sides, and the text shows the full date.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:
                IsDatumBisVisible = true;
                textTemp = datumTemp.ToGermanDateString();
                DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                datumVonTemp = datumTemp;
                datumBisTemp = datumTemp;
                break;
        }

        // Only the side named in datumProperty receives its text and parameter date; the other
        // side keeps its previous values.
        switch (datumProperty)
        {
            case nameof(DatumVon):
                DatumVonString = textTemp;
                ParamDatumVon = datumVonTemp;
                break;
            case nameof(DatumBis):
                DatumBisString = textTemp;
                ParamDatumBis = datumBisTemp;
                break;
        }
    }


    /// <summary>
    /// Shows the settings and delete buttons only when the loaded result allows changes, and
    /// switches both pickers to month selection. It also runs from the Datum setter in the
    /// constructor, before ParentPage is set, which is why the page is checked for null.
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

        // Always hides the end-date picker; the UpdateBerichtsparameter calls that follow in
        // EndRefresh show it again where the interval needs it.
        IsDatumBisVisible = false;

        if (ParentPage is not null)
        {
            ParentPage.dateTimeVon.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
            ParentPage.dateTimeBis.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
        }
    }

    /// <summary>
    /// Reloads the data only when the confirmed lookup belongs to an evaluation filter; a null
    /// lookup or any other DataContext is ignored.
    /// </summary>
    internal void OnConfirm(MyBridalorAuswertungFilterLookup lookup)
    {
        if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
        {
            ParentPage?.RefreshData(eAction.Execute);
        }
    }

    #endregion

    #region Page

    /// <summary>
    /// Created on first access; the constructor adds the export and refresh buttons to it.
    /// </summary>
    public RadObservableCollection<ImageButton> Buttons => _buttons ??= new RadObservableCollection<ImageButton>();

    public string? Auswertungname
    {
        get => _auswertungname;
        set => SetProperty(ref _auswertungname, value);
    }

    /// <summary>
    /// Created lazily and collapsed; CheckButtons makes it visible when the result allows changes.
    /// </summary>
    public ImageButton? ButtonDelete => _buttonDelete ??= new ImageButton()
    {
        Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
        GlyphNumber = "&#xe11b;",
        Margin = new Thickness(0, 5, 10, 0),
        Visibility = Visibility.Collapsed,
    };

    public ImageButton? ButtonSettings => _buttonSettings ??= new ImageButton()
    {
        Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
        GlyphNumber = "&#xe13a;",
        Margin = new Thickness(0, 5, 10, 0),
        Visibility = Visibility.Collapsed,
    };

    #endregion

    /// <summary>
    /// The same instance stays in place, and EndRefresh copies new server data into it with
    /// CopyFrom instead of replacing it.
    /// </summary>
    public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
    public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }


    public RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>? LohnAuswertungFelderMitarbeiterLohnentwicklung
    {
        get => _lohnAuswertungFelderMitarbeiterLohnentwicklung;
        set => SetProperty(ref _lohnAuswertungFelderMitarbeiterLohnentwicklung, value);
    }

    public string? DatumVonString
    {
        get => _datumVonString;
        set => SetProperty(ref _datumVonString, value);
    }

    public string? DatumBisString
    {
        get => _datumBisString;
        set => SetProperty(ref _datumBisString, value);
    }

    /// <summary>
    /// Setting the date also reapplies button visibility and picker modes through CheckButtons.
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
    /// Every change recomputes the start text and ParamDatumVon, so GetLohnRequestParam always sees
    /// aligned dates.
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

    /// <summary>
    /// Every change recomputes the end text and ParamDatumBis.
    /// </summary>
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
    /// DateTime.MinValue means not computed, and GetLohnRequestParam then sends DatumVon instead.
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

    /// <summary>
    /// Assigned from outside after construction; the button handlers and EndRefresh reach the page
    /// through it without a null check.
    /// </summary>
    public PageLohnAuswertungLohnentwicklungPivot? ParentPage { get; set; }

    public RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnentwicklung>? LohnentwicklungListe
    {
        get => _lohnentwicklungListe;
        set => SetProperty(ref _lohnentwicklungListe, value);
    }

    public DateTime ParamDateBis { get; set; }

    #region Commands

    public DelegateCommand CommdResetFilter => _commdResetFilter ??= new DelegateCommand(ExecuteResetFilter);

    #endregion

    #region Events

    /// <summary>
    /// Set once in the constructor and copied into every request built in BeginRefresh.
    /// </summary>
    private int _bridalorAuswertungenEinstellungenLfdNr { get; }
    #endregion

    /// <summary>
    /// Path chosen in the save dialog; EndRefresh(Export) writes the downloaded file there.
    /// </summary>
    public string? Dateiname { get; private set; }

    /// <summary>
    /// The getter creates the provider on first use and attaches a description provider whose
    /// AddingContainerNode handler limits the fields.
    /// </summary>
    public Telerik.Pivot.Core.LocalDataSourceProvider MyLocalDataSourceProvider
    {
        get
        {
            if (_myLocalDataSourceProvider == null)
            {
                _myLocalDataSourceProvider = new Telerik.Pivot.Core.LocalDataSourceProvider();

                var descriptionProvider = new Telerik.Pivot.Core.Fields.LocalDataSourceFieldDescriptionsProvider();
                descriptionProvider.AddingContainerNode += new EventHandler<Telerik.Pivot.Core.Fields.ContainerNodeEventArgs>(descriptionProvider_AddingContainerNode);
                _myLocalDataSourceProvider.FieldDescriptionsProvider = descriptionProvider;
            }

            return _myLocalDataSourceProvider;
        }
        // A provider assigned through this setter does not get the field-filtering handler from
        // here.
        set => SetProperty(ref _myLocalDataSourceProvider, value);
    }
}
