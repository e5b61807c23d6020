/*
 * Lets the user pick an aggregation category from a filterable grid. The current category given by
 * the caller becomes Auswahl and is preselected when the window loads. Double-click or the select
 * button sets Auswahl and closes; cancel sets it to null.
 */
using System.Windows;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnAggregationKategorieAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnAggregationKategorieAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DataLohnAggregationKategorie Auswahl { get; set; }

        /// <summary>Constructor </summary>
        public DlgLohnAggregationKategorieAuswaehlen(RadObservableCollection<DataLohnAggregationKategorie> liste, DataLohnAggregationKategorie currentItem)
        {
            InitializeComponent();
            // The given item is used as is, with no check that it occurs in the list.
            Auswahl = currentItem;
            Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgLohnAggregationKategorieAuswaehlen_Loaded;
        }

        //.   DlgLohnAggregationKategorieAuswaehlen_Loaded
        private void DlgLohnAggregationKategorieAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            //.   Fokus auf Suchfeld
            TbFilter.Focus();

            // If currentItem is not in the list, the grid may show no selection and the select
            // button stays disabled until the user picks a row.
            GridAuswahl.SelectedItem = Auswahl;
        }

        //.   GridAuswahl_SelectionChanged
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Enables select only when a row was added to the selection.
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }

        //.   GridAuswahl_RowActivated
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A missing row or an item of another type leaves Auswahl unchanged and keeps the
            // dialog open.
            DataLohnAggregationKategorie itemLohnAggregationKategorie = ((RadRowItem)e.Row)?.Item as DataLohnAggregationKategorie;
            if (itemLohnAggregationKategorie == null) return;
            Auswahl = itemLohnAggregationKategorie;
            Close();
        }

        //.   OnAbbrechenClick
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Null marks a cancel; closing the window by other means leaves the initial or last
            // chosen category.
            Auswahl = null;
            Close();
        }

        //.   OnAuswaehlenClick
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Returns the current grid selection, or null if it is not a category.
            Auswahl = GridAuswahl.SelectedItem as DataLohnAggregationKategorie;
            Close();
        }
    }
}
