/*
 * Connects a document-scanning model to the page's controls and toolbar. The constructor builds
 * the model, binds the page grid and the two combo boxes to the model's tables, and hands the
 * model to the base class as its background model. On load, the scanner gets the hosting window
 * handle, loads its settings and lists its devices, and the model is cleared. Moving between pages
 * in the grid saves the page being left before the new one is selected. Upload and page exit also
 * save the selected page first, and CheckButtons copies the model's flags onto the controls.
 */
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.FibuPages
{
  [MyPage(MenuItem = "Menu-FibuBelegeScannen", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuBelegeScannen)]
  public partial class PageFibuBelegeScannen : MyBackgroundWorkerPage, IMyPage
  {
    /// <summary>
    /// Referenz auf das Model
    /// </summary>
    private ModelFibuBelegeScannen _model = null;

    public PageFibuBelegeScannen ()
    {
      // The model is created before InitializeComponent, so XAML event handlers that use _model
      // find an object if they fire while the markup loads.
      _model = new ModelFibuBelegeScannen ();

      InitializeComponent ();

      _model.Parent = this;
      // _backgroundModel is the base class field that the background worker works on, so this
      // model serves both data binding and background actions.
      _backgroundModel = _model;

      DataContext = _model;

      EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
      // The pattern is changed on the culture object the picker holds, so the picker shows periods
      // as month name and four-digit year.
      EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

      GridSeiten.ItemsSource = _model.TableBelegScan;

      CbScanner.ItemsSource = _model.Scanner.TableScanners;
      CbSpecialFunction.ItemsSource = privoRo.Ablage.DataAblageFile.TableSonderfunktionFibu;

      Loaded += PageFibuBelegeScannen_Loaded;
    }

    public string TitleBezeichnungKey { get; set; }

    public string PageTitle { get; set; }

    private void PageFibuBelegeScannen_Loaded (object sender, RoutedEventArgs e)
    {
      Global.MyTracking.TrackFeature ("Fibu.Belegverwaltung.Scannen");

      // This runs in Loaded because PresentationSource.FromVisual returns null until the page is
      // connected to a window; the cast expects that source to be an HwndSource.
      _model.Scanner.HwndHandle = (System.Windows.Interop.HwndSource)PresentationSource.FromVisual (this);
      _model.Scanner.LoadSettings ();
      // Settings are loaded before the device query, and the scanner the model chose is selected
      // afterwards.
      _model.Scanner.QueryScanners ();
      CbScanner.SelectedItem = _model.Scanner.AktScanner;

      ToolbarItems.BtnCloudUpload.Visibility = System.Windows.Visibility.Visible;
      ToolbarItems.BtnGarbage.Visibility = System.Windows.Visibility.Visible;

      ToolbarItems.BtnCloudUpload.Click += OnCloudUpload_Click;
      // These handlers are attached on every load and removed again in OnPageExit, so each stays
      // subscribed once.
      ToolbarItems.BtnGarbage.Click += OnGarbage_Click;

      _model.Clear ();
      // After Clear, the button states reflect an empty model.
      CheckButtons ();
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
      // Removed items are saved before added items are selected, so edits to the page being left
      // are stored before the next page loads.
      foreach (var x in e.RemovedItems)
      {
        _model.Speichern (x);
      }

      foreach (var x in e.AddedItems)
      {
        _model.SelectSeite (x);
      }
    }

    private void CbSpecialFunction_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      FibuModel.DataBelegImport data = GridSeiten.SelectedItem as FibuModel.DataBelegImport;
      // With no page selected in the grid, the choice is not stored anywhere.
      if (data == null)
      {
        return;
      }

      // Each added item must be a DataCombobox of eSpecialFunction, otherwise the foreach cast
      // throws; if there are several, the last one wins.
      foreach (privoRo.Global.DataCombobox<privoRo.Global.MyGlobalEnums.eSpecialFunction> x in e.AddedItems)
      {
        data.SpecialFunction = x.Wert;
      }
    }

    private void EdtPeriode_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      FibuModel.DataBelegImport data = GridSeiten.SelectedItem as FibuModel.DataBelegImport;
      if (data == null)
      {
        return;
      }

      // Only newly selected dates are applied; clearing the picker leaves the page's period
      // unchanged.
      foreach (DateTime x in e.AddedItems)
      {
        data.Periode = x;
      }
    }

    private void OnCloudUpload_Click (object sender, RoutedEventArgs e)
    {
      // The visible page is saved first, so its unsaved edits go into the upload.
      _model.Speichern (GridSeiten.SelectedItem);
      _model.OnUploadClick ();
    }

    private void OnGarbage_Click (object sender, RoutedEventArgs e)
    {
      _model.OnGarbageClick ();
    }

    private void CbScanner_SelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      // The model's scanner state is used rather than the event arguments.
      _model.Scanner.QueryScannerCapabilities ();
    }

    private void BtnScan_Click (object sender, RoutedEventArgs e)
    {
      _model.ScanPages ();
    }

    public void OnPageExit ()
    {
      _model.Speichern (GridSeiten.SelectedItem);
      _model.OnExitPage ();

      // Re-enables shared toolbar buttons before hiding this page's buttons and detaching its
      // handlers.
      ToolbarItems.BtnCloudUpload.IsEnabled = true;
      ToolbarItems.BtnOpen.IsEnabled = true;
      ToolbarItems.BtnCloudUpload.Click -= OnCloudUpload_Click;
      ToolbarItems.BtnGarbage.Click -= OnGarbage_Click;

      ToolbarItems.BtnCloudUpload.Visibility = System.Windows.Visibility.Collapsed;
      ToolbarItems.BtnGarbage.Visibility = System.Windows.Visibility.Collapsed;
    }

    public override void CheckButtons ()
    {
      // aktMandant is read once and null-checked below, so the gear button stays disabled without
      // a current client or module list.
      privoRo.Session.SessionDataMandant aktMandant = Session.MySession.AktMandant;
      bool enable = false;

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
      EdtNotizfeld.IsEnabled = _model.IsNotizfeld;
      ToolbarItems.BtnCloudUpload.IsEnabled = _model.IsCloudUpload;
      ToolbarItems.BtnGarbage.IsEnabled = _model.IsGarbage;

      if (aktMandant != null && aktMandant.Module != null)
        enable = aktMandant.Module.ContainsKey (privoRo.Global.MyGlobal.eModul.FibuGlobalEinstellungenAdmin);

      ToolbarItems.BtnGear.IsEnabled = enable;

      // The base implementation runs last, after this page's states are set.
      base.CheckButtons ();
    }
  }
}
