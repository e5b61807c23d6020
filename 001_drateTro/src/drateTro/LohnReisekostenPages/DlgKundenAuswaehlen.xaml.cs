/*
 * Lets the user pick one DataReisekostenStammFibukonto from a grid bound to the passed list, and
 * preselects the entry whose ReisekostenStammFibukontoLfdNr equals debitorLfdNr. Activating a row
 * or pressing the select button stores the chosen item in Auswahl and closes the window, while
 * cancelling sets Auswahl to null. The caller reads Auswahl after the window has closed.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.Help;
using privoRo.Lohn.Reisekosten;

namespace drateTro.LohnReisekostenPages;

public partial class DlgKundenAuswaehlen : MyRadWindowBase
{
    public DlgKundenAuswaehlen ( RadObservableCollection<DataReisekostenStammFibukonto> liste, int debitorLfdNr )
    {
        InitializeComponent ();
        // The loop does not break, so with duplicate numbers the last match wins; with no match
        // Auswahl stays null and no row is preselected.
        foreach ( var item in liste )
        {
            if ( item.ReisekostenStammFibukontoLfdNr == debitorLfdNr )
            {
                Auswahl = item;
            }
        }
        GridAuswahl.ItemsSource = liste;
        GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        Loaded += DlgKundenAuswaehlen_Loaded;
    }

    private void GridAuswahl_RowActivated ( object? sender, RowEventArgs e )
    {
        if ( e.Row is RadRowItem row
             && row.Item is DataReisekostenStammFibukonto debitor )
        {
            Auswahl = debitor;
            Close ();
        }
    }

    private void DlgKundenAuswaehlen_Loaded ( object sender, RoutedEventArgs e )
    {
        TbFilter.Focus ();
        GridAuswahl.SelectedItem = Auswahl;
        ModelHilfeMain.InitHelp ( this );
    }

    private void GridAuswahl_SelectionChanged ( object? sender, SelectionChangeEventArgs e )
    {
        BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
    }

    private void OnAbbrechenClick ( object sender, RoutedEventArgs e )
    {
        Auswahl = null;
        Close ();
    }

    private void OnAuswaehlenClick ( object sender, RoutedEventArgs e )
    {
        // With no row selected this yields null, the same result as cancelling.
        Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammFibukonto;
        Close ();
    }

    public DataReisekostenStammFibukonto? Auswahl { get; set; }
}
