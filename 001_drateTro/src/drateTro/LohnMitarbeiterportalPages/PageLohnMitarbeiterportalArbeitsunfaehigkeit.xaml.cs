/*
 * Master-detail page for an employee's periods of incapacity to work. The upper grid shows the
 * cases from TableArbeitsunfaehig and the lower grid shows their lines from
 * TableArbeitsunfaehigZeilen. Selecting a case makes the model reload its details, and activating
 * a line opens it for editing. Each action button (sick with or without a doctor visit, future
 * incapacity, sick child, the three eAU variants, healthy) calls the matching model method
 * directly. Page load tracks usage, fills the status column's list and then refreshes the employee
 * data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using privoRo.Lohn.Fehlzeiten;
using drateTro.LohnMitarbeiterportalModel;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMitarbeiterportalArbeitsunfaehigkeit.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalArbeitsunfaehigkeit : MyBackgroundWorkerPage, IMyPage
    {
        private ModelMitarbeiterportalArbeitsunfaehigkeit _model;

        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        public PageLohnMitarbeiterportalArbeitsunfaehigkeit()
        {
            _model = new ModelMitarbeiterportalArbeitsunfaehigkeit();
            _model.ParentPage = this;
            _backgroundModel = _model;

            // This is set before InitializeComponent, so the key is already present while the XAML
            // loads.
            this.TitleBezeichnungKey = "GlobalHeader-Fehlzeiten";

            InitializeComponent();

            this.DataContext = _model;

            // Arbeitsunfähigkeiten zum Anzeigen eintragen
            this.GridArbeitsunfaehigkeit.ItemsSource = this._model.TableArbeitsunfaehig;
            this.GridZeilen.ItemsSource = this._model.TableArbeitsunfaehigZeilen;
            this.GridZeilen.RowActivated += new EventHandler<RowEventArgs>(GridZeilen_RowActivated);
            this.Loaded += new RoutedEventHandler(PageMitarbeiterportalArbeitsunfaehigkeit_Loaded);
        }

        void PageMitarbeiterportalArbeitsunfaehigkeit_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal.Arbeitsunfähigkeit");

            // The status column is picked by position, so the third column in the XAML must be the
            // status combo box. If that column is another type, the list is not set, and a grid
            // with fewer than three columns throws. The list is assigned before the refresh
            // starts.
            GridViewComboBoxColumn colStatus = this.GridArbeitsunfaehigkeit.Columns[2] as GridViewComboBoxColumn;
            if (colStatus != null)
            {
                // Status Arbeitsunfähigkeit auslesen
                colStatus.ItemsSource = DataFehlzeitenArbeitsunfaehig.TableStatusArbeitsunfaehigkeit;
            }
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        private void GridArbeitsunfaehigkeit_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only newly selected cases call RefreshDetails, so clearing the selection makes no
            // model call.
            foreach (DataFehlzeitenArbeitsunfaehigClient item in e.AddedItems)
            {
                _model.RefreshDetails(item);
            }
        }

        private void GridZeilen_RowActivated(object sender, RowEventArgs e)
        {
            DataFehlzeitenArbeitsunfaehigZeileClient zeileClient = e.Row?.Item as DataFehlzeitenArbeitsunfaehigZeileClient;
            // Activating a row that is not a line, or no row, does nothing.
            if (zeileClient != null)
            {
                _model.EditZeile(zeileClient);
            }
        }
        /// <summary>
        /// This removes the items in AddedItems of the sending control's selection change, each
        /// cast to the line type.
        /// </summary>
        private void OnRemoveZeileClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFehlzeitenArbeitsunfaehigZeileClient item in e.AddedItems)
            {
                _model.RemoveZeile(item);
            }
        }

        private void OnKrankOhneArztbesuchClicked(object sender, RoutedEventArgs e)
        {
            _model.OnKrankOhneArztbesuchClicked();
        }

        private void OnAuZukunftClicked(object sender, RoutedEventArgs e)
        {
            _model.OnAuZukunftClicked();
        }

        private void OnKrankMitArztbesuchClicked(object sender, RoutedEventArgs e)
        {
            _model.OnKrankMitArztbesuchClicked();
        }

        private void OnKindKrankClicked(object sender, RoutedEventArgs e)
        {
            _model.OnKindKrankClicked();
        }

        private void OnEauArztClicked(object sender, RoutedEventArgs e)
        {
            _model.OnEauArztClicked();
        }

        private void OnEauKrankenhausClicked(object sender, RoutedEventArgs e)
        {
            _model.OnEauKrankenhausClicked();
        }

        private void OnEauUnfallClicked(object sender, RoutedEventArgs e)
        {
            _model.OnEauUnfallClicked();
        }

        private void OnGesundClicked(object sender, RoutedEventArgs e)
        {
            _model.OnGesundClicked();
        }

        public override void CheckButtons()
        {
            _model.CheckButtons();
        }

        public void OnPageExit()
        {
            _model.OnPageExit();
        }

    }
}
