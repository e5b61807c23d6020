/*
 * Lets the user pick one Personio field from the list passed in and keeps it in Auswahl for the
 * caller to read after the window closes. Activating a row, or pressing the select button with a
 * row selected, stores that row and closes. Cancelling stores null. The select button follows the
 * grid selection. An Auswahl set before the window loads is preselected in the grid.
 */
#region Using Directives
using drateTro.BridalorControls;
using drateTro.GlobalPages;


using Telerik.Windows.Controls.GridView;
using System.Windows;
using privoRo.Lohn.Integrationen.Personio;
using Telerik.Windows.Data;
#endregion

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class DlgFeldPersonioAuswaehlen : MyRadWindowBase
    {
        public DlgFeldPersonioAuswaehlen(RadObservableCollection<DataPersonioFeld> liste)
        {
            InitializeComponent();
            // Reset so that a window closed without a pick reports null.
            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            this.Loaded += DlgFeldPersonioAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A missing row or an item that is not a DataPersonioFeld results in null instead of
            // an exception.
            this.Auswahl = e?.Row?.Item as DataPersonioFeld;
            this.Close();
        }

        private void DlgFeldPersonioAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Auswahl is null after construction, so only a value the caller set before showing
            // selects a row here.
            this.GridAuswahl.SelectedItem = this.Auswahl;
        }

        #region Event Handler

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // A pure deselection adds no items and disables the button again.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataPersonioFeld;
            this.Close();
        }

        #endregion Event-Handler

        #region Properties

        public DataPersonioFeld Auswahl { get; set; }

        #endregion Properties
    }
}
