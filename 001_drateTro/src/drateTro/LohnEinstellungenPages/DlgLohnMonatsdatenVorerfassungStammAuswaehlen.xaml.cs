/*
 * Shows the given list of pre-entry master records and returns at most one of them in Auswahl.
 * Activating a row closes the dialog at once with that row. The select button takes the grid's
 * current selection. Cancel leaves Auswahl null.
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
    /// <summary>
    /// Interaction logic for DlgLohnMonatsdatenVorerfassungStammAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnMonatsdatenVorerfassungStammAuswaehlen : MyRadWindowBase
    {
        public DlgLohnMonatsdatenVorerfassungStammAuswaehlen(RadObservableCollection<DataLohnMonatsdatenVorerfassungStamm> liste)
        {
            InitializeComponent();
            Owner = (ContentControl)Application.Current.MainWindow;

            // Auswahl starts as null, so closing the window any other way also reports no choice.
            Auswahl = null;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }
        public DataLohnMonatsdatenVorerfassungStamm Auswahl { get; private set; }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The select button is enabled only while a row is selected.
            BtnAuswaehlen.IsEnabled = GridAuswahl.SelectedItem != null;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Activations whose row is missing or holds another type are ignored and the dialog
            // stays open.
            if (e.Row?.Item is DataLohnMonatsdatenVorerfassungStamm stamm)
            {
                Auswahl = stamm;
                Close();
            }
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The as cast yields null if no record is selected, which callers see as no choice.
            Auswahl = GridAuswahl.SelectedItem as DataLohnMonatsdatenVorerfassungStamm;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }
    }
}
