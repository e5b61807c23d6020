/*
 * Modal selection dialog that shows a given employee list and returns one entry in Auswahl. The
 * caller passes the list, which becomes the grid's items, and reads Auswahl after the window
 * closes. Double-activating a row picks it and closes at once. Selecting a row stores it and
 * enables the confirm button, which then closes. Cancelling resets Auswahl to null.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeiterAuswaehlen.xaml
    /// </summary>
    public partial class DlgMitarbeiterAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// The dialog's result: null means nothing was chosen or the user cancelled.
        /// </summary>
        public DataLohnMitarbeiterlisteEnterprise Auswahl { get; set; }

        public DlgMitarbeiterAuswaehlen(
            RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter
        )
        {
            // Starts empty so a dialog closed without any choice returns null.
            Auswahl = null;
            this.Owner = (ContentControl) Application.Current.MainWindow;
            this.InitializeComponent();
            GridAuswahl.ItemsSource = tableMitarbeiter;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Becomes null if the row is missing or holds another type, so the caller then sees no
            // choice.
            Auswahl = e.Row?.Item as DataLohnMitarbeiterlisteEnterprise;
            this.Close();
        }

        private void GridAuswahl_SelectionChanged(
            object sender,
            Telerik.Windows.Controls.SelectionChangeEventArgs e
        )
        {
            // When several items are added in one event, the last one becomes the choice.
            foreach (DataLohnMitarbeiterlisteEnterprise d in e.AddedItems)
            {
                Auswahl = d;
                BtnAuswaehlen.IsEnabled = true;
            }
        }

        #region EventHandlers

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Clears any earlier selection, so cancelling never returns a row.
            Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Keeps the row that was last stored by the selection handler as the result.
            this.Close();
        }

        #endregion EventHandlers
    }
}
