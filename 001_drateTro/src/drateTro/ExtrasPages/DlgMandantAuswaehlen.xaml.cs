/*
 * Shows a list of DataExtrasMandantKurzform entries in a grid and returns the one the user picks
 * through Auswahl once the window has closed. The entry comes either from activating a row or from
 * the choose button acting on the current grid selection. Cancelling, or choosing with nothing
 * selected, leaves Auswahl null, so the caller must check it for null after the dialog ends.
 */
using drateTro.GlobalPages;
using privoRo.Extras;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows;

namespace drateTro.ExtrasPages
{
    /******************************************************************************/
    public partial class DlgMandantAuswaehlen : MyRadWindowBase
    {
        /****************************************************************************/
        public DlgMandantAuswaehlen(RadObservableCollection<DataExtrasMandantKurzform> liste)
        {
            // Auswahl starts as null, so a dialog closed by any path that does not assign it
            // reports no choice.
            InitializeComponent();

            // Auswahl null setzen
            Auswahl = null;

            // Set Owner
            Owner = Application.Current.MainWindow;

            // Liste bereitstellen, Event zuweisen
            GridAuswahl.ItemsSource = liste;
            // Row activation is the quick path: it sets the result and closes in one step, without
            // the button.
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgMandantAuswaehlen_Loaded;
        }

        /****************************************************************************/
        public DataExtrasMandantKurzform Auswahl { get; set; }
        
        /****************************************************************************/
        // Mouse DoubleClick on row pressed
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // try and cast the item in the Row to our type
            if (e.Row?.Item is not DataExtrasMandantKurzform mandant) return;

            // Only a row whose item really is a DataExtrasMandantKurzform gets here; any other row
            // is ignored and the dialog stays open.
            Auswahl = mandant;
            Close();
        }

        /****************************************************************************/
        private void DlgMandantAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Set focus into differentn controls
            TbFilter.Focus();
        }

        
        /****************************************************************************/
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The button is enabled only when this change added at least one item; a change that
            // only removes items disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        /****************************************************************************/
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Clears any earlier value so the caller sees a cancel as no choice.
            Auswahl = null;

            Close();
        }
        
        /****************************************************************************/
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The 'as' cast gives null when nothing is selected or the item has another type, so
            // Auswahl can still be null after this button.
            Auswahl = GridAuswahl.SelectedItem as DataExtrasMandantKurzform;

            Close();
        }

        
    }
}
