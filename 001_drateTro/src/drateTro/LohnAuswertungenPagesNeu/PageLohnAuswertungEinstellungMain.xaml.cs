/*
 * Shows the client's wage reports through a ModelLohnAuswertungenMain that is built with this page
 * as its parent, set as the data context and loaded when the page is shown. Two grids, favourites
 * and all reports, share one selection kept in _auswahl. That selection and the current overview's
 * CanCreateAuswertung decide which buttons are enabled. Every action goes through the
 * ModelLohnAuswertungenUebersicht that the main model currently shows. While another view is
 * current, that overview is null and the handlers do nothing. Editing navigates to
 * PageLohnAuswertungEinstellungen with the selection, and creating opens a dialog and then reloads
 * the reports.
 */
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenPagesNeu
{
    /// <summary>
    /// Overview of the wage reports: lists the reports of the client (favourites first), filters
    /// them by text, view and label, and runs, edits, creates, copies or deletes them.
    /// </summary>
    [MyPage(MenuItem = "GlobalHeader-Auswertungen")]
    public partial class PageLohnAuswertungEinstellungMain : MyPageBackgroundWorker
    {
        public PageLohnAuswertungEinstellungMain()
        {
            // ParentPage is set in the initializer, so the model already knows the page before
            // InitializeComponent creates the controls.
            Model = new ModelLohnAuswertungenMain { ParentPage = this };
            // The main model is refreshed until UpdateBackgroundModel replaces it.
            _backgroundModel = Model;

            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-Auswertungen");
            DataContext = Model;
            Loaded += PageLohnAuswertungEinstellungMain_Loaded;
        }

        private void PageLohnAuswertungEinstellungMain_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is shown again, and each time the overview is
            // reloaded.
            Model.LoadAuswertungenEinstellungenUebersicht();
        }

        /// <summary>
        /// The model that the background worker refreshes; the main model hands over the view model
        /// it shows.
        /// </summary>
        public void UpdateBackgroundModel(IMyModelBackgroundWorker model)
        {
            _backgroundModel = model;
        }

        public ModelLohnAuswertungenMain Model { get; }

        /// <summary>
        /// The cast yields null whenever the main model shows a view of another type, which is why
        /// every use below is null-conditional.
        /// </summary>
        private ModelLohnAuswertungenUebersicht Uebersicht => Model.CurrentView as ModelLohnAuswertungenUebersicht;

        /// <summary>
        /// The report last selected in either grid, or null when neither grid has a selection.
        /// </summary>
        private DataLohnAuswertungEinstellungenClient _auswahl;

        private void Grid_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            _auswahl = (sender as RadGridView)?.SelectedItem as DataLohnAuswertungEinstellungenClient;
            // One selection across both lists: choosing in one grid clears the other.
            if (_auswahl != null)
            {
                if (sender == GridFavoriten) GridAuswertungen.SelectedItem = null;
                else GridFavoriten.SelectedItem = null;
            }
            else
            {
                // The sender's grid lost its selection, so the selection falls back to whichever
                // grid still holds one, favourites first.
                _auswahl = (GridFavoriten.SelectedItem ?? GridAuswertungen.SelectedItem) as DataLohnAuswertungEinstellungenClient;
            }

            BtnAusfuehren.IsEnabled = _auswahl != null;
            // Editing and deleting also need CanCreateAuswertung. Without an overview both buttons
            // stay disabled.
            BtnBearbeiten.IsEnabled = _auswahl != null && (Uebersicht?.CanCreateAuswertung ?? false);
            BtnLoeschen.IsEnabled = _auswahl != null && (Uebersicht?.CanCreateAuswertung ?? false);
        }

        private void Grid_RowActivated(object sender, RowEventArgs e)
        {
            // Activating a row runs that row's report directly, whatever _auswahl holds.
            if (e.Row?.Item is DataLohnAuswertungEinstellungenClient auswertung)
            {
                Uebersicht?.CommandRunReport.Execute(auswertung);
            }
        }

        private void OnAusfuehrenClick(object sender, RoutedEventArgs e)
        {
            if (_auswahl != null)
            {
                Uebersicht?.CommandRunReport.Execute(_auswahl);
            }
        }

        private void OnBearbeitenClick(object sender, RoutedEventArgs e)
        {
            if (_auswahl != null)
            {
                // The selected report is handed over as the navigation argument. The second
                // argument stays null.
                MyPageFactory.GoTo(typeof(PageLohnAuswertungEinstellungen), null, _auswahl);
            }
        }

        private void OnLoeschenClick(object sender, RoutedEventArgs e)
        {
            if (_auswahl == null || !MyRadWindow.Confirm("GlobalHeader-MsgAuswertungLoeschen", false))
            {
                return;
            }

            Uebersicht?.DeleteEinstellung(_auswahl);
        }

        private void OnNeuClick(object sender, RoutedEventArgs e)
        {
            if (Uebersicht == null)
            {
                return;
            }

            // ShowDialog blocks, so the reload below runs after the dialog closes, whether or not
            // a report was created.
            new PageLohnAuswertungEinstellungErstellen(Uebersicht.GetTemplatesWriteAccess()).ShowDialog();
            RefreshData(eAction.RefreshAuswertungen);
        }

        private void OnKopierenClick(object sender, RoutedEventArgs e)
        {
            Uebersicht?.AuswertungKopierenVon();
        }

        private void OnFilterZuruecksetzenClick(object sender, RoutedEventArgs e)
        {
            Uebersicht?.ResetFilter();
        }

        private void OnLabelFilterClick(object sender, RoutedEventArgs e)
        {
            Uebersicht?.ApplyFilter();
        }
    }
}
