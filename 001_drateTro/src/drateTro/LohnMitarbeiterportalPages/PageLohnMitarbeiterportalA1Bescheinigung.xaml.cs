/*
 * Page that lists an employee's A1 postings in a grid and forwards every user action to
 * ModelMitarbeiterportalA1Bescheinigung. The constructor builds the model, links it back to the
 * page, registers it as the background-worker model and binds the grid to the model's document
 * table. Loading the page records a usage event and starts a refresh of the employee data.
 * Editing, creating, removing and button-state checks are all handled by the model.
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
using privoRo.Lohn.Solratia;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class PageLohnMitarbeiterportalA1Bescheinigung : MyBackgroundWorkerPage, IMyPage
    {
        private ModelMitarbeiterportalA1Bescheinigung _model;

        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        public PageLohnMitarbeiterportalA1Bescheinigung()
        {
            _model = new ModelMitarbeiterportalA1Bescheinigung();
            _model.ParentPage = this;
            // The model is registered here, before Loaded can fire, so the RefreshData call in the
            // Loaded handler finds it in place.
            _backgroundModel = _model;

            InitializeComponent();

            this.DataContext = _model;

            // A1-Bescheinigungen zum Anzeigen eintragen
            this.GridBescheinigungen.ItemsSource = this._model.TableDokumente;

            this.GridBescheinigungen.RowActivated += new EventHandler<RowEventArgs>(GridBescheinigungen_RowActivated);
            this.Loaded += new RoutedEventHandler(PageLohnMitarbeiterportalA1Bescheinigung_Loaded);
        }

        void PageLohnMitarbeiterportalA1Bescheinigung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal.A1Bescheinigung");

            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        private void GridBescheinigungen_RowActivated(object sender, RowEventArgs e)
        {
            // Activating a row whose item is not a DataSolratiaA1ClientEntsendung passes null to
            // EditA1Entsendung.
            DataSolratiaA1ClientEntsendung entsendungClient = e.Row?.Item as DataSolratiaA1ClientEntsendung;
            _model.EditA1Entsendung(entsendungClient);
        }

        private void OnClickNewA1Entsendung(object sender, RoutedEventArgs e)
        {
            _model.CreateA1Entsendung();
        }

        private void OnClickRemoveA1Entsendung(object sender, SelectionChangedEventArgs e)
        {
            // Each item is cast by foreach, so AddedItems must contain only
            // DataSolratiaA1ClientEntsendung items.
            foreach (DataSolratiaA1ClientEntsendung entsendungClient in e.AddedItems)
            {
                _model.RemoveA1Entsendung(entsendungClient);
            }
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
