/*
 * Code-behind for the wage development page. It creates its model, links the model to the page,
 * and binds GridLohnwerte to the model's employee table. On load it records feature use and sets
 * toolbar visibility, leaving only the Excel export visible among the buttons it touches.
 */
#nullable enable
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.UserControls;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
  /// <summary>
  /// Interaction logic for PageLohnPersonalakteLohnentwicklung.xaml
  /// </summary>
  public partial class PageLohnPersonalakteLohnentwicklung : MyPagePersonalakte
  {
    private ModelPersonalakteLohnentwicklung _model;

    public PageLohnPersonalakteLohnentwicklung() : base()
    {
      _model = new ModelPersonalakteLohnentwicklung();
      Model = _model;

      InitializeComponent();

      // These assignments follow InitializeComponent, since GridLohnwerte exists only after the
      // XAML loads.
      _model.ParentPage = this;
      this.DataContext = _model;
      GridLohnwerte.ItemsSource = _model.TableMitarbeiter;

      this.Loaded += PageLohnPersonalakteReisekosten_Loaded;
    }

    private void PageLohnPersonalakteReisekosten_Loaded(object sender, RoutedEventArgs e)
    {
      MyTracking.TrackFeature("Lohn.Personalakte.Lohnentwicklung");

      // ToolbarItems is used here without a null check, so it must be set by the time the page
      // loads.
      MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
      MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
      MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
      MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
      MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
      MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
      MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed; ;
      MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;

      // Only the export button gets a tooltip.
      MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnExportExcel, this, MyTooltipExtension.eRefreshState.Enabled);
    }
  }
}
