/*
 * Shows a selection dialog for document type groups of the given list, and selects the caller's
 * current item when the window has loaded. The result lands in Auswahl: the activated row, the
 * selected row on the select button, or null on cancel. Since Auswahl is first set to currentItem,
 * closing the window in any other way leaves that item as the result.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgDokumenttypgruppeBetriebspruefungAuswaehlen : MyRadWindowBase
    {
        public DlgDokumenttypgruppeBetriebspruefungAuswaehlen(RadObservableCollection<DataLohnBetriebspruefungDokumenttypGruppe> liste, DataLohnBetriebspruefungDokumenttypGruppe currentItem)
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

            // Row activation closes the dialog straight away, with the activated row as its
            // result.
            this.Auswahl = (e.Row as RadRowItem).Item as DataLohnBetriebspruefungDokumenttypGruppe;
            this.Close();
        }

        private void DlgLohnAggregationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            BringToFront();
            TbFilter.Focus();
            // Selecting the stored item on load lets the SelectionChanged handler enable the
            // select button when an item is actually added.
            GridAuswahl.SelectedItem = this.Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // A change that adds nothing, such as a cleared selection, disables the select button.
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
            this.Auswahl = GridAuswahl.SelectedItem as DataLohnBetriebspruefungDokumenttypGruppe;
            this.Close();
        }

        #endregion


        public DataLohnBetriebspruefungDokumenttypGruppe Auswahl { get; set; }
    }
}
