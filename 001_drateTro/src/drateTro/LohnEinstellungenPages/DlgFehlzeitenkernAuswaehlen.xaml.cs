/*
 * Lets the user pick one entry from a passed table and exposes it through Auswahl after closing.
 * The constructor preselects the entry whose FehlzeitenStammFehlzeitenartLfdNr matches the given
 * number. Once loaded, the filter box gets focus and that entry is selected in the grid.
 * Activating a row or the select button sets Auswahl from the grid, while cancel sets it to null,
 * so callers treat null as no choice.
 */
using System.Windows;
using drateTro.GlobalPages;
using privoRo.Lohn.Fehlzeiten;
using DataFehlzeitenStammFehlzeitenart = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart;
using RadObservableCollection = Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart>;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgFehlzeitenkernAuswaehlen
{
    // ================================================================================
    #region DlgFehlzeitenkernAuswaehlen

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DlgFehlzeitenkernAuswaehlen(
        RadObservableCollection tableFehlzeitenart,
        int fkFehlzeitenStammFehlzeitenartLfdNr)
    {
        InitializeComponent();
        Auswahl = null;

        Owner = Application.Current.MainWindow;

        GridAuswahl.ItemsSource = tableFehlzeitenart;
        GridAuswahl.RowActivated += GridAuswahl_RowActivated;

        // Scans the whole table. If several entries share the number, the last one wins; with no
        // match Auswahl stays null.
        foreach (DataFehlzeitenStammFehlzeitenart d in tableFehlzeitenart)
        {
            if (d.FehlzeitenStammFehlzeitenartLfdNr == fkFehlzeitenStammFehlzeitenartLfdNr)
            {
                Auswahl = d;
            }
        }

        Loaded +=
            (s,_) =>
            {
                TbFilter.Focus();
                GridAuswahl.SelectedItem = Auswahl;
            };
    }
    #endregion
    #region GridAuswahl_RowActivated
    private void GridAuswahl_RowActivated(object sender,Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // A missing row leaves the dialog open and Auswahl unchanged.
        if (e.Row is null)
        {
            return;
        }
        Auswahl = e.Row.Item as DataFehlzeitenStammFehlzeitenart;
        Close();
    }
    private void GridAuswahl_SelectionChanged(object sender,Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // The button follows the event: it is enabled only when the change added at least one
        // item.
        BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
    }
    #endregion

    #region Properties
    public DataFehlzeitenStammFehlzeitenart Auswahl { get; set; }
    #endregion

    #region OnClickAbbrechen
    private void OnAbbrechenClick(object sender,RoutedEventArgs e)
    {
        Auswahl = null;
        Close();
    }
    #endregion
    #region OnClickAuswaehlen
    private void OnAuswaehlenClick(object sender,RoutedEventArgs e)
    {
        // The cast gives null when nothing is selected, so closing this way then reads as no
        // choice.
        Auswahl = GridAuswahl.SelectedItem as DataFehlzeitenStammFehlzeitenart;
        Close();
    }
    #endregion
}
