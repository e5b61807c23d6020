/*
 * Shows a filterable grid of travel destinations in a window and returns the user's choice through
 * Auswahl. Both constructors fill the grid from the given list. One preselects a destination given
 * as an object, the other one given by its running number. On Loaded, the grid selection is set to
 * Auswahl and the filter box gets focus. Activating a row or pressing the select button stores the
 * chosen row in Auswahl and closes the window, while cancel sets Auswahl to null before closing.
 */
using drateTro.GlobalPages;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgReisezielAuswaehlen.xaml
    /// </summary>
    public partial class DlgReisezielAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Result the caller reads after the window closes: the chosen row, or null after cancel.
        /// </summary>
        public DataReisekostenStammReiseziel Auswahl { get; set; }

        public DlgReisezielAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataReisekostenStammReiseziel> liste, DataReisekostenStammReiseziel auswahl)
        {
            InitializeComponent();
            // Auswahl is a new object filled through CopyFrom from the passed entry, so it is a
            // different reference from the one passed in.
            Auswahl = new DataReisekostenStammReiseziel();
            Auswahl.CopyFrom(auswahl);
            Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgReisezielAuswaehlen_Loaded;
        }

        public DlgReisezielAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataReisekostenStammReiseziel> liste, int reisezielLfdNr)
        {
            InitializeComponent();

            Auswahl = new DataReisekostenStammReiseziel();

            // The loop does not break, so if several entries share the number the last one wins.
            // If none matches, Auswahl stays the empty new object.
            foreach (var ziel in liste)
            {
                if (ziel.ReisekostenStammReisezielLfdNr == reisezielLfdNr)
                {
                    Auswahl.CopyFrom(ziel);
                }
            }

            Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgReisezielAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if (e.Row == null) return;
            Auswahl = e.Row.Item as DataReisekostenStammReiseziel;
            this.Close();
        }

        private void DlgReisezielAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammReiseziel;
            this.Close();
        }
    }
}
