/*
 * Lets the user pick a health insurer from model.ListeKrankenkasse. The constructor fills the grid
 * and preselects the entry whose Wert equals betriebsnummer. On Loaded, that entry is selected and
 * the filter box gets focus. Auswahl ends as the activated row, the selected row on confirm, or
 * null on cancel.
 */
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages
{
    // ================================================================================================
    // ================================================================================================

    /// <summary>
    /// Interaktionslogik für DlgKrankenkasseAuswaehlen.xaml
    /// </summary>
    public partial class DlgKrankenkasseAuswaehlen : MyRadWindowBase
    {
        public DataComboboxAuswahl<int>? Auswahl { get; set; }

        // ============================================================================================

        public DlgKrankenkasseAuswaehlen(DataLohnMandantMitarbeiterStammClient model, int betriebsnummer)
        {
            InitializeComponent();
            Owner = (ContentControl)Application.Current.MainWindow;

            // Stays null unless an entry matches betriebsnummer below.
            Auswahl = null;

            GridAuswahl.ItemsSource = model.ListeKrankenkasse;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            // Each match overwrites Auswahl, so the last one wins. With no match, Auswahl stays
            // null and Loaded selects nothing.
            foreach (var tableEintrag in model.ListeKrankenkasse)
            {
                if (tableEintrag.Wert == betriebsnummer)
                    Auswahl = tableEintrag;
            }

            Loaded += DlgKrankenkasseAuswaehlen_Loaded;
        }

        // ============================================================================================

        private void DlgKrankenkasseAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        // ============================================================================================

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row that is not a RadRowItem, or holds another type, yields null, yet the dialog
            // still closes.
            Auswahl = (e.Row as RadRowItem)?.Item as DataComboboxAuswahl<int>;
            Close();
        }

        // ============================================================================================

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Enabled only while the change adds a row.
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
            // Takes the grid's current selection, replacing the preselected entry.
            Auswahl = GridAuswahl.SelectedItem as DataComboboxAuswahl<int>;
            Close();
        }
    }
}
