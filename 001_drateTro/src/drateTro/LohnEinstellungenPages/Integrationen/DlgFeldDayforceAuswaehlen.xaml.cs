/*
 * Offers the Dayforce fields passed in for selection and stores the chosen one in Auswahl, which
 * the caller reads after the window closes. Activating a row, or selecting one and pressing the
 * select button, commits it. Cancelling commits null. The select button is enabled only while the
 * last selection change added a row. An Auswahl set before loading is shown as the starting
 * selection.
 */
#region Using Directives
using drateTro.BridalorControls;
using drateTro.GlobalPages;


using Telerik.Windows.Controls.GridView;
using System.Windows;
using privoRo.Lohn.Integrationen.Dayforce;
using Telerik.Windows.Data;
#endregion

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class DlgFeldDayforceAuswaehlen : MyRadWindowBase
    {
        public DlgFeldDayforceAuswaehlen(RadObservableCollection<DataDayforceFeld> liste)
        {
            InitializeComponent();
            // Starting at null lets the caller tell a closed window without a pick from a real
            // choice.
            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            this.GridAuswahl.ItemsSource = liste;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            this.Loaded += DlgFeldDayforceAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A null row or an item of another type yields null through the null-conditional chain
            // and the as cast.
            this.Auswahl = e?.Row?.Item as DataDayforceFeld;
            this.Close();
        }

        private void DlgFeldDayforceAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Only a caller that set Auswahl after construction and before showing gets a row
            // preselected here.
            this.GridAuswahl.SelectedItem = this.Auswahl;
        }

        #region Event Handler

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // When the selection is cleared, AddedItems is empty and the button is disabled.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataDayforceFeld;
            this.Close();
        }

        #endregion Event-Handler

        #region Properties

        public DataDayforceFeld Auswahl { get; set; }

        #endregion Properties
    }
}
