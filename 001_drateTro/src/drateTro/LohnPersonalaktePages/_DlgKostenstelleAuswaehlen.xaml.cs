/*
 * Lets the user pick a cost centre from the passed list. Each constructor fills GridAuswahl and
 * prepares a preselection in Auswahl, taken either as a copy of a given entry or from the entry
 * with a matching number. On Loaded, that preselection becomes the grid's selection and the filter
 * box gets focus. The result is the activated row, the selected row on confirm, or null on cancel.
 */
using drateTro.GlobalPages;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgKostenstelleAuswaehlen.xaml
    /// </summary>
    public partial class DlgKostenstelleAuswaehlen : MyRadWindowBase
    {
        public DataReisekostenStammKost Auswahl { get; set; }

        public DlgKostenstelleAuswaehlen(RadObservableCollection<DataReisekostenStammKost> liste, DataReisekostenStammKost auswahl)
        {
            // Runs first here because GridAuswahl is used below.
            InitializeComponent();

            // Auswahl is a new object filled by CopyFrom, not the passed instance itself.
            Auswahl = new DataReisekostenStammKost();
            Auswahl.CopyFrom(auswahl);

            Owner = (ContentControl)Application.Current.MainWindow;

            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgKostenstelleAuswaehlen_Loaded;
        }

        #region //===== Kostenstelle für Uebertrag Kostenstelle an Seite Kostenstellenauswahl

        public DlgKostenstelleAuswaehlen(RadObservableCollection<DataReisekostenStammKost> liste, int kostenstelleLfdNr)
        {
            InitializeComponent();

            Auswahl = new DataReisekostenStammKost();
            // Every matching entry is copied, so with duplicate numbers the last one wins. With no
            // match, Auswahl stays a fresh default object.
            foreach (DataReisekostenStammKost kost in liste)
            {
                if (kost.ReisekostenStammKostLfdNr == kostenstelleLfdNr)
                    Auswahl.CopyFrom(kost);
            }

            Owner = (ContentControl)Application.Current.MainWindow;

            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgKostenstelleAuswaehlen_Loaded;
        }
        #endregion


        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Activation of something other than a data row of this type leaves the dialog open.
            if (e.Row is not RadRowItem rowItem)
                return;

            if (rowItem.Item is not DataReisekostenStammKost kostenstelle)
                return;

            Auswahl = kostenstelle;
            Close();

        }

        // ============================================================================================

        private void DlgKostenstelleAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Selects the preselection, then focuses the filter so the user can type at once.
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        // ============================================================================================

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // True only when the change adds a row. A change that only removes rows disables the
            // button.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        // ============================================================================================

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        // ============================================================================================

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Replaces the preselection with the grid's current selection, which is an entry of
            // the list itself.
            Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammKost;
            Close();
        }
    }
}
