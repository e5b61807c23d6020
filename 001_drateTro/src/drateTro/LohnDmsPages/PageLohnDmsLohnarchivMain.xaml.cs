/*
 * Code-behind for the Lohnarchiv page. It builds its model, binds the document tree and the
 * Postarten list to the model's tables, and turns toolbar, tab, tree and list events into model
 * calls. On Loaded it shows the year picker and the filter and access buttons, attaches toolbar
 * click handlers, reads the year into the model and starts a refresh. OnPageExit lets the model
 * clean up, then detaches the same handlers and hides the buttons. Every selection change first
 * sets the model's AktDmsFolder to the folder picked in the active tab and then calls
 * SelectChildPage.
 */
using System;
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
  [MyPage(MenuItem = "Menu-Lohnarchiv", ZugriffsrechtModul = MyGlobal.eModul.LohnLohnarchiv)]
  public partial class PageLohnDmsLohnarchivMain : MyBackgroundWorkerPage, IMyPage
  {
    #region Variables

    /// <summary>
    /// The one model behind this page: it is the DataContext, supplies both item sources and is
    /// handed to the base class as its background model, so all state the handlers change lives
    /// here.
    /// </summary>
    private ModelLohnDmsLohnarchivMain _model = null;

    #endregion Variables

    #region Initialisierung

    public PageLohnDmsLohnarchivMain()
    {
      // The model is linked back to the page and assigned to the base class's background model
      // field before the UI is built.
      _model = new ModelLohnDmsLohnarchivMain();
      _model.ParentPage = this;
      _backgroundModel = _model;

      InitializeComponent();
      this.DataContext = _model;
      // TreeDokumente and LbPostarten are created by InitializeComponent, so their item sources
      // can only be set after that call.
      this.TreeDokumente.ItemsSource = _model.TableTreeView;
      this.LbPostarten.ItemsSource = _model.TablePostarten;

      this.Loaded += new RoutedEventHandler(PageLohnAuswertungenLohnarchiv_Loaded);
    }

    void PageLohnAuswertungenLohnarchiv_Loaded(object sender, RoutedEventArgs e)
    {
      MyTracking.TrackFeature("Lohn.Auswertung.Lohnarchiv");

      this.ToolbarItems.DateJahr.Visibility = Visibility.Visible;
      this.ToolbarItems.LblJahr.Visibility = Visibility.Visible;
      this.ToolbarItems.BtnFilter.Visibility = Visibility.Visible;
      this.ToolbarItems.BtnAccessDenied.Visibility = Visibility.Visible;
      this.ToolbarItems.BtnAccessGranted.Visibility = Visibility.Visible;

      this.ToolbarItems.LblJahr.Content = drateTro.Global.MyGlobal.GetTranslation("GlobalLabel-Jahr");

      this.ToolbarItems.BtnPrint.Click += new RoutedEventHandler(BtnPrint_Click);
      this.ToolbarItems.BtnPrintGear.Click += new RoutedEventHandler(BtnPrintGear_Click);
      this.ToolbarItems.BtnSavePdf.Click += new RoutedEventHandler(BtnSavePdf_Click);
      this.ToolbarItems.BtnSave.Click += new RoutedEventHandler(BtnSave_Click);
      this.ToolbarItems.BtnClipboardCopy.Click += new RoutedEventHandler(BtnClipboardCopy_Click);
      this.ToolbarItems.BtnListLabel.Click += new RoutedEventHandler(BtnListLabel_Click);
      this.ToolbarItems.BtnFilter.Click += new RoutedEventHandler(BtnFilter_Click);
      this.ToolbarItems.BtnAccessGranted.Click += new RoutedEventHandler(BtnAccessGranted_Click);
      this.ToolbarItems.BtnAccessDenied.Click += new RoutedEventHandler(BtnAccessDenied_Click);
      this.ToolbarItems.DateJahr.SelectionChanged += new SelectionChangedEventHandler(DateJahr_SelectionChanged);

      // Jahr is passed as out, so it is written even when parsing fails: numeric text gives that
      // year, while non-numeric text leaves Jahr at 0 because TryParse sets the out value to zero
      // on failure.
      Int32.TryParse(this.ToolbarItems.DateJahr.CurrentDateTimeText, out _model.Jahr);
      // The first load asks for RefreshMandant, while a later year change asks only for
      // RefreshAuswertungen.
      this.RefreshData(eAction.RefreshMandant);
    }

    void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Unlike the Loaded handler, text that doesn't parse here leaves Jahr unchanged and starts
      // no refresh.
      if (!Int32.TryParse(this.ToolbarItems.DateJahr.CurrentDateTimeText, out int jahr))
        return;
      _model.Jahr = jahr;
      // Snaps the picker to January 1 of the parsed year so the selected date always matches Jahr.
      this.ToolbarItems.DateJahr.SelectedDate = new DateTime(_model.Jahr, 1, 1);
      this.RefreshData(eAction.RefreshAuswertungen);
      return;
    }

    /// <summary>
    /// Only newly selected RadTabItems count, and their string Tag chooses where AktDmsFolder comes
    /// from. On Dokumente it is the Tag of the selected tree node, or null when nothing is
    /// selected. On Postarten it is the selected list entry. A tab with any other Tag keeps the
    /// current folder, but SelectChildPage still runs.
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

    /// <summary>
    /// Added items that aren't RadTreeViewItem containers are skipped, and a node whose Tag isn't a
    /// DataDmsFolder sets AktDmsFolder to null.
    /// </summary>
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

    /// <summary>
    /// Every added item is taken, so an entry that isn't a DataDmsFolder clears AktDmsFolder before
    /// SelectChildPage runs.
    /// </summary>
    void OnPostartChanged(object sender, SelectionChangedEventArgs e)
    {
      foreach (var add in e.AddedItems)
      {
        _model.AktDmsFolder = add as DataDmsFolder; 
        _model.SelectChildPage();
      }
    }


    /// <summary>
    /// This and the following click handlers only forward to the model method of the same name; the
    /// page holds no button logic of its own.
    /// </summary>
    private void BtnPrint_Click(object sender, RoutedEventArgs e)
    {
      _model.OnPrint();
    }

    private void BtnPrintGear_Click(object sender, RoutedEventArgs e)
    {
      _model.OnPrintGear();
    }

    private void BtnSavePdf_Click(object sender, RoutedEventArgs e)
    {
      _model.OnSavePdf();
    }

    private void BtnSave_Click(object sender, RoutedEventArgs e)
    {
      _model.OnSave();
    }

    private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
    {
      _model.OnClipboardCopy();
    }

    private void BtnListLabel_Click(object sender, RoutedEventArgs e)
    {
      _model.OnListLabel();
    }

    private void BtnFilter_Click(object sender, RoutedEventArgs e)
    {
      _model.OnFilter();
    }

    private void BtnAccessGranted_Click(object sender, RoutedEventArgs e)
    {
      _model.OnAccessGranted();
    }

    private void BtnAccessDenied_Click(object sender, RoutedEventArgs e)
    {
      _model.OnAccessDenied();
    }

    /// <summary>
    /// The model's exit handling runs first, then the handlers attached in Loaded are removed. A
    /// new delegate instance removes the earlier one because delegates compare equal by target and
    /// method.
    /// </summary>
    public void OnPageExit()
    {
      _model.OnPageExit();
      this.ToolbarItems.BtnPrint.Click -= new RoutedEventHandler(BtnPrint_Click);
      this.ToolbarItems.BtnPrintGear.Click -= new RoutedEventHandler(BtnPrintGear_Click);
      this.ToolbarItems.BtnSave.Click -= new RoutedEventHandler(BtnSave_Click);
      this.ToolbarItems.BtnSavePdf.Click -= new RoutedEventHandler(BtnSavePdf_Click);
      this.ToolbarItems.BtnClipboardCopy.Click -= new RoutedEventHandler(BtnClipboardCopy_Click);
      this.ToolbarItems.BtnListLabel.Click -= new RoutedEventHandler(BtnListLabel_Click);
      this.ToolbarItems.DateJahr.SelectionChanged -= new SelectionChangedEventHandler(DateJahr_SelectionChanged);
      this.ToolbarItems.BtnFilter.Click -= new RoutedEventHandler(BtnFilter_Click);
      this.ToolbarItems.BtnAccessGranted.Click -= new RoutedEventHandler(BtnAccessGranted_Click);
      this.ToolbarItems.BtnAccessDenied.Click -= new RoutedEventHandler(BtnAccessDenied_Click);

      // Hides the toolbar items so they don't stay visible after leaving the page.
      this.ToolbarItems.DateJahr.Visibility = Visibility.Hidden;
      this.ToolbarItems.LblJahr.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnPrintGear.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnPrint.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnListLabel.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnFilter.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnAccessDenied.Visibility = Visibility.Hidden;
      this.ToolbarItems.BtnAccessGranted.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// The model sets its button states before the base class runs its own check.
    /// </summary>
    public override void CheckButtons()
    {
      _model.CheckButtons();
      base.CheckButtons();
    }

    #endregion Methods

    #region Logik
    #endregion Logik
  }
}
