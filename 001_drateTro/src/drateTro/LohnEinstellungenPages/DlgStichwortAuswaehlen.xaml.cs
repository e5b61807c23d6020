/*
 * Shows a filterable grid of keyword entries and lets the user pick one, starting from the
 * caller's current item, which is selected in the grid once the window has loaded. The caller
 * reads Auswahl after the window closes. Cancelling sets it to null rather than keeping the
 * preset, so null must be read as cancelled or no choice.
 */
using drateTro.GlobalPages;
using privoRo.Dms;
using privoRo.Global;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgStichwortAuswaehlen.xaml
    /// </summary>
    public partial class DlgStichwortAuswaehlen : MyRadWindowBase
    {
        public DataDmsLohnStichwortPostart Auswahl { get; set; }
        public DlgStichwortAuswaehlen(RadObservableCollection<DataDmsLohnStichwortPostart> liste, DataDmsLohnStichwortPostart currentItem)
        {
            InitializeComponent();
            Auswahl = currentItem;
            this.Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgStichwortAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Activation without a row is ignored and keeps the window open.
            if (e.Row == null)
                return;
            Auswahl = e.Row.Item as DataDmsLohnStichwortPostart;
            this.Close();
        }
        private void DlgStichwortAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            BringToFront();
            TbFilter.Focus();
            GridAuswahl.SelectedItem = Auswahl;
        }
        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button follows whether this change added an item, so a change that only removes
            // rows disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataDmsLohnStichwortPostart;
            this.Close();
        }
    }
}
