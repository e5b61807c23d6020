/*
 * Lists stored documents for a chosen period and shows the selected one. The grid is bound to the
 * model's document table. Loading the page and changing the booked-documents flag or the from/to
 * dates all clear the model and run the same background action, Verarbeiten1. Selecting a grid row
 * makes it the model's current document and runs RefreshDocument in the background. Print and
 * clipboard copy act on that current document through toolbar buttons, which are shown and wired
 * on load and hidden and unwired in OnPageExit.
 */
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Dms;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.FibuPages
{
  [MyPage(MenuItem = "Menu-FibuBelegeVerwalten", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuBelegeVerwalten)]
  public partial class PageFibuBelegeVerwalten : MyBackgroundWorkerPage, IMyPage
  {
    /// <summary>
    /// Referenz auf das Model
    /// </summary>
    private ModelFibuBelegeVerwalten _model = null;

    public PageFibuBelegeVerwalten ()
    {
      _model = new ModelFibuBelegeVerwalten ();

      InitializeComponent ();

      _model.Parent = this;
      _backgroundModel = _model;

      DataContext = _model;

      EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
      EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
      // This handler is attached in code, so every date added to the picker reaches the model.
      EdtPeriode.SelectionChanged += OnDateChanged;

      GridBelege.ItemsSource = _model.TableBelegVerwalten;

      Loaded += PageFibuBelegeVerwalten_Loaded;
    }

    public string TitleBezeichnungKey { get; set; }

    public string PageTitle { get; set; }

    private void PageFibuBelegeVerwalten_Loaded (object sender, RoutedEventArgs e)
    {
      Global.MyTracking.TrackFeature("Fibu.Belegverwaltung.Verwalten");

      // The first load uses the same background action as the filter changes.
      RefreshData (MyBackgroundWorkerPage.eAction.Verarbeiten1);

      ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
      ToolbarItems.BtnPrint.Click += BtnPrint_Click;
      ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
      // Attached on every load and removed in OnPageExit, so each handler stays subscribed once.
      ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
    }

    /// <summary>
    /// Wenn sich das Datum geändert hat
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnDateChanged (object sender, SelectionChangedEventArgs e)
    {
      // Only added items are passed on; a cleared selection does not reach the model.
      foreach (object item in e.AddedItems)
      {
        _model.OnDateChanged (item);
      }
    }

    /// <summary>
    /// Wenn das Flag für verbuchte Belege geändert wird
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnClickVerbuchteBelege (object sender, RoutedEventArgs e)
    {
      // The list is emptied first, then filled again in the background with the flag's new value.
      _model.Clear ();
      RefreshData (MyBackgroundWorkerPage.eAction.Verarbeiten1);
    }

    /// <summary>
    /// Die Periode wurde geändert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnPeriodeChanged (object sender, SelectionChangedEventArgs e)
    {
      // Any change to the from or to date clears the list and reloads it with the current filter;
      // the dates the binding shows before the page is loaded start no reload.
      if (!IsLoaded) return;
      _model.Clear ();
      RefreshData (MyBackgroundWorkerPage.eAction.Verarbeiten1);
    }

    void OnFirstPageClick (object sender, RoutedEventArgs e)
    {
      _model.OnFirstPageClick ();
    }

    void OnPrevPageClick (object sender, RoutedEventArgs e)
    {
      _model.OnPrevPageClick ();
    }

    void OnNextPageClick (object sender, RoutedEventArgs e)
    {
      _model.OnNextPageClick ();
    }

    void OnLastPageClick (object sender, RoutedEventArgs e)
    {
      _model.OnLastPageClick ();
    }

    void OnRotateLeftClick (object sender, RoutedEventArgs e)
    {
      _model.OnRotateLeftClick ();
    }

    void OnRotateRightClick (object sender, RoutedEventArgs e)
    {
      _model.OnRotateRightClick ();
    }

    void OnRemoveClick (object sender, RoutedEventArgs e)
    {
      _model.OnRemoveClick ();
    }

    void OnBarcodeClick (object sender, RoutedEventArgs e)
    {
      _model.OnBarcodeClick ();
    }

    void OnZoomSizeClick (object sender, RoutedEventArgs e)
    {
      _model.OnZoomSizeClick ();
    }

    void OnZoomHeightClick (object sender, RoutedEventArgs e)
    {
      _model.OnZoomHeightClick ();
    }

    void OnZoomWidthClick (object sender, RoutedEventArgs e)
    {
      _model.OnZoomWidthClick ();
    }

    private void GridSeiten_SelectionChanged (object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
      foreach (object x in e.AddedItems)
      {
        // A row that is not a DataDmsDocumentKurzform sets AktBeleg to null. With several added
        // rows, each starts a refresh and the last one stays current.
        _model.AktBeleg = x as DataDmsDocumentKurzform;
        RefreshData (MyBackgroundWorkerPage.eAction.RefreshDocument);
      }
    }

    public override void CheckButtons ()
    {
      // First and Previous share IsPrevPage, and Next and Last share IsNextPage.
      BtnFirstPage.IsEnabled = _model.IsPrevPage;
      BtnPrevPage.IsEnabled = _model.IsPrevPage;
      BtnNextPage.IsEnabled = _model.IsNextPage;
      BtnLastPage.IsEnabled = _model.IsNextPage;

      BtnRotateLeft.IsEnabled = _model.IsRotateLeft;
      BtnRotateRight.IsEnabled = _model.IsRotateRight;
      BtnZoomHeight.IsEnabled = _model.IsZoomHeight;
      BtnZoomSize.IsEnabled = _model.IsZoomSize;
      BtnZoomWidth.IsEnabled = _model.IsZoomWidth;
      BtnRemove.IsEnabled = _model.IsRemove;
      BtnBarcode.IsEnabled = _model.IsBarcode;

      EdtPeriode.IsEnabled = _model.IsPeriode;
      // The date fields stay enabled whatever the model state, so the list can always be filtered
      // again.
      EdtDatumVon.IsEnabled = true;
      EdtDatumBis.IsEnabled = true;

      base.CheckButtons ();
    }

    private void BtnClipboardCopy_Click (object sender, RoutedEventArgs e)
    {
      // Acts on the document the model holds as current, set by the last grid selection.
      _model.SaveCurrentDocumentToClipboard ();
    }

    private void BtnPrint_Click (object sender, RoutedEventArgs e)
    {
      _model.PrintCurrentDocument ();
    }

    /// <summary>
    /// Detaches the toolbar handlers that the page attaches on load.
    /// </summary>
    public void OnPageExit ()
    {
      // The buttons are also collapsed, so they do not show on the next page.
      ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
      ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
      ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
      ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
    }
  }
}
