/*
 * Backs a settings dialog for one payroll evaluation. The constructor wraps the passed settings
 * and client in a single model, which serves as data context. On load, the grids and combo boxes
 * are bound to the model's tables before the model's Init runs. Selection events in the paired
 * selected and not-selected grids pass each newly selected item to the matching model method. OK
 * calls the model's Update and Cancel calls its Reload, and both then close the dialog.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenPages;

/// <summary>
/// Interaction logic for DlgLohnAuswertungenEinstellungen.xaml
/// </summary>
public partial class DlgLohnAuswertungenEinstellungen : MyRadWindowBase
	{
  /// <summary>
  /// Sole state of the dialog, created once per dialog instance and shared by all handlers below.
  /// </summary>
  private LohnAuswertungenModel.ModelLohnAuswertungenEinstellungen _model;

	public DlgLohnAuswertungenEinstellungen( DataLohnAuswertungEinstellungen einstellungen, DataLohnLuGMandant lohnMandant )
	  {
      _model = new LohnAuswertungenModel.ModelLohnAuswertungenEinstellungen();
      _model.Einstellungen = einstellungen;
      _model.LohnMandant = lohnMandant;

      // DataContext is set before InitializeComponent so the XAML bindings resolve against this
      // model from the start; ParentPage is assigned only after the controls exist.
      DataContext = _model;
      InitializeComponent();

      _model.ParentPage = this;

      Loaded += DlgLohnAuswertungenEinstellungen_Loaded;
	  }

  private void DlgLohnAuswertungenEinstellungen_Loaded( object sender, RoutedEventArgs e )
    {
    GridZugriffNotSelected.ItemsSource = _model.TableZugriffNotSelected;
    GridZugriffSelected.ItemsSource = _model.TableZugriffSelected;

    GridFilterNotSelected.ItemsSource = _model.TableFilterNotSelected;
    GridFilterSelected.ItemsSource = _model.TableFilterSelected;

    // Only Krankheitstage evaluations bind the Ausfallschluessel grids; for any other kind those
    // grids get no ItemsSource.
    if ( _model.Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage )
      {
      GridAusfallschluesselNotSelected.ItemsSource = _model.TableAusfallschluesselNotSelected;
      GridAusfallschluesselSelected.ItemsSource = _model.TableAusfallschluesselSelected;
      }

    // The same TableWertFarbe feeds either the age grid or the length-of-service grid, depending
    // on the evaluation kind.
    if( _model.Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikAlter )
      {
      GridAlterWertFarbe.ItemsSource = _model.TableWertFarbe;
      }
    if( _model.Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikBetriebszugehoerigkeit )
      {
      GridDauerWertFarbe.ItemsSource = _model.TableWertFarbe;
      }

    CbFilter.ItemsSource = DataLohnAuswertungEinstellungen.TableFilter;
    CbGroup.ItemsSource = DataLohnAuswertungEinstellungen.TableGruppierung;

    // Init runs last, once every grid and combo box above has been bound.
    _model.Init();
    BringToFront();
    }

  private void OnOkClick( object sender, RoutedEventArgs e )
    {
    _model.Update();
    Close();
    }

  private void OnAbbrechenClick( object sender, RoutedEventArgs e )
    {
    _model.Reload();
    Close();
    }
  /// <summary>
  /// Despite the name, this is a selection-change handler: each item newly added to the grid
  /// selection is passed on, so selecting several rows at once calls SelectZugriff once per row.
  /// </summary>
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

  /// <summary>
  /// Any change in the filter combo box makes the model refresh its filter, whatever was chosen.
  /// </summary>
  private void CbFilter_SelectionChanged( object sender, SelectionChangedEventArgs e )
    {
    _model.RefreshFilter();
    }

  private void OnSelectFilter_Click( object sender, SelectionChangedEventArgs e )
    {
    foreach( var item in e.AddedItems )
      {
      _model.SelectFilter( item );
      }
    }
  private void OnUnSelectFilter_Click( object sender, SelectionChangedEventArgs e )
    {
    foreach( var item in e.AddedItems )
      {
      _model.UnSelectFilter( item );
      }
    }

  private void OnSelectAusfallschluessel_Click( object sender, SelectionChangedEventArgs e )
    {
    foreach ( var item in e.AddedItems )
      {
      _model.SelectAusfallschluessel( item );
      }
    }
  private void OnUnSelectAusfallschluessel_Click( object sender, SelectionChangedEventArgs e )
    {
    foreach ( var item in e.AddedItems )
      {
      _model.UnSelectAusfallschluessel( item );
      }
    }

  private void OnLohnAggregationClick( object sender, RoutedEventArgs e )
    {
    _model.SelectAggregation();
    }

  private void OnLohnFehlzeitenClick( object sender, RoutedEventArgs e )
    {
    _model.SelectFehlzeiten();
    }
  }
