/*
 * Lets the user pick one DataZeiterfassungMitarbeiterStamm entry from a list the caller passes in,
 * and exposes the choice through Auswahl after the window closes. Activating a row or pressing the
 * select button stores the chosen entry and closes the window. Cancel stores null.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn.ZeiterfassungGateway;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for DlgManNrAbweichendAuswaehlen.xaml
    /// </summary>
    public partial class DlgMANrAbweichendAuswaehlen : MyRadWindowBase
    {
        #region constructor

        public DlgMANrAbweichendAuswaehlen(RadObservableCollection<DataZeiterfassungMitarbeiterStamm> list)
        {
            InitializeComponent();

            this.Owner = Application.Current.MainWindow;

            // Starts as null. A caller can assign it before showing the window to preselect a row,
            // because Loaded copies it into the grid selection.
            Auswahl = null;
            // The grid shows the caller's collection itself, since only the reference is assigned.
            GridAuswahl.ItemsSource = list;


            /****************************************************************/
            /* Register Click Events                                        */
            /****************************************************************/
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            /****************************************************************/
            /* Register Events                                              */
            /****************************************************************/
            Loaded += DlgGenericAuswahlInt_Loaded;
        }

        private void DlgGenericAuswahlInt_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            GridAuswahl.SelectedItem = Auswahl;

            // Focus goes to the filter box so the user can start typing right away.
            TbFilter.Focus();
        }

        /// <summary>
        /// Activating a row selects and closes in one step; an item of another type leaves Auswahl
        /// null.
        /// </summary>
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {

            /****************************************************************/
            /* Close                                                        */
            /****************************************************************/
            Auswahl = (e.Row as RadRowItem)?.Item as DataZeiterfassungMitarbeiterStamm;
            Close();
        }
        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled when a change adds an item and disabled when a change only
            // removes one.
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }
        #endregion

        #region Click Events

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;

            /****************************************************************/
            /* Close                                                        */
            /****************************************************************/
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {

            /****************************************************************/
            /* Close                                                        */
            /****************************************************************/
            Auswahl = (GridAuswahl.SelectedItem as DataZeiterfassungMitarbeiterStamm);
            // SelectedItem may be null or of another type, and in either case Auswahl ends up
            // null.
            Close();
        }
        #endregion

        #region members

        /// <summary>
        /// The dialog's result, read by the caller after the window closes.
        /// </summary>
        public DataZeiterfassungMitarbeiterStamm Auswahl { get; set; }
        #endregion
    }
}
