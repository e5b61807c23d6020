/*
 * Lets the user pick a finance account from a list, preselecting the one whose Kontonummer matches
 * the given number. The result is Auswahl, set by double-click or the select button and cleared by
 * cancel. The select button is enabled only while a row is selected.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgKontoAuswaehlen.xaml
    /// </summary>
    public partial class DlgKontoAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DataLohnLuGFibukonto Auswahl { get; set; }

        /// <summary>Constructor </summary>
        public DlgKontoAuswaehlen(List<DataLohnLuGFibukonto> liste, int kontonummer)
        {
            InitializeComponent();
            Auswahl = null;
            // Ties the dialog to the application's main window as its owner.
            Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            // The whole list is scanned, so with duplicate account numbers the last match is
            // preselected; with no match Auswahl stays null.
            foreach (DataLohnLuGFibukonto dataLohnLuGFibukonto in liste)
            {
                if (dataLohnLuGFibukonto.Kontonummer == kontonummer) Auswahl = dataLohnLuGFibukonto;
            }
            this.Loaded += DlgKontoAuswaehlen_Loaded;
        }

        //.   GridAuswahl_RowActivated
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Double-clicking a row returns its item and closes at once.
            if (e.Row == null) return;
            Auswahl = ((RadRowItem)e.Row).Item as DataLohnLuGFibukonto;
            Close();
        }


        //.   DlgKontoAuswaehlen_Loaded
        private void DlgKontoAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            //.   Fokus auf Suchfeld
            TbFilter.Focus();

            // The preselection is applied in Loaded, after the grid has been created and filled;
            // the filter box gets focus first.
            GridAuswahl.SelectedItem = Auswahl;
        }

        //.   GridAuswahl_SelectionChanged
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Enables select only when a row was added to the selection.
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }


        //.   OnAbbrechenClick
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel returns null, while closing the window by other means keeps the preselected
            // or last chosen account.
            Auswahl = null;
            Close();
        }


        //.   OnAuswaehlenClick
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Takes the current grid selection; null if the selected item is not an account.
            Auswahl = GridAuswahl.SelectedItem as DataLohnLuGFibukonto;
            Close();
        }
    }
}
