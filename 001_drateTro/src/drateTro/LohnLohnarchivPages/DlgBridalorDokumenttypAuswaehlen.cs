/*
 * Lets the user pick one document type from a grid, which the caller reads as Auswahl after the
 * window closes. Activating a row takes it and closes at once. Selecting a row stores it and
 * enables the choose button, which then only closes. Cancel clears Auswahl, so null means nothing
 * was chosen.
 */
using System.Windows;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaction logic for DlgBridalorDokumenttypAuswaehlen.xaml
    /// </summary>
    public partial class DlgBridalorDokumenttypAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DlgBridalorDokumenttypAuswaehlen(RadObservableCollection<DataLohnBridalorDokumenttyp> dokumenttypen)
        {
            // Starts empty so that closing without any choice reports null.
            Auswahl = null;
            InitializeComponent();
            GridAuswahl.ItemsSource = dokumenttypen;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Becomes null if the row is not a RadRowItem or its item is not a document type.
            Auswahl = (e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataLohnBridalorDokumenttyp;
            Close();
        }

        public DataLohnBridalorDokumenttyp Auswahl { get; set; }
        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataLohnBridalorDokumenttyp row in e.AddedItems)
            {
                Auswahl = row;
                BtnAuswaehlen.IsEnabled = true;
            }
        }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
