/*
 * Modal picker that shows a given employee list in a grid and returns the chosen row through
 * Auswahl. Auswahl starts as null and is reset to null on cancel. Selecting a row sets it and
 * enables the select button, and activating a row sets it and closes the dialog. After ShowDialog,
 * a null Auswahl means nothing was chosen.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    public partial class DlgMitarbeiterAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DlgMitarbeiterAuswaehlen(Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter)
        {
            Owner = (ContentControl)Application.Current.MainWindow;

            InitializeComponent();

            this.Auswahl = null;
            GridAuswahl.ItemsSource = tableMitarbeiter;

            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        /// <summary>
        /// Auswahl result
        /// </summary>
        public privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise Auswahl { get; set; }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // If the row is not a RadRowItem, or its item has another type, Auswahl becomes null.
            Auswahl = (e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // nur Einzelauswahl verwenden
            foreach (var item in e.AddedItems)
            {
                // Each added item overwrites Auswahl, so the last one wins; the button is enabled
                // even if the cast gave null.
                this.Auswahl = item as privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise;
                this.BtnAuswaehlen.IsEnabled = true;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Closing keeps whatever Auswahl the last selection set.
            Close();
        }
    }
}
