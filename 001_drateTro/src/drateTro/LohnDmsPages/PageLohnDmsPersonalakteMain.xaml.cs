/*
 * Code-behind for the Personalakte page, which follows a selected Mitarbeiter. It binds the
 * document tree and the Postarten list to the model, then shows and wires the print, PDF,
 * clipboard, gear and year controls on Loaded and removes them again on Unloaded. Tree, list and
 * tab selections set the model's AktDmsFolder and call SelectChildPage. A change of Mitarbeiter
 * goes to the model first and then to OnRefreshPage, which refreshes only while the page is
 * loaded.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.LohnDmsPages
{
  [MyPage(MenuItem = "Menu-Personalakte", ZugriffsrechtModul = MyGlobal.eModul.LohnPersonalakte)]
  public partial class PageLohnDmsPersonalakteMain : MyBackgroundWorkerPage, IMyPage, IMyPageMitarbeiter
  {
    /// <summary>
    /// Holds the folder selection; CheckButtons reads its AktDmsFolder to decide whether the gear
    /// button is enabled.
    /// </summary>
    private ModelLohnDmsPersonalakteMain _model = null;

    public PageLohnDmsPersonalakteMain()
    {
      _model = new ModelLohnDmsPersonalakteMain();
      _model.Parent = this;
      _backgroundModel = _model;
      InitializeComponent();
      this.DataContext = _model;
      this.TreeDokumente.ItemsSource = _model.TableTreeView;
      this.LbPostarten.ItemsSource = _model.TablePostarten;

      this.Loaded += new RoutedEventHandler(PageLohnAuswertungenPersonalakte_Loaded);
      // The toolbar cleanup for this page runs in the Unloaded handler.
      this.Unloaded += new RoutedEventHandler(PageLohnDmsPersonalakteMain_Unloaded);
    }

    void PageLohnAuswertungenPersonalakte_Loaded(object sender, RoutedEventArgs e)
    {
      MyTracking.TrackFeature("Lohn.Auswertung.Personalakte");

      this.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
      this.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
      this.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
      this.ToolbarItems.DateJahr.Visibility = Visibility.Visible;
      this.ToolbarItems.LblJahr.Visibility = Visibility.Visible;
      this.ToolbarItems.BtnGear.Visibility = Visibility.Visible;
      this.ToolbarItems.LblJahr.Content = drateTro.Global.MyGlobal.GetTranslation("GlobalLabel-Jahr");

      this.ToolbarItems.BtnPrint.Click += new RoutedEventHandler(BtnPrint_Click);
      // The PDF button is routed to BtnSave_Click and so to the model's OnSave.
      this.ToolbarItems.BtnSavePdf.Click += new RoutedEventHandler(BtnSave_Click);
      this.ToolbarItems.BtnClipboardCopy.Click += new RoutedEventHandler(BtnClipboardCopy_Click);
      this.ToolbarItems.BtnGear.Click += new RoutedEventHandler(BtnGear_Click);
      this.ToolbarItems.DateJahr.SelectionChanged += new SelectionChangedEventHandler(DateJahr_SelectionChanged);

      // Goes through OnRefreshPage, so the same IsLoaded check applies as for a Mitarbeiter
      // change.
      this.OnRefreshPage();
    }

    void PageLohnDmsPersonalakteMain_Unloaded(object sender, RoutedEventArgs e)
    {
      this.ToolbarItems.BtnPrint.Click -= new RoutedEventHandler(BtnPrint_Click);
      this.ToolbarItems.BtnSavePdf.Click -= new RoutedEventHandler(BtnSave_Click);
      this.ToolbarItems.BtnClipboardCopy.Click -= new RoutedEventHandler(BtnClipboardCopy_Click);
      this.ToolbarItems.BtnGear.Click -= new RoutedEventHandler(BtnGear_Click);
      this.ToolbarItems.DateJahr.SelectionChanged -= new SelectionChangedEventHandler(DateJahr_SelectionChanged);

      this.ToolbarItems.BtnGear.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnPrint.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnSavePdf.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Hidden;
      this.ToolbarItems.DateJahr.Visibility = Visibility.Hidden;
      this.ToolbarItems.LblJahr.Visibility = Visibility.Hidden;
    }

    public void OnRefreshPage()
    {
      // Before the page is loaded nothing is refreshed, so a Mitarbeiter change that arrives early
      // only updates the model; the Loaded handler calls this method again.
      if (this.IsLoaded)
        this.RefreshData(eAction.RefreshAuswertungen);
    }

    void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The year text is not read here. The model gets the action RefreshAuswertungen, and its
      // EndRefresh is called directly instead of starting a refresh through RefreshData.
      _model.BackgroundAction = eAction.RefreshAuswertungen;
      _model.EndRefresh();
    }

    /// <summary>
    /// The string Tag of a newly added tab picks the folder source. A tree with no selection gives
    /// null, and SelectChildPage runs for any tab.
    /// </summary>
    void OnTabChanged(object sender, Telerik.Windows.Controls.RadSelectionChangedEventArgs e)
    {
      foreach (var add in e.AddedItems)
      {
        Telerik.Windows.Controls.RadTabItem tab = add as Telerik.Windows.Controls.RadTabItem;
        if (tab != null)
        {
          if (tab.Tag as string == "Dokumente")
          {
            Telerik.Windows.Controls.RadTreeViewItem rn = this.TreeDokumente.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem;
            _model.AktDmsFolder = rn?.Tag as DataDmsFolder;
          }
          else if (tab.Tag as string == "Postarten")
          {
            _model.AktDmsFolder = this.LbPostarten.SelectedItem as DataDmsFolder;
          }
          _model.SelectChildPage();
        }
      }
    }

    void OnTreeDokumenteSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      foreach (var add in e.AddedItems)
      {
        Telerik.Windows.Controls.RadTreeViewItem node = add as Telerik.Windows.Controls.RadTreeViewItem;
        if (node != null)
        {
          _model.AktDmsFolder = node.Tag as DataDmsFolder; 
          _model.SelectChildPage();
        }
      }
    }

    void OnPostartChanged(object sender, SelectionChangedEventArgs e)
    {
      foreach (var add in e.AddedItems)
      {
        _model.AktDmsFolder = add as DataDmsFolder;
        _model.SelectChildPage();
      }
    }

    void BtnGear_Click(object sender, RoutedEventArgs e)
    {
      // While the background worker is busy the click is ignored, so the settings dialog can't
      // open during background work.
      if (this._worker.IsBusy)
        return;
      _model.Einstellungen();
    }

    void BtnPrint_Click(object sender, RoutedEventArgs e)
    {
      _model.OnPrint();
    }

    void BtnSave_Click(object sender, RoutedEventArgs e)
    {
      _model.OnSave();
    }

    void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
    {
      _model.OnClipboard();
    }

    public void OnPageExit()
    {
    }

    public void OnMitarbeiterChanged()
    {
      // The model handles the Mitarbeiter change before any refresh is requested.
      _model.OnMitarbeiterChanged();
      this.OnRefreshPage();
    }

    public override void CheckButtons()
    {
      //  user gesetzte button-freigabe
      privoRo.Session.SessionDataMandant mandant = drateTro.Session.MySession.AktMandant;
      // The gear button needs both the LohnAuswertungenAdmin module on the current mandant and a
      // selected folder. With the module but no folder it stays disabled, and a null mandant or
      // module table counts as no admin.
      bool bAdmin = false;
      if (mandant != null && mandant.Module != null)
        bAdmin = mandant.Module.ContainsKey(MyGlobal.eModul.LohnAuswertungenAdmin);
      this.ToolbarItems.BtnGear.IsEnabled = bAdmin && _model.AktDmsFolder != null;

      // Model button states are set after the gear button and before the base check.
      _model.CheckButtons();

      base.CheckButtons();
    }
  }
}
