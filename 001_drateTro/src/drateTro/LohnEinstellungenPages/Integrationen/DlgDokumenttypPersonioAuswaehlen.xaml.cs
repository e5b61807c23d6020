/*
 * Shows a list of Personio document types in a grid and lets the user pick one, which the caller
 * reads from Auswahl after the window closes. A pick is made by activating a row, or by selecting
 * a row and pressing the select button. Cancelling stores null. The select button is switched on
 * and off by the grid selection. A value placed in Auswahl after construction and before the
 * window loads is preselected in the grid.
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
    public partial class DlgDokumenttypPersonioAuswaehlen : MyRadWindowBase
    {
        public DlgDokumenttypPersonioAuswaehlen(RadObservableCollection<DataPersonioDokumenttyp> liste)
        {
            InitializeComponent();
            // Starts empty, so a window that closes without a pick reports null.
            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            this.Loaded += DlgDokumenttypPersonioAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Because of the null-conditional chain and the as cast, a missing row or an item of
            // another type leaves Auswahl null instead of throwing.
            this.Auswahl = e?.Row?.Item as DataPersonioDokumenttyp;
            this.Close();
        }

        private void DlgDokumenttypPersonioAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Auswahl is null here unless the caller set it between construction and showing,
            // which is the only way a row gets preselected.
            this.GridAuswahl.SelectedItem = this.Auswahl;
        }

        #region Event Handler

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Clearing the selection raises this event with no added items, which disables the
            // button again.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataPersonioDokumenttyp;
            this.Close();
        }

        #endregion Event-Handler

        #region Properties

        public DataPersonioDokumenttyp Auswahl { get; set; }

        #endregion Properties
    }
}
