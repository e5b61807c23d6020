/*
 * Shows the session's client list and returns the chosen client in Auswahl. Activating a row or
 * pressing select sets Auswahl and closes. Cancel, or closing the window otherwise, leaves it
 * null. Focus goes to the filter box on load.
 */
using drateTro.GlobalPages;
using privoRo.Session;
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
    /// Interaction logic for DlgMandantAuswaehlen.xaml
    /// </summary>
    public partial class DlgMandantAuswaehlen : MyRadWindowBase
    {
        public DlgMandantAuswaehlen(RadObservableCollection<SessionDataMandant> listeMandanten)
        {
            InitializeComponent();
            // Starts as null, so a window closed without a choice reports no client.
            Auswahl = null;
            Owner = (ContentControl)Application.Current.MainWindow;

            GridAuswahl.ItemsSource = listeMandanten;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgMandantAuswaehlen_Loaded;
        }

        public SessionDataMandant Auswahl { get; set; }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Rows that are missing or hold another type are ignored and the dialog stays open.
            if (!(e.Row?.Item is SessionDataMandant mandant))
                return;

            Auswahl = mandant;
            Close();
        }

        private void DlgMandantAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only when the change adds an item; a change that only removes
            // items disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // If the selection is empty or holds another type, the cast yields null, which callers
            // treat as no client.
            Auswahl = GridAuswahl.SelectedItem as SessionDataMandant;
            Close();
        }
    }
}
