/*
 * Lets the user pick a VAT tax key from a filterable grid and returns it in the public Auswahl
 * field. The constructor preselects the list entry whose running number equals that of the current
 * key. Activating a row or pressing the select button stores the chosen row and closes the window,
 * while cancel stores null. On Loaded, the filter box gets focus and the help system is set up for
 * this window.
 */
using drateTro.Help;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgUstAuswaehlen.xaml
    /// </summary>
    public partial class DlgUstAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DataReisekostenStammLandUstSteuerschluessel Auswahl;

        public DlgUstAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel> liste, DataReisekostenStammLandUstSteuerschluessel aktUmsatzsteuerschluessel)
        {
            InitializeComponent();
            // Auswahl refers to the list element itself. With duplicate numbers the last match is
            // kept, and with no match it stays null.
            foreach(DataReisekostenStammLandUstSteuerschluessel ust in liste)
            {
                if (ust.ReisekostenStammLandUstSteuerschluesselLfdNr == aktUmsatzsteuerschluessel.ReisekostenStammLandUstSteuerschluesselLfdNr)
                {
                    Auswahl = ust;
                }
            }

            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgUstAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if (e.Row == null) return;
            Auswahl = e.Row.Item as DataReisekostenStammLandUstSteuerschluessel;
            this.Close();
        }

        private void DlgUstAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();

            ModelHilfeMain.InitHelp(this);
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The select button is enabled only while the change adds a selection, so it turns off
            // after a change that only removes one.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammLandUstSteuerschluessel;
            this.Close();
        }
    }
}
