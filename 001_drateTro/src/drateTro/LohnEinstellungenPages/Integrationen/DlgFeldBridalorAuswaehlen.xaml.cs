/*
 * Presents a grid of report setting fields and returns the one the user picks through Auswahl once
 * the window is closed. Activating a row takes that row at once. The select button takes the
 * current grid selection and is only enabled while a row is selected. Cancelling sets Auswahl to
 * null. Any value the caller assigns to Auswahl before the window loads becomes the initial grid
 * selection.
 */
#region Using Directives
using drateTro.BridalorControls;
using drateTro.GlobalPages;


using Telerik.Windows.Controls.GridView;
using System.Windows;
using privoRo.Lohn.Auswertungen.Einstellungen;
#endregion

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class DlgFeldBridalorAuswaehlen : MyRadWindowBase
    {
        public DlgFeldBridalorAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungenFeld> liste)
        {
            InitializeComponent();
            // Null means no pick until one of the handlers below stores a row.
            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            this.Loaded += DlgFeldBridalorAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // The null-conditional access and the as cast turn a missing row or a foreign item
            // type into null.
            this.Auswahl = e?.Row?.Item as DataLohnAuswertungEinstellungenFeld;
            this.Close();
        }

        private void DlgFeldBridalorAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Because the constructor set Auswahl to null, this selects a row only when the caller
            // assigned Auswahl before showing the window.
            this.GridAuswahl.SelectedItem = this.Auswahl;
        }

        #region Event Handler

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // A change that only deselects has no added items and so turns the button off.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // A selection of another item type would be stored as null by the as cast.
            this.Auswahl = this.GridAuswahl.SelectedItem as DataLohnAuswertungEinstellungenFeld;
            this.Close();
        }

        #endregion Event-Handler

        #region Properties

        public DataLohnAuswertungEinstellungenFeld Auswahl { get; set; }

        #endregion Properties
    }
}
