/*
 * Lets the user pick one Kontenueberleitung from a list passed in by the caller. The constructor
 * binds the list to the grid and keeps the caller's current item in Auswahl. On load, that item is
 * preselected and the filter box gets focus. Each way of closing writes the result into Auswahl
 * first: an activated row, the grid's selection on the select button, or null on cancel. The
 * caller reads Auswahl after the window has closed.
 */
using drateTro.TelerikExtensions;
using privoRo.Fibu;
using privoRo.Global;
using System.Windows;

namespace drateTro.FibuPages
{
    public partial class DlgKontenueberleitungAuswaehlen : GlobalPages.MyRadWindowBase
    {
        #region Properties

        /// <summary>
        /// Holds the preselected item until the dialog closes, then holds the result. Null means
        /// the user cancelled or nothing was selected.
        /// </summary>
        public DataFibuKontenueberleitung Auswahl { get; set; }

        #endregion

        #region Ereignisse / Methoden

        public DlgKontenueberleitungAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataFibuKontenueberleitung> liste, DataFibuKontenueberleitung currentItem)
        {
            InitializeComponent();

            // Anwendungsdaten
            Auswahl = currentItem;

            // Dialog instanzieren
            this.Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            this.Loaded += DlgKontenueberleitungAuswaehlen_Loaded;
        }

        private void DlgKontenueberleitungAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            this.TbFilter.Focus();
            // If currentItem was null, no row is preselected.
            this.GridAuswahl.SelectedItem = Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only while the latest change added at least one item.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Activations without a row, or with an item of another type, are ignored and the
            // dialog stays open.
            if (!(e.Row?.Item is DataFibuKontenueberleitung aWert)) return;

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
            // The as-cast gives null when no row is selected, so the caller sees the same result
            // as a cancel.
            this.Auswahl = this.GridAuswahl.SelectedItem as DataFibuKontenueberleitung;
            this.Close();
        }

        #endregion

    }
}
