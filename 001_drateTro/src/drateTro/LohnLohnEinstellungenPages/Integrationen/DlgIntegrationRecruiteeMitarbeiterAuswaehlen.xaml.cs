/*
 * Modal picker that shows the given list in a grid and returns the chosen entry through Auswahl.
 * Selecting a row records it and enables the select button. Activating a row or pressing that
 * button closes with DialogResult true, while cancel closes with false and clears Auswahl.
 */
using drateTro.GlobalPages;
using privoRo.Lohn.Onboarding;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Application = System.Windows.Application;

namespace drateTro.LohnLohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaction logic for DlgIntegrationRecruiteeMitarbeiterAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationRecruiteeMitarbeiterAuswaehlen : MyRadWindowBase
    {
        public DlgIntegrationRecruiteeMitarbeiterAuswaehlen(List<DataBridalorOnboardingRecruiting> tableMitarbeiter)
        {
            // Auswahl starts null but is set on each selection, so it can hold a row even when the
            // window is closed without a button.
            Auswahl = null;
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            GridAuswahl.ItemsSource = tableMitarbeiter;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            DialogResult = true;
            // Reads the activated row's item. If it is not of this type, Auswahl becomes null
            // although DialogResult is true.
            Auswahl = (e.Row as RadRowItem)?.Item as DataBridalorOnboardingRecruiting;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // With several added items the last one wins. The button is not disabled again here,
            // so a later deselection keeps the previous Auswahl.
            foreach (DataBridalorOnboardingRecruiting data in e.AddedItems)
            {
                Auswahl = data;
                BtnAuswaehlen.IsEnabled = true;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Auswahl = null;
            Close();
        }
        /// <summary>
        /// Closes with whatever the last selection stored in Auswahl.
        /// </summary>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Read by the caller after the dialog closes.
        /// </summary>
        public DataBridalorOnboardingRecruiting Auswahl { get; set; }

    }
}
