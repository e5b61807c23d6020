/*
 * Shows a selection dialog for document type groups taken from a list the caller passes in, and
 * selects the caller's current item once the window has loaded. Activating a row or clicking the
 * select button stores that row in Auswahl, and cancelling stores null. Auswahl starts as
 * currentItem, so it keeps that value if the window is closed any other way.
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
    public partial class DlgDokumenttypgruppeAuswaehlen : MyRadWindowBase
    {
        public DlgDokumenttypgruppeAuswaehlen(RadObservableCollection<DataLohnMitarbeiterportalDokumenttypGruppe> liste, DataLohnMitarbeiterportalDokumenttypGruppe currentItem)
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

            this.Auswahl = (e.Row as RadRowItem).Item as DataLohnMitarbeiterportalDokumenttypGruppe;
            this.Close();
        }

        private void DlgLohnAggregationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            BringToFront();
            TbFilter.Focus();
            // This reapplies the caller's current item as the grid selection; if that raises
            // SelectionChanged with an added item, the select button becomes enabled.
            GridAuswahl.SelectedItem = this.Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only while a change adds items, so a change that only removes
            // the selection disables it.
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
            this.Auswahl = GridAuswahl.SelectedItem as DataLohnMitarbeiterportalDokumenttypGruppe;
            this.Close();
        }

        #endregion


        public DataLohnMitarbeiterportalDokumenttypGruppe Auswahl { get; set; }
    }
}
