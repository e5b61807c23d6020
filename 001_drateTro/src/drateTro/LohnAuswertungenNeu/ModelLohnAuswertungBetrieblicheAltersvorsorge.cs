/*
 * Shows one payroll evaluation as a grid with a filter bar, loading its definition and rows from
 * the payroll web API and exporting the result to an Excel file. The parent page runs BeginRefresh
 * in the background and then EndRefresh on the UI side with the same action, and the two share the
 * response through _result. RefreshChildPage loads field definitions and filter lookups, then
 * starts Execute itself. Execute fetches rows and builds one grid column per field. Export asks
 * the server for workbook bytes and writes them to the path chosen in the save dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Data;
using DialogResult = System.Windows.Forms.DialogResult;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

// ReSharper disable once CheckNamespace
namespace drateTro.LohnAuswertungenNeu;

public class ModelLohnAuswertungBetrieblicheAltersvorsorge : ModelLohnAuswertungViewBase
{
    private string _auswertungname;

    private ImageButton _buttonDelete;

    private RadObservableCollection<MyLBToolbarButton> _buttons;

    private ImageButton _buttonSettings;

    /// <summary>
    /// Response of the most recent BeginRefresh, read by the EndRefresh call for the same action;
    /// reset to null at the start of every BeginRefresh.
    /// </summary>
    private LohnResult _result;

    public ModelLohnAuswertungBetrieblicheAltersvorsorge(int bridalorAuswertungenEinstellungenLfdNr)
    {
        LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
        LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();

        // Key of the evaluation settings record; every request built here carries it.
        _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

        var buttonExport = new MyLBToolbarButton
        {
            Content = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
            Unicode = MyLBImageButtonIconType.FileExport,
            Margin = new Thickness(0, 5, 10, 0)
        };

        var buttonRefresh = new MyLBToolbarButton
        {
            Content = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
            Unicode = "refresh",
            Margin = new Thickness(0, 5, 10, 0)
        };

        buttonExport.Click += BtnExport_Click;
        buttonRefresh.Click += BtnRefreshOnClick;

        // Toolbar order follows insertion order: export first, then refresh.
        Buttons.Add(buttonExport);
        Buttons.Add(buttonRefresh);

        // Confirming a filter in the filter bar can narrow another filter's choices, see
        // OnConfirmFilter.
        ConfirmFilter += OnConfirmFilter;
    }

    private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
    {
        // Execute reruns the query with the current filter selection and keeps the loaded lookups,
        // so the definitions are not fetched again.
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
    }

    private void BtnExport_Click(object sender, RoutedEventArgs e)
    {
        var Dlg = new SaveFileDialog();
        Dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
        Dlg.FileName = MyGlobal.GetTranslation("GlobalHeader-AuswertungMitarbeiterliste") + ".xlsx";
        Dlg.FilterIndex = 0;
        Dlg.CreatePrompt = false;
        // With no overwrite prompt, an existing file of the same name is replaced without asking
        // when EndRefresh writes the bytes.
        Dlg.OverwritePrompt = false;
        Dlg.CheckPathExists = true;
        Dlg.DefaultExt = "xlsx";
        Dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (Dlg.ShowDialog() == DialogResult.OK)
        {
            // Kept in a property because the file is written later, in EndRefresh for the Export
            // action.
            Dateiname = Dlg.FileName;
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
        }
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Clearing first means an action not handled below leaves _result null, which the Export
        // branch of EndRefresh checks for.
        _result = null;

        switch (action)
        {
            case MyPageBackgroundWorker.eAction.RefreshChildPage:

                // This request has only the settings key and no filter, because it asks for the
                // evaluation's definition rather than its rows.
                var reqBase = new LohnRequest();
                reqBase.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
                reqBase.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungBetrieblicheAltersvorsorgeParams, reqBase);
                break;
            case MyPageBackgroundWorker.eAction.Export:
                var req = GetLohnRequestParam();
                // Same request as Execute, but the flag makes the server return the workbook bytes
                // in Content.
                req.IsCreateExcelFile = true;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungBetrieblicheAltersvorsorge, req);
                break;
            case MyPageBackgroundWorker.eAction.Execute:
                var reqExe = GetLohnRequestParam();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungBetrieblicheAltersvorsorge, reqExe);
                break;
        }
    }

    private LohnRequest GetLohnRequestParam()
    {
        var req = new LohnRequest();
        req.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
        req.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr =
            _bridalorAuswertungenEinstellungenLfdNr;
        // PrepareFilter comes from the base class and receives the request before it is sent, so
        // Export and Execute use the same filter state.
        PrepareFilter(req.LohnAuswertungAusfuehrenRequest);
        return req;
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        switch (action)
        {
            case MyPageBackgroundWorker.eAction.RefreshChildPage:

                FilterLookups.Clear();
                // CopyFrom fills the existing result object instead of replacing it, so the same
                // instance is later read for AuswertungFelder in Execute and IsModify in
                // CheckButtons.
                LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                LohnAuswertungAusfuehrenRequest.Clear();
                if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                {
                    ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"), LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                }

                // Lookups are rebuilt from the fresh definitions after the clear above, so filters
                // from a previous load do not remain.
                if (LohnAuswertungAusfuehrenResult != null)
                {
                    CreateFilterLookups(LohnAuswertungAusfuehrenResult);
                }

                // Loading the definitions chains straight into Execute, so opening the page shows
                // data without the user pressing refresh.
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
                break;
            case MyPageBackgroundWorker.eAction.Export:
            {
                // Without content nothing is written and no message is shown.
                if (_result?.Content == null)
                {
                    return;
                }

                try
                {
                    System.IO.File.WriteAllBytes(Dateiname, _result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
                break;

            case MyPageBackgroundWorker.eAction.Execute:

                // Columns are cleared before the rows are replaced, and new columns are then
                // assigned as a whole collection.
                ParentPage.AuswertungGrid.Columns.Clear();
                Mitarbeiterliste.Replace(_result.LohnAuswertungFelderBetrieblicheAltersvorsorge);
                var columns = new GridViewColumnCollection();

                if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
                {
                    foreach (DataLohnAuswertungAusfuehrenFeld t in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
                    {
                        // One column per field definition, in definition order; with no
                        // definitions the grid gets an empty column set.
                        var col = CreateColumn(t, null);
                        columns.Add(col);
                    }
                }

                GridColumns = columns;
                CheckButtons();
                break;
        }
    }

    /// <summary>
    /// Reading ButtonSettings and ButtonDelete creates them on first access, collapsed; here they
    /// are shown only when the loaded evaluation reports IsModify.
    /// </summary>
    private void CheckButtons()
    {
        if(ButtonSettings != null)
            ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
        if(ButtonDelete != null)
            ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
        
    }

    /// <summary>
    /// When the company filter (TableFilterBetriebe) is confirmed, the employee filter is limited
    /// to employees of the selected companies. For example, if the companies with keys 1 and 3 are
    /// selected, only employees whose FkMandantLfdNr is 1 or 3 stay. If none are selected, the list
    /// becomes empty.
    /// </summary>
    private void OnConfirmFilter(object sender, MyBridalorAuswertungFilterLookupEventArgs e)
    {
        if (e is { UserControl: not null } && e.DataContext != null && e.DataContext.PropName == "TableFilterBetriebe")
        {
            // SingleOrDefault allows at most one employee filter in FilterLookups and throws if it
            // finds more.
            var filterMitarbeiter = FilterLookups.SingleOrDefault(a => a.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter { PropName: "TableFilterMitarbeiter" });
            if (filterMitarbeiter != null)
            {
                var selectedMandants = e.DataContext.ItemsSource?.Where(a => a.IsSelected).Select(a => a.Primaerschluessel);
                // Filtere die Items, die zu den ausgewählten Mandanten gehören
                var dc = filterMitarbeiter.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
                // Earlier employee selections are dropped, because they may belong to companies
                // that are no longer selected.
                dc?.ClearSelectedItems();
                // Filtering starts from the data context's full ItemsSource rather than the
                // control's current Items, so a later confirm with more companies brings their
                // employees back.
                var filteredItems = dc?.ItemsSource.Where(a => selectedMandants.Contains(a.FkMandantLfdNr)).ToList();
                // Setze die gefilterten Items als neue Quelle für das Mitarbeiter-Filter
                filterMitarbeiter.Items = new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(filteredItems);
            }
        }
    }

    /// <summary>
    /// Created on first access; the constructor fills it through this getter.
    /// </summary>
    public RadObservableCollection<MyLBToolbarButton> Buttons => _buttons ??= new RadObservableCollection<MyLBToolbarButton>();

    public string Auswertungname { get => _auswertungname; set => SetProperty(ref _auswertungname, value); }

    public ImageButton ButtonDelete
    {
        get
        {
            // Starts collapsed; CheckButtons decides visibility after each Execute.
            return _buttonDelete ?? (_buttonDelete = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
                GlyphNumber = "&#xe11b;",
                Margin = new Thickness(0, 5, 10, 0),
                Visibility = Visibility.Collapsed
            });
        }
    }

    public ImageButton ButtonSettings
    {
        get
        {
            return _buttonSettings ?? (_buttonSettings = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
                GlyphNumber = "&#xe13a;",
                Margin = new Thickness(0, 5, 10, 0),
                Visibility = Visibility.Collapsed
            });
        }
    }

    public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }

    public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

    /// <summary>
    /// Set only from the export dialog and read when the Export action finishes.
    /// </summary>
    public string Dateiname { get; private set; }

    /// <summary>
    /// Must be assigned before any button click or refresh, because the handlers and EndRefresh
    /// call into it without a null check.
    /// </summary>
    public PageLohnAuswertungBetrieblicheAltersvorsorge ParentPage { get; internal set; }

    private int _bridalorAuswertungenEinstellungenLfdNr { get; }
}
