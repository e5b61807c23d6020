/*
 * Picker dialog for the kind of master-data change. The caller reads Auswahl after the dialog
 * closes. Double-clicking or activating a row sets Auswahl and closes at once. Selecting a row
 * sets Auswahl and enables the choose button. Cancel clears Auswahl to null so the caller can tell
 * it apart from a choice.
 */
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalStammdatenAendernTyp : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalStammdatenAendernTyp()
        {
            // Auswahl starts as null, so closing before anything is selected yields no choice.
            Auswahl = null;
            Owner = Application.Current.MainWindow;

            InitializeComponent();
            // The grid gets a new collection built from the static change-type table rather than
            // the table itself.
            GridAuswahl.ItemsSource = new RadObservableCollection<DataCombobox<DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung>>(DataMitarbeiterportalMitarbeiterstammdaten.TableArtAenderung);
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row without a matching item leaves Auswahl null, and the dialog still closes.
            Auswahl = (e.Row as RadRowItem)?.Item as DataCombobox<DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung>;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // If several items are added in one event, the last one wins.
            foreach (object item in e.AddedItems)
            {
                Auswahl = item as DataCombobox<DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung>;
                BtnAuswaehlen.IsEnabled = true;
            }
        }

        public DataCombobox<DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung> Auswahl { get; set; }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }
        /// <summary>
        /// Closes without changing Auswahl, which keeps the value set by the selection handler.
        /// </summary>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
