/*
 * Lets the user pick one absence entry or one absence category from a grid and exposes the choice
 * through Auswahl. The current item is preselected on load. Row activation or the select button
 * sets Auswahl and closes the dialog, while Cancel clears it to null.
 */
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenPages;

public partial class DlgLohnFehlzeitenAuswaehlen : MyRadWindowBase
  {
  public DlgLohnFehlzeitenAuswaehlen( RadObservableCollection<DataLohnFehlzeiten> liste, DataLohnFehlzeiten currentItem )
    {
    InitializeComponent();

    Auswahl = currentItem;

    Owner = Application.Current.MainWindow;

    GridAuswahl.ItemsSource = liste;
    GridAuswahl.RowActivated += GridAuswahl_RowActivated;

    Loaded += DlgLohnFehlzeitenAuswaehlen_Loaded;
    }

  public DlgLohnFehlzeitenAuswaehlen( RadObservableCollection<DataLohnFehlzeitenKategorie> liste, DataLohnFehlzeitenKategorie currentItem )
    {
    InitializeComponent();

    Auswahl = currentItem;

    Owner = Application.Current.MainWindow;

    // Categories are shown ordered by BezeichnungGlobal; the grid receives the ordered sequence,
    // not the collection itself.
    var sort = liste.OrderBy( fz => fz.BezeichnungGlobal );
    GridAuswahl.ItemsSource = sort;
    GridAuswahl.RowActivated += GridAuswahl_RowActivated;

    Loaded += DlgLohnFehlzeitenAuswaehlen_Loaded;
    }

  private void DlgLohnFehlzeitenAuswaehlen_Loaded( object sender, RoutedEventArgs e )
    {
    BringToFront();
    TbFilter.Focus();

    GridAuswahl.SelectedItem = Auswahl;
    }

  private void GridAuswahl_SelectionChanged( object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e )
    {
    // The button is enabled only when the change adds an item, so a change that only removes the
    // selection disables it.
    bool enable = e.AddedItems.Count > 0;
    BtnAuswaehlen.IsEnabled = enable;
    }

  private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
    // An activation without a row item leaves the dialog open.
    var item = e.Row?.Item;
    if( item == null )
      {
      return;
      }
    Auswahl = item;
    Close();
    }

  private void OnAbbrechenClick( object sender, RoutedEventArgs e )
    {
    Auswahl = null;
    Close();
    }

  private void OnAuswaehlenClick( object sender, RoutedEventArgs e )
    {
    Auswahl = GridAuswahl.SelectedItem;
    Close();
    }

  /// <summary>
  /// Holds the result after closing: currentItem until changed, the chosen row, or null after
  /// Cancel.
  /// </summary>
  public object Auswahl { get; set; }
  }
