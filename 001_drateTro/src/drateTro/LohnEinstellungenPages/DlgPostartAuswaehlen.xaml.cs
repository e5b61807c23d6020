/*
 * Shows a selection dialog over the given collection of DataDmsLohnPostart items. Activating a row
 * or clicking the select button stores that item in Auswahl and closes the window, and cancelling
 * stores null. Nothing is preselected, and Auswahl starts as null, so closing the window without
 * choosing also yields null.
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
    public partial class DlgPostartAuswaehlen : MyRadWindowBase
    {
        public DlgPostartAuswaehlen(RadObservableCollection<DataDmsLohnPostart> tablePostarten)
        {
            InitializeComponent();

            // A null Auswahl means that nothing was chosen, as the cancel handler also sets it.
            this.Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            GridAuswahl.ItemsSource = tablePostarten;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgPostartAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;

            this.Auswahl = (e.Row as RadRowItem).Item as DataDmsLohnPostart;
            this.Close();
        }

        private void DlgPostartAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the filter box gets focus here, and no grid row is selected, so the select
            // button stays disabled until the user picks a row.
            TbFilter.Focus();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The button is enabled only when the change adds an item.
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
            this.Auswahl = GridAuswahl.SelectedItem as DataDmsLohnPostart;
            this.Close();
        }

        #endregion


        public DataDmsLohnPostart Auswahl { get; set; }
    }
}
