/*
 * Shows a selection dialog for keyword groups from the list the caller passes in, with the
 * caller's current item selected once the window has loaded. Activating a row or clicking the
 * select button stores that row in Auswahl and closes the window, and cancelling stores null.
 * Auswahl begins as currentItem, so closing the window another way returns that item unchanged.
 */
using drateTro.GlobalPages;
using privoRo.Dms;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgStichwortgruppeAuswaehlen : MyRadWindowBase
    {
        public DlgStichwortgruppeAuswaehlen(RadObservableCollection<DataDmsLohnStichwortGruppe> liste, DataDmsLohnStichwortGruppe currentItem)
        {
            InitializeComponent();

            this.Auswahl = currentItem;

            this.Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgLohnAggregationAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;

            // The row's bound item becomes the result, and the dialog closes without needing the
            // select button.
            this.Auswahl = (e.Row as RadRowItem).Item as DataDmsLohnStichwortGruppe;
            this.Close();
        }

        private void DlgLohnAggregationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            BringToFront();
            TbFilter.Focus();
            // Applying the stored item as the selection here can raise SelectionChanged, which
            // enables the select button when an item is added.
            GridAuswahl.SelectedItem = this.Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only while the change adds at least one item.
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }

        #region Controls Event Handler

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = GridAuswahl.SelectedItem as DataDmsLohnStichwortGruppe;
            this.Close();
        }
        #endregion


        #region Properties

        public DataDmsLohnStichwortGruppe Auswahl { get;  set; }

        #endregion


    }
}
