/*
 * Lets the user pick a Lohnart from a grid of integer-valued combobox entries. The caller's
 * current entry starts as Auswahl and is preselected on load. Double-click or the select button
 * sets Auswahl and closes; cancel sets it to null.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using privoRo.Global;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnartAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnartAuswaehlen : MyRadWindowBase
    {
        public DataCombobox<int> Auswahl { get; set; }

        /// <summary>Constructor </summary>
        public DlgLohnartAuswaehlen(RadObservableCollection<DataCombobox<int>> liste, DataCombobox<int> currentItem)
        {
            InitializeComponent();
            // The initial value is kept as the result if the window is closed without using any
            // button.
            Auswahl = currentItem;
            Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgLohnLohnartAuswaehlen_Loaded;
        }

        //. GridAuswahl_RowActivated
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Unlike the category dialog, a row whose item is of another type sets Auswahl to null
            // and still closes.
            if (e.Row == null) return;
            Auswahl = ((RadRowItem)e.Row).Item as DataCombobox<int>;
            Close();
        }

        //.   DlgLohnLohnartAuswaehlen_Loaded
        private void DlgLohnLohnartAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // The selection is set before the filter box gets focus.
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        //. GridAuswahl_SelectionChanged
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Enables select only when a row was added to the selection.
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }

        //. OnAbbrechenClick
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Null tells the caller the choice was cancelled.
            Auswahl = null;
            Close();
        }

        //. OnAuswaehlenClick
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Returns the current grid selection, or null if it is not an integer combobox entry.
            Auswahl = GridAuswahl.SelectedItem as DataCombobox<int>;
            Close();
        }
    }
}
