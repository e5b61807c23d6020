/*
 * Code-behind for a WPF page that implements IMyPageLohnMonatsdaten and works against two models.
 * Its own _model is the DataContext. The injected _modelVorlauf supplies the Vorlauf and Buchung
 * tables shown in the two grids and tracks the selected Vorlauf. The parent page calls the
 * interface methods for toolbar actions. Save, Excel export, refresh begin and end, and travel go
 * to _modelVorlauf, and the other actions go to _model. ParentPage and MainModel must be assigned
 * before the page loads, because the Loaded handler uses both.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnImport.LohnImportJalneVia
{
  /// <summary>
  /// Interaction logic for PageLohnMonatsdatenImportJalneVia.xaml
  /// </summary>
  public partial class PageLohnMonatsdatenImportJalneVia : Page, IMyPageLohnMonatsdaten
  {
    /// <summary>
    /// Created in the constructor, with Parent pointing back to this page.
    /// </summary>
    private readonly ModelLohnMonatsdatenImportJalneVia _model = null;
    private readonly ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf;

    public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
    public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

    public PageLohnMonatsdatenImportJalneVia(ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf)
    {
      _modelVorlauf = modelVorlauf;
      // Must come before the grid assignments below, because InitializeComponent creates
      // GridVorlaeufe and GridBuchungen.
      InitializeComponent();

      _model = new ModelLohnMonatsdatenImportJalneVia();
      _model.Parent = this;
      this.DataContext = _model;

      GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
      GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;

      Loaded += PageLohnMonatsdatenImportJalneVia_Loaded;
    }

    private void PageLohnMonatsdatenImportJalneVia_Loaded(object sender, RoutedEventArgs e)
    {
      // The result of this permission check decides only whether BtnTravel is shown.
      bool HatZugriffTAM3X = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten");

      ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
      ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
      ParentPage.ToolbarItems.BtnOpenClock.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnCook.Visibility = Visibility.Visible;
      ParentPage.ToolbarItems.BtnClock.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnTableEdit.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
      ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
      ParentPage.ToolbarItems.BtnDatevLohn.Visibility = Visibility.Visible;
      ParentPage.ToolbarItems.BtnTravel.Visibility = (HatZugriffTAM3X ? Visibility.Visible : Visibility.Collapsed);

      // Runs after the toolbar visibility is set, letting _model adjust button states.
      CheckButtons();
    }


    /// <summary>
    /// Removed items are handled first and clear AktVorlauf, then added items set it. A plain
    /// switch ends with the new item selected, and a pure deselection leaves null. An added item of
    /// another type also yields null through the as cast.
    /// </summary>
    private void GridVorlaeufe_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
      foreach (object data in e.RemovedItems)
        _modelVorlauf.AktVorlauf = null;
      foreach (object data in e.AddedItems)
        _modelVorlauf.AktVorlauf = data as DataLohnMonatsdatenVorerfassungVorlauf;

      ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
    }

    private void OnFibuErzeugen_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
    {
      var menuItem = sender as Telerik.Windows.Controls.RadMenuItem;
      // Only a menu item tagged "FibuVorlauf" proceeds; a sender that is not a RadMenuItem gives a
      // null Tag and returns.
      if ((string)menuItem?.Tag != "FibuVorlauf")
        return;

      // The grid selection is passed as is and may be null when nothing is selected.
      _modelVorlauf.ErzeugeFibuVorlauf(GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf);
    }

    /// <summary>
    /// Each added item is confirmed and removed one at a time, with a child refresh after each. The
    /// first item of the wrong type, or a declined confirmation, stops the loop and skips the
    /// remaining items.
    /// </summary>
    private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
    {
      foreach (object item in e.AddedItems)
      {
        var data = item as DataLohnMonatsdatenVorerfassungVorlauf;
        if (data == null)
          break;
        if (!MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false))
          break;

        _modelVorlauf.RemoveVorlauf(data);
        ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
      }
    }

    /// <summary>
    /// Saving means exporting the Vorlauf through _modelVorlauf, not a call on _model.
    /// </summary>
    public void OnSave()
    {
      _modelVorlauf.ExportVorlauf();
    }

    public void OnExportExcel()
    {
      _modelVorlauf.ExportExcel();
    }

    /// <summary>
    /// Begin and end of a background refresh both go to _modelVorlauf, which owns the grid tables.
    /// </summary>
    public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
    {
      _modelVorlauf.BeginRefresh(action);
    }

    public void EndRefresh(MyBackgroundWorkerPage.eAction action)
    {
      _modelVorlauf.EndRefresh(action);
    }

    public void OnPageExit()
    {
      _model.OnPageExit();
    }

    public void OnPrint()
    {
      _model.OnPrint();
    }

    public void OnListLabel()
    {
      _model.OnListLabel();
    }

    public void OnOpenZeiterfassung()
    {
      _model.OnOpenZeiterfassung();
    }

    public void OnCook()
    {
      _model.OnCook();
    }

    public void OnClock()
    {
      _model.OnClock();
    }

    /// <summary>
    /// Unlike most actions, travel is handled by _modelVorlauf.
    /// </summary>
    public void OnTravel()
    {
      _modelVorlauf.OnTravel();
    }

    public void OnProcess()
    {
      _model.OnProcess();
    }

    public void OnTableEdit()
    {
      _model.OnTableEdit();
    }

    public void OnFilter()
    {
      _model.OnFilter();
    }

    public void OnImportExcel()
    {
      _model.OnImportExcel();
    }

    public void OnRefresh()
    {
      _model.OnRefresh();
    }

    public void OnDebug()
    {
      _model.OnDebug();
    }

    public void CheckButtons()
    {
      _model.CheckButtons();
    }
  }
}
