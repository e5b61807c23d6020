/*
 * Lists the model's cost centers in an editable grid for printing barcodes, with print and report
 * design buttons in the toolbar. The model gets this page as Parent after InitializeComponent.
 * Loading the page and clicking the cost-center control start a mandant refresh, while each
 * finished cell edit reloads the evaluations.
 */
namespace drateTro.FibuAuswertungenPages;

using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Global;
using GlobalPages;
using FibuAuswertungenModel;

/// <summary>
///   Interaction logic for PageFibuBarcodesDrucken.xaml
/// </summary>
public partial class PageFibuBarcodesDrucken
{
  private readonly ModelFibuBarcodesDrucken _model;

  public PageFibuBarcodesDrucken()
  {
    _model = new ModelFibuBarcodesDrucken();
    _backgroundModel = _model;
    InitializeComponent();
    _model.Parent = this;
    DataContext = _model;
    GridMain.ItemsSource = _model.TableKostenstellen;

    Loaded += PageFibuBarcodesDrucken_Loaded;
    Unloaded += PageFibuBarcodesDrucken_Unloaded;
  }

  private void PageFibuBarcodesDrucken_Loaded(object sender, RoutedEventArgs e)
  {
    MyTracking.TrackFeature("Fibu.Auswertung.BarcodesDrucken");
    ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
    // The report design button is offered only with debug access; CheckButtons applies the same
    // rule again.
    ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
    ToolbarItems.BtnGear.Visibility = Visibility.Visible;

    ToolbarItems.BtnGear.Click += BtnGear_Click;
    ToolbarItems.BtnPrint.Click += BtnPrint_Click;
    ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;

    OnRefreshPage();
  }

  private void PageFibuBarcodesDrucken_Unloaded(object sender, RoutedEventArgs e)
  {
    // These detaches match the three subscriptions in Loaded, so reloading the page does not stack
    // Click handlers.
    ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
    ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
    ToolbarItems.BtnGear.Click -= BtnGear_Click;

    ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
    ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
    ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
    ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
  }

  private void OnKostenstelleClicked(object sender, RoutedEventArgs e)
  {
    // Unlike OnRefreshPage, this refresh does not check IsLoaded.
    RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
  }

  public void OnRefreshPage()
  {
    if (IsLoaded)
    {
      RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
    }
  }

  private void GridMain_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
  {
    // Every committed cell edit is followed by a background refresh of the evaluations.
    RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
  }

  private void BtnListLabel_Click(object sender, RoutedEventArgs e)
  {
    _model.OnListLabel();
  }

  private void BtnPrint_Click(object sender, RoutedEventArgs e)
  {
    _model.OnPrint();
  }

  public override void CheckButtons()
  {
    // The cost-center control is hidden when the model reports variant 0 and shown for any other
    // variant.
    CbKost.Visibility = _model.GetVariante() == 0 ? Visibility.Collapsed : Visibility.Visible;
    ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
    base.CheckButtons();
  }
}
