/*
 * Shows a list of Planday departments as DataCombobox<int> items and reports the user's choice
 * through the public Auswahl property. Double-clicking a row or pressing the choose button stores
 * that row in Auswahl and closes the window, while cancelling stores null. The choose button is
 * enabled only while the latest selection change added a row.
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
    /// Dialog zum Auswählen einer Planday-Abteilung
    /// </summary>
    public partial class DlgIntegrationPlandayAbteilungAuswaehlen : MyRadWindowBase
    {
        public DataCombobox<int> Auswahl { get; set; }

        public DlgIntegrationPlandayAbteilungAuswaehlen(List<DataCombobox<int>> liste)
        {
            InitializeComponent();

            // Auswahl starts as null, so closing the window without a choice reports none.
            Auswahl = null;

            Owner = Application.Current.MainWindow;

            GridAuswahl.ItemsSource = liste;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;

            Loaded += DlgFeldRecruiteeAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            Auswahl = e?.Row?.Item as DataCombobox<int>;
            Close();
        }

        private void DlgFeldRecruiteeAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Preselects whatever Auswahl holds when the window loads: a value set on Auswahl
            // after construction marks that row, otherwise nothing is selected.
            GridAuswahl.SelectedItem = Auswahl;
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Deselecting the last row adds no items, which disables the choose button again.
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
