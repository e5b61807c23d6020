/*
 * Presents the Decidalo fields passed in and returns the user's choice through Auswahl after the
 * window closes. Activating a row chooses it directly. The select button chooses the grid's
 * selected row and is enabled only while a selection change added a row. Cancelling leaves null.
 * Assigning Auswahl before the window loads makes that entry the initial selection.
 */
#region Using Directives
using drateTro.BridalorControls;
using drateTro.GlobalPages;


using Telerik.Windows.Controls.GridView;
using System.Windows;
using privoRo.Lohn.Integrationen.Decidalo;
#endregion

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class DlgFeldDecidaloAuswaehlen : MyRadWindowBase
    {
        public DlgFeldDecidaloAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataDecidaloFeld> liste)
        {
            InitializeComponent();
            // Null until a handler stores a pick, so a window closed any other way reports nothing
            // chosen.
            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            this.Loaded += DlgFeldDecidaloAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // The as cast and null-conditional chain give null for a missing row or an unexpected
            // item type.
            this.Auswahl = e?.Row?.Item as DataDecidaloFeld;
            this.Close();
        }

        private void DlgFeldDecidaloAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // The constructor cleared Auswahl, so a row is preselected only if the caller set
            // Auswahl between construction and showing.
            this.GridAuswahl.SelectedItem = this.Auswahl;
        }

        #region Event Handler

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Clearing the selection leaves AddedItems empty, which turns the button off.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataDecidaloFeld;
            this.Close();
        }

        #endregion Event-Handler

        #region Properties

        public DataDecidaloFeld Auswahl { get; set; }

        #endregion Properties
    }
}
