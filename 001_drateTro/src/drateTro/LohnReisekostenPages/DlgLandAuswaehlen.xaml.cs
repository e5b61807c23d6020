/*
 * Lets the user pick one DataReisekostenStammOrt from a grid bound to the passed list, and
 * preselects the entry whose ReisekostenStammOrtLfdNr equals the day's FkOrtMitternachtLfdNr.
 * Activating a row or the select button stores the choice in Auswahl and closes the window;
 * cancelling clears Auswahl to null, so callers read it after closing.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.Help;
using privoRo.Lohn.Reisekosten;

namespace drateTro.LohnReisekostenPages;

public partial class DlgLandAuswaehlen : MyRadWindowBase
{
    public DlgLandAuswaehlen ( RadObservableCollection<DataReisekostenStammOrt> liste, DataReisekostenClientReiseTag aktTag )
    {
        InitializeComponent ();
        // Without a break the last matching entry wins; if none matches, Auswahl stays null.
        foreach ( var item in liste )
        {
            if ( item.ReisekostenStammOrtLfdNr == aktTag.FkOrtMitternachtLfdNr )
            {
                Auswahl = item;
            }
        }
        GridAuswahl.ItemsSource = liste;
        GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        Loaded += DlgLandAuswaehlen_Loaded;
    }

    private void GridAuswahl_RowActivated ( object? sender, RowEventArgs e )
    {
        // Only rows carrying a DataReisekostenStammOrt count, and activating any other row leaves
        // the dialog open.
        if ( e.Row is RadRowItem row
             && row.Item is DataReisekostenStammOrt debitor )
        {
            Auswahl = debitor;
            Close ();
        }
    }

    private void DlgLandAuswaehlen_Loaded ( object sender, RoutedEventArgs e )
    {
        TbFilter.Focus ();
        GridAuswahl.SelectedItem = Auswahl;
        ModelHilfeMain.InitHelp ( this );
    }

    private void GridAuswahl_SelectionChanged ( object? sender, SelectionChangeEventArgs e )
    {
        // A change that only removes items disables the select button.
        BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
    }

    private void OnAbbrechenClick ( object sender, RoutedEventArgs e )
    {
        Auswahl = null;
        Close ();
    }

    private void OnAuswaehlenClick ( object sender, RoutedEventArgs e )
    {
        Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammOrt;
        Close ();
    }

    public DataReisekostenStammOrt? Auswahl { get; set; }
}
