/*
 * Lets the user choose an event template from a list passed in by the caller. When the window
 * loads, the current template is preselected by matching its running number. The choice is exposed
 * through Auswahl, where null means nothing was chosen. Double-clicking a row picks it and closes
 * at once, while the Select button takes the current grid selection.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using privoRo.Lohn.Betriebsveranstaltung;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivBetriebsveranstaltungTemplateAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// The chosen template, or null after Cancel or a close without a choice.
        /// </summary>
        public DataBridalorBetriebsveranstaltungStammTemplate Auswahl { get; private set; }
        /// <summary>
        /// This is kept only for the preselection on load.
        /// </summary>
        private DataBridalorBetriebsveranstaltungStammTemplate _currentItem;

        public DlgLohnarchivBetriebsveranstaltungTemplateAuswaehlen(RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate> liste, DataBridalorBetriebsveranstaltungStammTemplate currentItem)
        {
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgLohnarchivBetriebsveranstaltungTemplateAuswaehlen_Loaded;
            _currentItem = currentItem;
        }

        private void DlgLohnarchivBetriebsveranstaltungTemplateAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // With no current template, nothing is preselected.
            if (_currentItem == null)
                return;

            foreach (var item in (System.Collections.IEnumerable)GridAuswahl.ItemsSource)
            {
                // The match uses BridalorBetriebsveranstaltungStammTemplateLfdNr rather than
                // reference equality, so a different instance with the same number is still found.
                // If nothing matches, the grid keeps no selection.
                if (item is DataBridalorBetriebsveranstaltungStammTemplate t &&
                    t.BridalorBetriebsveranstaltungStammTemplateLfdNr == _currentItem.BridalorBetriebsveranstaltungStammTemplateLfdNr)
                {
                    GridAuswahl.SelectedItem = item;
                    break;
                }
            }
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // If the activated row is not a template, Auswahl stays null and the window stays
            // open.
            Auswahl = e.Row?.Item as DataBridalorBetriebsveranstaltungStammTemplate;
            if (Auswahl != null)
                Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is disabled whenever a change adds no item, for example when the
            // selection is cleared.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // If nothing is selected, Auswahl becomes null, so the caller sees the same result as
            // a Cancel.
            Auswahl = GridAuswahl.SelectedItem as DataBridalorBetriebsveranstaltungStammTemplate;
            Close();
        }
    }
}
