/*
 * View model for the work-equipment evaluation page, driven by the owning page through
 * BeginRefresh and EndRefresh pairs that share the _result field. A RefreshChildPage pass loads
 * the evaluation's parameter definition, rebuilds the filter lookups and page title, then chains
 * an Execute pass. Execute sends the current filter selection, fills the employee list and builds
 * one grid column per evaluation field. Export first asks for a target file in a dialog, then runs
 * an Export pass that requests an Excel file and writes the returned bytes to that path.
 * Confirming the business filter narrows the employee filter to the chosen businesses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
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
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenNeu;

public class ModelLohnAuswertungArbeitsmittel : ModelLohnAuswertungViewBase
{
    private string _auswertungname;
    private ImageButton _buttonDelete;
    private RadObservableCollection<MyLBToolbarButton> _buttons;
    private ImageButton _buttonSettings;
    /// <summary>
    /// Written by BeginRefresh and read by the matching EndRefresh, so each action must run Begin
    /// before End; it stays null when the action matches no case.
    /// </summary>
    private LohnResult _result;

    /// <summary>
    /// ParentPage is not assigned here, so it must be set before either toolbar button is clicked,
    /// because both handlers call ParentPage.RefreshData.
    /// </summary>
    public ModelLohnAuswertungArbeitsmittel(int bridalorAuswertungenEinstellungenLfdNr)
    {
        LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
        LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
        _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

        MyLBToolbarButton buttonExport = new MyLBToolbarButton { Content = MyGlobal.GetTranslation("GlobalHeader-Exportieren"), Unicode = MyLBImageButtonIconType.FileExport, Margin = new Thickness(0, 5, 10, 0) };
        MyLBToolbarButton buttonRefresh = new MyLBToolbarButton { Content = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"), Unicode = "refresh", Margin = new Thickness(0, 5, 10, 0) };
        buttonExport.Click += BtnExport_Click;
        buttonRefresh.Click += BtnRefreshOnClick;
        Buttons.Add(buttonExport);
        Buttons.Add(buttonRefresh);

        // The handler reacts only to the business filter and narrows the employee lookup; other
        // confirmed filters pass through unchanged.
        ConfirmFilter += OnConfirmFilter;
    }

    private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
    {
        // Reruns only the Execute query with the current filters; the parameter definition and
        // filter lookups are not reloaded.
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
    }

    private void BtnExport_Click(object sender, RoutedEventArgs e)
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
        saveFileDialog.FileName = MyGlobal.GetTranslation("GlobalHeader-AuswertungArbeitsmittel")+".xlsx";
        saveFileDialog.FilterIndex = 0;
        saveFileDialog.CreatePrompt = false;
        // With no overwrite prompt, choosing an existing file replaces it without asking when
        // File.WriteAllBytes runs in the Export pass.
        saveFileDialog.OverwritePrompt = false;
        saveFileDialog.CheckPathExists = true;
        saveFileDialog.DefaultExt = "xlsx";
        saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            // The path is kept so EndRefresh can write there; the dialog only picks the target,
            // and the data is fetched afterwards by the Export pass.
            Dateiname = saveFileDialog.FileName;
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
        }
    }

   

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Cleared first so an action with no matching case leaves null, not the previous action's
        // data.
        _result = null;

        switch (action)
        {
            // Loads only the parameter definition for this configuration, with no filter
            // selection, for building lookups, title and columns.
            case MyPageBackgroundWorker.eAction.RefreshChildPage:
            {
                LohnRequest request = new LohnRequest();
                request.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
                request.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungArbeitsmittelParams, request);
                break;
            }
            case MyPageBackgroundWorker.eAction.Export:
            {
                LohnRequest request = GetLohnRequestParam();
                // Asks the server to return the result as an Excel file in Content, which
                // EndRefresh writes to Dateiname.
                request.IsCreateExcelFile = true;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungArbeitsmittel, request);
                break;
            }
            case MyPageBackgroundWorker.eAction.Execute:
            {
                LohnRequest request = GetLohnRequestParam();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungArbeitsmittel, request);
                break;
            }
        }
    }

    /// <summary>
    /// Shared by Execute and Export so both query the same configuration number and the same filter
    /// selection, filled in by the inherited PrepareFilter.
    /// </summary>
    private LohnRequest GetLohnRequestParam()
    {
        LohnRequest request = new LohnRequest();
        request.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest
            { FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr };
        PrepareFilter(request.LohnAuswertungAusfuehrenRequest);
        return request;
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        switch (action)
        {
            case MyPageBackgroundWorker.eAction.RefreshChildPage:
            {
                // Cleared before CreateFilterLookups so a repeated parameter load does not add the
                // lookups a second time.
                FilterLookups.Clear();
                LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                // The request copy is reset so filter values from an earlier load do not carry
                // into the new parameter set.
                LohnAuswertungAusfuehrenRequest.Clear();
                if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                {
                    // The localized title template receives the evaluation's global description as
                    // its first placeholder.
                    ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"),
                        LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                }

                if (LohnAuswertungAusfuehrenResult != null)
                {
                    CreateFilterLookups(LohnAuswertungAusfuehrenResult);
                }

                // Chaining Execute here means one parameter load always causes a second server
                // call that fills the grid with the freshly built filters.
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
                break;
            }
            case MyPageBackgroundWorker.eAction.Export:
            {
                // With no file content returned, the Export pass ends without writing a file and
                // without a message.
                if (_result?.Content == null)
                {
                    break;
                }

                try
                {
                    File.WriteAllBytes(Dateiname, _result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");

                }
                catch (Exception exception)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exception);
                }
                break;
            }
            case MyPageBackgroundWorker.eAction.Execute:
            {
                //Alle Spalten des Grids löschen
                ParentPage.AuswertungGrid.Columns.Clear();
                
                //Das Grid wird befüllt mit den ausgelesenen und zugeordneten Arbeitsmittel
                Mitarbeiterliste.Replace(_result.LohnAuswertungFelderArbeitsmittel);
                
                //Neue Spaltensammmlung erzeugen
                GridViewColumnCollection gridColumns = new GridViewColumnCollection();
                
                //Für jedes Auswertungsfeld eine GridViewColumn erstellen
                if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
                {
                    // Columns come from the parameter definition of the last RefreshChildPage, not
                    // from the Execute result, so their order follows AuswertungFelder.
                    foreach (DataLohnAuswertungAusfuehrenFeld auswertungFeld in (LohnAuswertungAusfuehrenResult?.AuswertungFelder))
                    {
                        GridViewAuswertungFeldColumn column = CreateColumn(auswertungFeld);
                        gridColumns.Add(column);
                    }    
                }
                
                // A new collection is assigned rather than the old one changed, so the inherited
                // property receives a fresh value on every Execute.
                GridColumns = gridColumns;
                CheckButtons();
                break;
            }
        }
    }

    /// <summary>
    /// Both buttons start collapsed and are shown only when the loaded evaluation reports IsModify;
    /// this runs after every Execute pass.
    /// </summary>
    private void CheckButtons()
    {
        if (ButtonSettings != null)
        {
            ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
        }

        if (ButtonDelete != null)
        {
            ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    /// <summary>
    /// When the business filter is confirmed, the employee lookup keeps only employees whose
    /// FkMandantLfdNr is among the selected businesses' primary keys. For example, selecting
    /// businesses with keys 3 and 7 leaves only employees with FkMandantLfdNr 3 or 7, and any
    /// earlier employee selection is cleared. SingleOrDefault expects at most one employee lookup;
    /// two would throw InvalidOperationException.
    /// </summary>
    private void OnConfirmFilter(object sender, MyBridalorAuswertungFilterLookupEventArgs e)
    {
        if (e?.UserControl != null && e.DataContext != null && e.DataContext.PropName == "TableFilterBetriebe")
        {
            //Die Mitarbeiterauswahl wird auf die ausgewählten Betriebe eingeschränkt
            MyBridalorAuswertungFilterLookup lookupMitarbeiter = FilterLookups.SingleOrDefault((a =>
            {
                var groupFilter = a.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
                return groupFilter != null && groupFilter.PropName == "TableFilterMitarbeiter";
            }));
            if (lookupMitarbeiter != null)
            {
                // The query is deferred and is evaluated by the ToList below, so it reflects the
                // selection at that moment.
                var selectedMandants = e.DataContext.ItemsSource?.Where((a => a.IsSelected))
                    .Select(a => a.Primaerschluessel);
                var groupFilter = lookupMitarbeiter.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
                groupFilter?.ClearSelectedItems();
                var mitarbeiter = groupFilter?.ItemsSource?.Where(a => selectedMandants.Contains(a.FkMandantLfdNr))
                    .ToList();
                lookupMitarbeiter.Items =
                    new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(mitarbeiter);
            }
        }
    }
    public RadObservableCollection<MyLBToolbarButton> Buttons
    {
        // Created on first access; the constructor's Add calls create it before the page binds to
        // it.
        get { return _buttons ?? (_buttons = new RadObservableCollection<MyLBToolbarButton>()); }
    }

    public string Auswertungname
    {
        get { return _auswertungname; }
        set { SetProperty(ref _auswertungname, value); }
    }

    public ImageButton ButtonDelete
    {
        get
        {
            // Created lazily and collapsed; CheckButtons makes it visible only for modifiable
            // evaluations.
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
    public string Dateiname { get; private set; }
    public PageLohnAuswertungArbeitsmittel ParentPage { get; internal set; }
    /// <summary>
    /// Fixed at construction and sent as FkBridalorAuswertungenEinstellungenLfdNr in every request
    /// this model builds.
    /// </summary>
    private int _bridalorAuswertungenEinstellungenLfdNr { get; }
}
