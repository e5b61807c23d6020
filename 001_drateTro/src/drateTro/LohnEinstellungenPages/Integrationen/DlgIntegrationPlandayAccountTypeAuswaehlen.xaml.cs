/*
 * Lets the user pick one Planday account type from a given list, with the result in the public
 * Auswahl property. A double-click or the choose button takes the row and closes the window,
 * cancelling sets Auswahl to null, and the choose button only works while a row has just been
 * selected.
 */
using drateTro.GlobalPages;
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Dialog zum Auswählen einer Planday AccountType
    /// </summary>
    public partial class DlgIntegrationPlandayAccountTypeAuswaehlen : MyRadWindowBase
    {
        public DataCombobox<int> Auswahl { get; set; }

        public DlgIntegrationPlandayAccountTypeAuswaehlen(List<DataCombobox<int>> liste)
        {
            InitializeComponent();

            // Auswahl is null unless a row is taken, so closing the window by other means also
            // yields null.
            Auswahl = null;

            Owner = Application.Current.MainWindow;

            GridAuswahl.ItemsSource = liste;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;

            Loaded += DlgIntegrationPlandayAccountTypeAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // The null-conditional access yields null if the event has no row, and then the dialog
            // closes with no choice.
            Auswahl = e?.Row?.Item as DataCombobox<int>;
            Close();
        }

        private void DlgIntegrationPlandayAccountTypeAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // A value assigned to Auswahl after construction and before the window loads becomes
            // the preselected row.
            GridAuswahl.SelectedItem = Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button state comes from the items added by this change only, so clearing the
            // selection disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataCombobox<int>;
            Close();
        }
    }
}
