/*
 * Child page that implements IPageLohnDmsPersonalakte by forwarding each call to its own model,
 * keeping no state of its own beyond the toolbar reference and the RefreshData event. Properties
 * such as AktDmsFolder, AktJahr, AktMitarbeiternummer and ParentModel read and write the model
 * directly, so whoever holds the page sets its context through them. Refreshing is handed outward:
 * once loaded, the page raises RefreshData with RefreshDetails instead of loading data itself.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.LohnDmsModel;
using privoRo.Dms;
using privoRo.Lohn;


namespace drateTro.LohnDmsPages
{
  public partial class PageLohnDmsPersonalakteStammdaten : Page, IPageLohnDmsPersonalakte
  {
    #region Variables

    private ModelLohnDmsPersonalakteStammdaten _model = null;

    #endregion Variables

    #region Initialisierung

    public PageLohnDmsPersonalakteStammdaten()
    {
      _model = new ModelLohnDmsPersonalakteStammdaten();
      InitializeComponent();
      this.DataContext = _model;

      this.Loaded += new RoutedEventHandler(PageLohnDmsPersonalakteStammdaten_Loaded);
      this.Unloaded += new RoutedEventHandler(PageLohnDmsPersonalakteStammdaten_Unloaded);
    }

    void PageLohnDmsPersonalakteStammdaten_Loaded(object sender, RoutedEventArgs e)
    {
      MyTracking.TrackFeature("Lohn.Auswertung.Stammdaten");

      this.OnRefreshFolder();
    }

    void PageLohnDmsPersonalakteStammdaten_Unloaded(object sender, RoutedEventArgs e)
    {
    }

    public void OnRefreshFolder()
    {
      // RefreshData is raised only while the page is loaded; the Loaded handler calls this method
      // again so the first display gets refreshed.
      if (this.IsLoaded)
        this.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.RefreshDetails);
    }

    public void OnBeginRefresh()
    {
      _model.OnBeginRefresh();
    }

    public void OnEndRefresh()
    {
      _model.OnEndRefresh();
    }

    public void OnClearPage()
    {
      _model.OnClearPage();
    }

    public void OnYearChanged()
    {
      _model.OnYearChanged();
    }

    /// <summary>
    /// Raised by OnRefreshFolder with RefreshDetails; a subscriber performs the actual refresh.
    /// </summary>
    public event RefreshDataEvent RefreshData;

    public void OnPrint()
    {
      _model.OnPrint();
    }

    public void OnSave()
    {
      _model.OnSave();
    }

    public void OnClipboard()
    {
      _model.OnClipboard();
    }

    /// <summary>
    /// Set from outside. OnCheckButtons writes to it, so it has to be assigned before that call.
    /// </summary>
    public MyToolbarItems ToolbarItems { get; set; }

    public GlobalPages.MyBackgroundWorkerPage.eAction BackgroundAction
    {
      get { return _model.BackgroundAction; }
      set { _model.BackgroundAction = value; }
    }

    public DataLohnLuGMandant LohnLuGMandant
    {
      get { return _model.LohnLuGMandant; }
      set { _model.LohnLuGMandant = value; }
    }

    public DataDmsFolder AktDmsFolder
    {
      get { return _model.AktDmsFolder; }
      set { _model.AktDmsFolder = value; }
    }

    public int AktJahr
    {
      get { return _model.AktJahr; }
      set { _model.AktJahr = value; }
    }

    public int AktMitarbeiternummer
    {
      get { return _model.AktMitarbeiternummer; }
      set { _model.AktMitarbeiternummer = value; }
    }

    public ModelLohnDmsPersonalakteMain ParentModel
    {
      get { return _model.ParentModel; }
      set { _model.ParentModel = value; }
    }

    public DataLohnPersonalakteEinstellungen AktEinstellungen
    {
      get { return _model.AktEinstellungen; }
      set { _model.AktEinstellungen = value; }
    }

    public void Einstellungen()
    {
      // Opens the settings dialog modally with the current settings and mandant data. The call
      // returns once the dialog closes, and its result isn't used here.
      DlgLohnDmsPersonalakteEinstellungen dlg = new DlgLohnDmsPersonalakteEinstellungen(this.AktEinstellungen, this.LohnLuGMandant);
      dlg.ShowDialog();
    }

    public void OnCheckButtons()
    {
      // All three output buttons are disabled whatever the page's state.
      this.ToolbarItems.BtnPrint.IsEnabled = false;
      this.ToolbarItems.BtnSavePdf.IsEnabled = false;
      this.ToolbarItems.BtnClipboardCopy.IsEnabled = false;
    }

    #endregion Methods

    #region Logik
    #endregion Logik
  }
}
