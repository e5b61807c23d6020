/*
 * Lets the user choose a wage type from the given list, pre-selecting the one whose Nummer equals
 * the lohnart argument. The match is stored in Auswahl and applied to the grid once the window has
 * loaded. Activating a row or pressing select overwrites Auswahl and closes. Cancel clears it,
 * including the pre-selection.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using DataControl = Telerik.Windows.Controls.DataControl;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgLohnartAuswaehlenNeu : MyRadWindowBase
    {
        public DataLohnLuGLohnart Auswahl { get; set; }

        public DlgLohnartAuswaehlenNeu(RadObservableCollection<DataLohnLuGLohnart> liste, int lohnart)
        {
            InitializeComponent();
            Owner = (ContentControl)Application.Current.MainWindow;

            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            // The loop runs over the whole list, so with duplicate numbers the last match wins;
            // with no match, Auswahl keeps its previous value.
            foreach (DataLohnLuGLohnart dl in liste)
            {
                if (dl.Nummer == lohnart) Auswahl = dl;
            }
            Loaded += DlgLohnLohnartAuswaehlen_Loaded;
        }

        private void DlgLohnLohnartAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // The selection is applied in Loaded rather than in the constructor, and focus then
            // goes to the filter box.
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;
            Auswahl = e.Row.Item as DataLohnLuGLohnart;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only additions enable the button, so a change that only removes items disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel also discards the pre-selected wage type, so callers get null.
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataLohnLuGLohnart;
            Close();
        }

    }
}
