/*
 * A selection dialog that lists DataLohnAggregation items in a grid and reports the chosen one
 * through Auswahl. The caller passes the list and the current item; when the dialog loads, the
 * filter box gets focus and the current item is preselected. Activating a row or pressing the
 * select button stores the item and closes the dialog, while cancel stores null, so after closing
 * the caller can read the result or null.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.TelerikExtensions;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnAggregationAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnAggregationAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// If the window closes without any handler below running, this still holds the item passed
        /// to the constructor.
        /// </summary>
        public DataLohnAggregation? Auswahl
        {
            get; set;
        }

        public DlgLohnAggregationAuswaehlen(RadObservableCollection<DataLohnAggregation> liste, DataLohnAggregation? currentItem)
        {
            InitializeComponent();

            this.Auswahl = currentItem;            
            
            this.Owner = Application.Current.MainWindow;
            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            
            this.SetIsShadow(true);

            this.Loaded += DlgLohnAggregationAuswaehlen_Loaded;
        }
               
        private void DlgLohnAggregationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();

            // Auswahl still holds the constructor's current item here, so this restores the
            // caller's previous choice.
            GridAuswahl.SelectedItem = Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only when this change added an item; a change that only
            // removes items disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row whose item is not a DataLohnAggregation is ignored and the dialog stays open.
            if (e.Row?.Item is not DataLohnAggregation i)
            {
                return;
            }

            Auswahl = i;

            this.Close();
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Auswahl = null;

            this.Close();
        }

        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The as-cast yields null when nothing is selected, and the caller then gets null as
            // it would from cancel.
            this.Auswahl = GridAuswahl.SelectedItem as DataLohnAggregation;

            this.Close();
        }
    }
}
