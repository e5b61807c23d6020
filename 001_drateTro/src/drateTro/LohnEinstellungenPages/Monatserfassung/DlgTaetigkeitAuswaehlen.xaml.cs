/*
 * Lets the user pick one entry from a list of DataComboboxAuswahl<int> items passed in by the
 * caller, and reports the chosen entry through Auswahl. Auswahl starts as null and is set only
 * when the user activates a row or presses the select button. Cancelling resets it to null, so
 * after the window closes the caller reads null as no choice. The select button is enabled only
 * while the last selection change added an item, and TbFilter receives keyboard focus once the
 * window has loaded.
 */
#nullable disable

using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using privoRo.Global;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
    // --------------------------------------------------------------------------------------------------
    public partial class DlgTaetigkeitAuswaehlen : MyRadWindowBase
    {
        #region --------------- private Properties ---------------

        #endregion
        #region --------------- public Properties ----------------

        /// <summary>
        /// The result of the dialog, read by the caller after the window closes; null means nothing
        /// was chosen.
        /// </summary>
        public DataComboboxAuswahl<int> Auswahl { get; set; }

        #endregion

        #region --------------- Konstruktoren ---------------------

        // --------------------------------------------------------------------------------------------------
        public DlgTaetigkeitAuswaehlen(RadObservableCollection<DataComboboxAuswahl<int>> tableTaetigkeit)
        {
            InitializeComponent();
            this.Auswahl = null;
            // Owned by the main window, so it stays in front of the main window.
            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = tableTaetigkeit;
            // Activating a row chooses an entry directly, without the select button.
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgTaetigkeitAuswaehlen_Loaded;
        }

        // --------------------------------------------------------------------------------------------------
        private void DlgTaetigkeitAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            this.TbFilter.Focus();
        }

        #endregion
        #region --------------- MyRadWindowBase ---------------------
        #endregion
        #region --------------- Events ---------------------

        // --------------------------------------------------------------------------------------------------
        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // When the event carries no row, the dialog stays open and Auswahl keeps its value.
            if (e.Row == null) return;

			// If the row is not a RadRowItem, or its item has another type, Auswahl becomes null
			// and the window still closes.
			this.Auswahl = (e.Row as RadRowItem)?.Item as DataComboboxAuswahl<int>;
			this.Close();
		}

        // --------------------------------------------------------------------------------------------------
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // A selection change that only removes items disables the button, so an empty
            // selection cannot be confirmed.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        // --------------------------------------------------------------------------------------------------
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cleared explicitly so that an earlier value can never reach the caller after a
            // cancel.
            this.Auswahl = null;
            this.Close();
        }

        // --------------------------------------------------------------------------------------------------
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataComboboxAuswahl<int>;
            this.Close();
        }

        #endregion

    }
}
