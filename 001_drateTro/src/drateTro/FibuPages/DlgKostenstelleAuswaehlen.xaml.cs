/*
 * Lets the user pick one Kostenstelle from a list passed in by the caller. The constructor binds
 * the list to the grid and keeps the current item in Auswahl. On load, that item is preselected
 * and the filter box gets focus. Activating a row or pressing the select button stores the choice
 * in Auswahl, and cancel stores null. Each path then closes the window, and the caller reads
 * Auswahl afterwards.
 */
using privoRo.Fibu;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.FibuPages
{
    public partial class DlgKostenstelleAuswaehlen : GlobalPages.MyRadWindowBase
    {
        #region Properties

        /// <summary>
        /// Holds the preselection while the dialog is open and the result once it has closed. Null
        /// means cancelled or nothing selected.
        /// </summary>
        public DataFibuKostenstelle Auswahl { get; set; }

        #endregion

        #region Ereignisse / Methoden

        public DlgKostenstelleAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataFibuKostenstelle> liste, DataFibuKostenstelle currentItem)
        {
            InitializeComponent();

            // Anwendungsdaten
            Auswahl = currentItem;
            // Dialog instanzieren
            this.Owner = (ContentControl)Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;

            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgKostenstelleAuswaehlen_Loaded;
        }

        private void DlgKostenstelleAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            this.TbFilter.Focus();
            this.GridAuswahl.SelectedItem = Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only when the selection change added at least one item.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Rows without an item of type DataFibuKostenstelle are ignored, and the dialog stays
            // open.
            if (!(e.Row?.Item is DataFibuKostenstelle aWert)) return;

            this.Auswahl = aWert;
            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // With no row selected, the as-cast gives null, the same as a cancel.
            this.Auswahl = this.GridAuswahl.SelectedItem as DataFibuKostenstelle;
            this.Close();
        }

        #endregion

    }
}
