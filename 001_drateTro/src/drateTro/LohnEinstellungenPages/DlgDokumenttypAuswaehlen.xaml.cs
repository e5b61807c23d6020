/*
 * Shows a filterable grid of document types and lets the user pick one. The caller reads Auswahl
 * after the window closes, where null means cancelled or nothing chosen. A pick ends either by
 * activating a row, which closes at once, or through the select button, which takes the grid's
 * current selection.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgDokumenttypAuswaehlen.xaml
    /// </summary>
    public partial class DlgDokumenttypAuswaehlen : MyRadWindowBase
    {
        public DataLohnBridalorDokumenttyp Auswahl { get; set; }
        public DlgDokumenttypAuswaehlen(RadObservableCollection<DataLohnBridalorDokumenttyp> liste)
        {
            InitializeComponent();
            Auswahl = null;
            this.Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgLohnDokumenttypAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Activation without a row is ignored, so the window stays open and Auswahl keeps its
            // value.
            if (e.Row == null)
                return;
            Auswahl = e.Row.Item as DataLohnBridalorDokumenttyp;
            this.Close();
        }
        private void DlgLohnDokumenttypAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            BringToFront();
            TbFilter.Focus();
            // Auswahl is still null here from the constructor, so no row is preselected when the
            // window opens.
            GridAuswahl.SelectedItem = Auswahl;
        }
        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataLohnBridalorDokumenttyp;
            this.Close();
        }
    }
}
