/*
 * Lets the user choose one absence type from the list passed in, and leaves the choice in Auswahl
 * for the caller to read once the window has closed. Either activating a row or pressing the
 * select button with a row selected stores that row and closes the window. The cancel button
 * stores null. The grid selection enables or disables the select button. Setting Auswahl before
 * the window loads preselects that entry.
 */
#region Using Directives
using drateTro.BridalorControls;
using drateTro.GlobalPages;


using Telerik.Windows.Controls.GridView;
using System.Windows;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Data;
#endregion

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class DlgFehlzeitenartBridalorAuswaehlen : MyRadWindowBase
    {
        public DlgFehlzeitenartBridalorAuswaehlen(RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm> liste)
        {
            InitializeComponent();
            // Reset so that closing without a pick is reported to the caller as null.
            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            this.Loaded += DlgFehlzeitenartBridalorAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row whose item is not of the expected type, or a missing row, gives null instead
            // of an exception.
            this.Auswahl = e?.Row?.Item as DataBridalorIntegrationFehlzeitenStamm;
            this.Close();
        }

        private void DlgFehlzeitenartBridalorAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs after the constructor cleared Auswahl, so a row is preselected only if the
            // caller set Auswahl before the window was shown.
            this.GridAuswahl.SelectedItem = this.Auswahl;
        }

        #region Event Handler

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button stays enabled only while the latest change added a row; a change that
            // only removes rows disables it.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataBridalorIntegrationFehlzeitenStamm;
            this.Close();
        }

        #endregion Event-Handler

        #region Properties

        public DataBridalorIntegrationFehlzeitenStamm Auswahl { get; set; }

        #endregion Properties
    }
}
