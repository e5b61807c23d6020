/*
 * Lets the user pick one travel destination from a given list and hands the choice back through
 * Auswahl. Either constructor preselects an entry. The Loaded handler marks that entry in the grid
 * and focuses the filter box. The dialog closes on a double-clicked row, the select button or
 * cancel. After closing, the caller reads Auswahl: the chosen list item, or null after cancel.
 */
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgReisezielAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DlgReisezielAuswaehlen(RadObservableCollection<DataReisekostenStammReiseziel> liste,DataReisekostenStammReiseziel auswahl)
        {
            InitializeComponent();
            // Auswahl holds a copy of the passed entry, so the caller's object is not changed by
            // this dialog.
            Auswahl = new DataReisekostenStammReiseziel();
            Auswahl.CopyFrom(auswahl);
            this.Owner = System.Windows.Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgReisezielAuswaehlen_Loaded;
        }

        /// <summary>
        /// Neue Auswahl, falls man in den Stammdaten kommt (da bringen wir nur die lfdNr explizit mit.)
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="reisezielLfdNr"></param>
        public DlgReisezielAuswaehlen(RadObservableCollection<DataReisekostenStammReiseziel> liste, int reisezielLfdNr)
        {
            InitializeComponent();
            Auswahl = new DataReisekostenStammReiseziel();
            // lfdNr aus liste suchen
            foreach (DataReisekostenStammReiseziel z in liste)
            {
                // The loop does not stop at a match, so with duplicate numbers the last one is
                // copied; with no match Auswahl stays a new empty entry.
                if (z.ReisekostenStammReisezielLfdNr == reisezielLfdNr)
                {
                    Auswahl.CopyFrom(z);
                }
            }
            this.Owner = System.Windows.Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgReisezielAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Unlike the constructors, this stores the list item itself, not a copy; a missing row
            // gives null.
            Auswahl = e.Row?.Item as DataReisekostenStammReiseziel;
            Close();
        }

        private void DlgReisezielAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {  
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }


        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The select button is enabled only while the event reports at least one newly
            // selected row.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Null tells the caller that nothing was chosen.
            Auswahl = null;

            Close();
        }


        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Whatever row is selected becomes the result, or null if none is selected.
            Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammReiseziel;
            Close();
        }

        public DataReisekostenStammReiseziel Auswahl { get; set; }
    }
}
