/*
 * Shows a pivot of the model's cost data for a range of months and lets the user export it to
 * Excel. The constructor makes the model the data context, the background model and the pivot's
 * data provider. Loaded shows and hooks the export and gear buttons and starts a mandant refresh,
 * and Unloaded undoes those toolbar changes. Later changes to either date picker reload only the
 * evaluations.
 */
namespace drateTro.FibuAuswertungenPages;

using System.Windows;
using System.Windows.Controls;
using Global;
using GlobalPages;
using FibuAuswertungenModel;
using Telerik.Windows.Controls.Pivot;
using Telerik.Windows.Data;

/// <summary>
///     Interaction logic for PageFibuAggregationAuswertenChefuebersicht.xaml
/// </summary>
public partial class PageFibuAggregationAuswertenChefuebersicht
{
  private readonly ModelFibuAggregationAuswertenChefuebersicht _model;

  public PageFibuAggregationAuswertenChefuebersicht()
  {
    _model = new ModelFibuAggregationAuswertenChefuebersicht();
    InitializeComponent();
    _backgroundModel = _model;
    DataContext = _model;

    // Both pickers get the month-name-and-year pattern, so the range is shown and picked as whole
    // months rather than days.
    DateVon.Culture = MyGlobal.CloneCultureInfo;
    DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
    DateBis.Culture = DateVon.Culture;
    // The handler skips refreshing until the page is loaded, so selection changes raised before
    // Loaded start no background work.
    DateVon.SelectionChanged += OnDateChanged;
    DateBis.SelectionChanged += OnDateChanged;

    PivotAllKost.DataProvider = _model.PivotAllKost;

    // Loaded and Unloaded pair every toolbar subscription; without the detach, each new load of
    // the page would add another Click handler and run an export more than once per click.
    Loaded += PageFibuAggregationAuswertenChefuebersicht_Loaded;
    Unloaded += PageFibuAggregationAuswertenChefuebersicht_Unloaded;
  }

  private void PageFibuAggregationAuswertenChefuebersicht_Loaded(object sender, RoutedEventArgs e)
  {
    MyTracking.TrackFeature("Fibu.Auswertung.KategorienChefuebersicht");
    ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
    ToolbarItems.BtnGear.Visibility = Visibility.Visible;

    ToolbarItems.BtnGear.Click += BtnGear_Click;
    ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

    // WPF sets IsLoaded before raising Loaded, so the guard inside OnRefreshPage lets this first
    // refresh through.
    OnRefreshPage();
  }

  private void PageFibuAggregationAuswertenChefuebersicht_Unloaded(object sender, RoutedEventArgs e)
  {
    ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
    ToolbarItems.BtnGear.Click -= BtnGear_Click;
    ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
    ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
  }

  public void OnRefreshPage()
  {
    if (IsLoaded)
    {
      RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
    }
  }

  private void OnDateChanged(object sender, SelectionChangedEventArgs e)
  {
    if (IsLoaded)
    {
      RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
    }
  }

  private void BtnExport_Click(object sender, RoutedEventArgs e)
  {
    if (SelectDateinameExcel(out var dateiname))
    {
      _model.Export(dateiname);
    }
  }

  public override void CheckButtons()
  {
    // Export is enabled only while TableMain holds at least one row, so an empty result leaves it
    // disabled.
    ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMain.Count > 0;

    base.CheckButtons();
  }
}
