/*
 * Evaluates aggregated accounting lines for a chosen cost center and month range in a main grid,
 * with per-line details and a drill-down to journal entries. Each user action first stores its
 * choice in the model (cost center, current line or selected balance lines) and then calls
 * RefreshData with a matching action, so the model state must be set before that call. Loaded
 * resets cost center and dates, hooks the toolbar and loads the evaluations; Unloaded detaches the
 * same three handlers and hides the buttons.
 */
namespace drateTro.FibuAuswertungenPages;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Global;
using GlobalPages;
using privoRo.DatevReweData;
using FibuAuswertungenModel;
using FibuPages;

/// <summary>
///     Interaction logic for PageFibuAggregationAuswertenKost.xaml
/// </summary>
public partial class PageFibuAggregationAuswertenKost
{
  private readonly ModelFibuAggregationAuswertenKost _model;

  public PageFibuAggregationAuswertenKost()
  {
    _model = new ModelFibuAggregationAuswertenKost();
    _backgroundModel = _model;
    InitializeComponent();
    DataContext = _model;

    // Both date pickers share the month-and-year display pattern, so the range is chosen by month.
    DateVon.Culture = MyGlobal.CloneCultureInfo;
    DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
    DateBis.Culture = DateVon.Culture;
    DateVon.SelectionChanged += OnDateChanged;
    DateBis.SelectionChanged += OnDateChanged;

    GridMain.ItemsSource = _model.TableMain;
    // Passing true registers the handler for already-handled events too, so the grid's own
    // handling of the mouse press does not hide it; the handler itself filters for double clicks.
    GridMain.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridMain_MouseDoubleClick), true);
    GridDetails.ItemsSource = _model.TableDetails;
    GridDetails.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridDetails_MouseDoubleClick), true);

    Loaded += PageFibuAggregationAuswertenKost_Loaded;
    Unloaded += PageFibuAggregationAuswertenKost_Unloaded;
  }

  private void PageFibuAggregationAuswertenKost_Loaded(object sender, RoutedEventArgs e)
  {
    MyTracking.TrackFeature("Fibu.Auswertung.KategorienMitKost");
    ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
    ToolbarItems.BtnGear.Visibility = Visibility.Visible;

    ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
    ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;
    ToolbarItems.BtnGear.Click += BtnGear_Click;

    // Cost center and dates are reset before the refresh, so every visit to the page starts from
    // the model's defaults rather than the last selection.
    _model.ResetKostenstellen();
    _model.ResetDatum();

    OnRefreshPage();
  }

  private void PageFibuAggregationAuswertenKost_Unloaded(object sender, RoutedEventArgs e)
  {
    ToolbarItems.BtnGear.Click -= BtnGear_Click;
    ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
    ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
    ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
    ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
    ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
  }

  public void OnRefreshPage()
  {
    if (IsLoaded)
    {
      RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
    }
  }

  private void OnDateChanged(object sender, SelectionChangedEventArgs e)
  {
    // OnRefreshPage checks IsLoaded, so date changes before the page is shown start no refresh.
    OnRefreshPage();
  }

  private void OnKostenstelleClick(object sender, RoutedEventArgs e)
  {
    // The dialog gets the full list and the current cost center and blocks until closed.
    var wnd = new DlgKostenstelleAuswaehlen(_model.TableKostenstellen, _model.AktKostenstelle);
    wnd.ShowDialog();
    // A null Auswahl means the dialog closed without a choice; the previous cost center then stays
    // and nothing is reloaded.
    if (wnd.Auswahl != null)
    {
      _model.AktKostenstelle = wnd.Auswahl;
      RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
    }
  }

  private void GridMain_SelectionChanged(object sender, SelectionChangeEventArgs e)
  {
    // Each newly selected item becomes AktZeile in turn and triggers its own details refresh, so
    // with several added items the last one stays current; an item that is not an aggregation line
    // sets AktZeile to null.
    foreach (var obj in e.AddedItems)
    {
      _model.AktZeile = obj as DataAggregationZeile;
      RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }
  }

  private void GridMain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
  {
    // ParentOfType walks up from the clicked element; clicks outside a row, such as on a header,
    // give null and are ignored, as are single clicks.
    var row = ((UIElement)e.OriginalSource).ParentOfType<GridViewRow>();
    if (e.ClickCount != 2 || row == null)
    {
      return;
    }

    var zeile = row.Item as DataAggregationZeile;
    if (zeile == null)
    {
      return;
    }

    // The list is cleared first so the journal refresh covers only the clicked line's
    // Wertenachweis entries, not those of an earlier drill-down.
    _model.AktSusaZeilen.Clear();
    _model.AktSusaZeilen.AddRange(zeile.Wertenachweis);
    RefreshData(MyPageBackgroundWorker.eAction.RefreshJournalbuchungen);
  }

  private void GridDetails_MouseDoubleClick(object sender, MouseButtonEventArgs e)
  {
    var row = ((UIElement)e.OriginalSource).ParentOfType<GridViewRow>();
    if (e.ClickCount != 2 || row == null)
    {
      return;
    }

    var zeile = row.Item as DataSusaZeile;
    if (zeile == null)
    {
      return;
    }

    // Same drill-down as the main grid, but for exactly one balance line from the details grid.
    _model.AktSusaZeilen.Clear();
    _model.AktSusaZeilen.Add(zeile);
    RefreshData(MyPageBackgroundWorker.eAction.RefreshJournalbuchungen);
  }

  private void BtnExport_Click(object sender, RoutedEventArgs e)
  {
    if (SelectDateinameExcel(out string dateiname))
    {
      _model.ExportAggregation(dateiname);
    }
  }

  private void BtnListLabel_Click(object sender, RoutedEventArgs e)
  {
    _model.DesignReport();
  }

  public override void CheckButtons()
  {
    // The report design button is visible only with debug access and enabled only when TableMain
    // has rows to report on.
    ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;

    ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMain.Count > 0;
    ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
    ToolbarItems.BtnListLabel.IsEnabled = _model.TableMain.Count > 0;

    base.CheckButtons();
  }
}
