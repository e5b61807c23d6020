/*
 * Administers the stored payroll evaluation settings on a background-worker page. One model serves
 * as both data context and background model, and the page wires the evaluations grid and the
 * access grids to its tables. Loading shows and subscribes the shared toolbar copy button and
 * triggers a refresh; OnPageExit undoes both. Selecting an evaluation, double-clicking a row or
 * copying a setting all go through the model, and the last two refresh with
 * eAction.EditEinstellungen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using MyTracking = drateTro.Global.MyTracking;

namespace drateTro.LohnAuswertungenPages;

/// <summary>
/// Interaction logic for PageLohnAuswertungenAdministration.xaml
/// </summary>
[MyPage( ZugriffsrechtModul = MyGlobal.eModul.LohnAuswertungenAdmin, MenuItem = "Menu-LohnAuswertungenAdministration" )]
public partial class PageLohnAuswertungenAdministration : MyBackgroundWorkerPage, IMyPage
  {
  protected LohnAuswertungenModel.ModelLohnAuswertungenAdministration _model;

  public PageLohnAuswertungenAdministration()
    {
    _model = new LohnAuswertungenModel.ModelLohnAuswertungenAdministration();
    _backgroundModel = _model;
    TitleBezeichnungKey = "Menu-LohnAuswertungenAdministration";

    InitializeComponent();
    DataContext = _model;

    GridAuswertungen.ItemsSource = _model.ModelMenuItems;
    // Registered with handledEventsToo set to true, so the handler still runs when the grid has
    // already marked the mouse-down as handled; the double-click is then detected through
    // ClickCount.
    GridAuswertungen.AddHandler( MouseLeftButtonDownEvent , new MouseButtonEventHandler( GridAuswertungenn_MouseDoubleClick ), true );
    // The model also keeps a reference to the grid itself.
    _model.GridAuswertungen = GridAuswertungen;

    GridZugriffSelected.ItemsSource = _model.TableZugriffSelected;
    GridZugriffNotSelected.ItemsSource = _model.TableZugriffNotSelected;

    Loaded += PageLohnAuswertungenAdministration_Loaded;

    _model.ParentPage = this;
    }

  private void PageLohnAuswertungenAdministration_Loaded( object sender, RoutedEventArgs e )
    {
    MyTracking.TrackFeature( "Lohn.Auswertungen.Administration" );

    ToolbarItems.BtnCopy.Visibility = Visibility.Visible;
    ToolbarItems.BtnCopy.Click += BtnCopy_Click;

    OnRefreshPage();
    }

  public void OnRefreshPage()
    {
    // Refreshes only once the page is loaded; before that, the Loaded handler makes the first
    // call.
    if( IsLoaded )
      {
      RefreshData( eAction.RefreshAuswertungen );
      }
    }

  private void GridAuswertungen_SelectionChanged( object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e )
    {
    foreach( object item in e.AddedItems )
      {
      _model.SelectAuswertung( item );
      }

    // Afterwards the copy button is enabled only while the grid has a selected item.
    CheckButtons();
    }
  private void GridAuswertungenn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
    var row = (e.OriginalSource as DependencyObject).ParentOfType<Telerik.Windows.Controls.GridView.GridViewRow>();
    if (e.ClickCount != 2 || row == null)
      {
      return;
      }

    // get item
    if( row.Item is DataLohnAuswertungEinstellungen einstellungen )
      {
      _model.AktEinstellungen.CopyFrom( einstellungen );

      // refresh grid
      RefreshData( eAction.EditEinstellungen );
      }
    }

  private void OnSelectZugriff_Click( object sender, SelectionChangedEventArgs e )
    {
    foreach ( var item in e.AddedItems )
      {
      _model.SelectZugriff( item );
      }
    }
  private void OnUnSelectZugriff_Click( object sender, SelectionChangedEventArgs e )
    {
    foreach ( var item in e.AddedItems )
      {
      _model.UnSelectZugriff( item );
      }
    }

  private void OnRemoveClick( object sender, SelectionChangedEventArgs e )
    {
    foreach( object item in e.AddedItems )
      {
      // Asks once per added item, so each removal needs its own confirmation; declining skips only
      // that item.
      if( MyRadWindow.Confirm( "Question-EinstellungenLoeschen" , false ) )
        {
        _model.RemoveEinstellungen( item );
        }
      }
    }

  private void BtnCopy_Click( object sender, RoutedEventArgs e )
    {
    // The grid is refreshed only when the model reports that the copy succeeded.
    if ( _model.CopyEinstellungen( GridAuswertungen.SelectedItem ) )
      {
      // refresh grid
      RefreshData( eAction.EditEinstellungen );
      }
    }

  public void OnPageExit()
    {
    // The toolbar is shared, so the handler is removed here to stop it acting on this page after
    // leaving; Loaded adds it again.
    ToolbarItems.BtnCopy.Click -= BtnCopy_Click;
    ToolbarItems.BtnCopy.Visibility = Visibility.Hidden;
    }

  public override void CheckButtons()
    {
    ToolbarItems.BtnCopy.IsEnabled = GridAuswertungen.SelectedItem != null;

    base.CheckButtons();
    }

  public string TitleBezeichnungKey { get; set; }
  public string PageTitle { get; set; }
  }
