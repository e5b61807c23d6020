/*
 * Shows the payroll-to-accounting reconciliation for a month chosen in DateVon. Loading sets up
 * the Excel export button and the date handler and runs a first refresh. Each later date change
 * refreshes again through the model's bookings table. Export writes through the model to a file
 * name the user chooses.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;

namespace drateTro.LohnAuswertungenPages;

/// <summary>
/// Interaction logic for PageLohnAuswertungenFibuAbstimmung.xaml
/// </summary>
public partial class PageLohnAuswertungenFibuAbstimmung : MyLohnAuswertungenPage, IMyPage
  {
  private LohnAuswertungenModel.ModelLohnFibuAbstimmung _model;

  public PageLohnAuswertungenFibuAbstimmung()
    {
    _model = new LohnAuswertungenModel.ModelLohnFibuAbstimmung();
    _backgroundModel = _model;

    InitializeComponent();
    _model.ParentPage = this;

    GridBuchungsliste.ItemsSource = _model.TableBuchungen;
    DataContext = _model;

    DateVon.Culture = MyGlobal.CloneCultureInfo;
    // Makes the picker show month and year only, with the full month name.
    DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

    Loaded += PageLohnAuswertungenFibuAbstimmung_Loaded;
    }

  private void PageLohnAuswertungenFibuAbstimmung_Loaded(object sender, RoutedEventArgs e)
    {
    MyTracking.TrackFeature( "Lohn.Auswertung.FibuAbstimmung" );

    ToolbarItems.Reset();

    ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
    ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

    // Subscribed on load rather than in the constructor, and the handler also ignores changes made
    // before the page is loaded.
    DateVon.SelectionChanged += OnDateChanged;

    RefreshData( eAction.RefreshAuswertungen );
    }

  private void BtnExport_Click( object sender, RoutedEventArgs e )
    {
    // Export runs only when a file name was chosen.
    if ( SelectDateinameExcel( out var dateiname ) )
      {
      _model.Export( dateiname );
      }
    }

  private void OnDateChanged( object sender, SelectionChangedEventArgs e )
    {
    if ( !IsLoaded )
      {
      return;
      }
    RefreshData( eAction.RefreshAuswertungen );
    }

  public override void OnPageExit()
    {
    ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
    ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
    }

  public override void CheckButtons()
    {

    }

  public string TitleBezeichnungKey { get; set; }
  public string PageTitle { get; set; }
  }
