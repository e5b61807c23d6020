/*
 * A modal category picker: the grid shows the categories passed to the constructor. Activating a
 * row chooses it and closes at once. Selecting a row only marks it and enables the select button,
 * which confirms the marked row. Cancel closes with no choice. After closing, callers read
 * Auswahl, where null means nothing was chosen.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn.Arbeitsmittel;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaktionslogik für DlgArbeitsmittelKategorieAuswaehlen.xaml
    /// </summary>
    public partial class DlgArbeitsmittelKategorieAuswaehlen : MyRadWindowBase
    {
        #region ... Properties ...

        /// <summary>
        /// The result read after the dialog closes. It is set to null up front, so closing without
        /// picking anything leaves it null.
        /// </summary>
        public DataArbeitsmittelStammKategorie Auswahl { get; set; }

        /// <summary>
        /// The row last highlighted in the grid. It is only copied into Auswahl when the select
        /// button is clicked.
        /// </summary>
        private DataArbeitsmittelStammKategorie _markierteAuswahl;

        #endregion

        #region ... Konstruktor ...

        public DlgArbeitsmittelKategorieAuswaehlen(RadObservableCollection<DataArbeitsmittelStammKategorie> kategorien)
        {
            Auswahl = null;
            InitializeComponent();
            
            GridAuswahl.ItemsSource= kategorien;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        #endregion

        #region ... Events ...

        void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // The cast yields null if the activated row is not a RadRowItem or holds no category,
            // so the dialog then closes with a null result.
            Auswahl = (e.Row as RadRowItem)?.Item as DataArbeitsmittelStammKategorie;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            //datenauswahl
            foreach (DataArbeitsmittelStammKategorie item in e.AddedItems)
            {
                // With single selection at most one item is added, so this is the last selected
                // row; a deselection leaves the earlier row and the button enabled.
                _markierteAuswahl = item;
                BtnAuswaehlen.IsEnabled = true;
            }

        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = _markierteAuswahl;
            Close();
        }

        #endregion
    }
}
