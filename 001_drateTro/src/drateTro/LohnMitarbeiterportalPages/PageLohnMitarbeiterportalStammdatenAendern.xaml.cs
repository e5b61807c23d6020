/*
 * Backs the page where an employee views and changes master data. A Telerik grid is bound to
 * ListMitarbeiterportalMitarbeiterstammdaten, and its rows, buttons and three edit links all
 * delegate to ModelMitarbeiterportalStammdatenAendern. On load the page records a tracking event
 * and refreshes through the background worker. Each edit link opens the model's edit dialog with a
 * specific change kind (emergency contact, address or bank details) and then refreshes the data.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class PageLohnMitarbeiterportalStammdatenAendern : MyBackgroundWorkerPage, IMyPage
    {

        private ModelMitarbeiterportalStammdatenAendern _model = null;
        public PageLohnMitarbeiterportalStammdatenAendern()
        {
            this._model = new ModelMitarbeiterportalStammdatenAendern();
            this._model.ParentPage = this;
            this._backgroundModel = this._model;

            this.TitleBezeichnungKey = "GlobalHeader-MeineStammdaten";
            InitializeComponent();
            this.DataContext = this._model;

            this.GridMitarbeiterStammdaten.ItemsSource = this._model.ListMitarbeiterportalMitarbeiterstammdaten;
            // The handler keeps the name GridBescheinigungen_RowActivated but serves
            // GridMitarbeiterStammdaten.
            this.GridMitarbeiterStammdaten.RowActivated += GridBescheinigungen_RowActivated;

            this.Loaded += PageLohnMitarbeiterportalStammdatenAendern_Loaded;
        }


        private void PageLohnMitarbeiterportalStammdatenAendern_Loaded(object sender, RoutedEventArgs e)
        {
            // This page calls MyTracking directly through the drateTro.Global using, not through
            // Global.MyTracking.
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal.StammdatenAendern");
            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        private void GridBescheinigungen_RowActivated(object sender, RowEventArgs e)
        {
            DataMitarbeiterportalMitarbeiterstammdaten dataMitarbeiterStammdaten = (e.Row as RadRowItem)?.Item as DataMitarbeiterportalMitarbeiterstammdaten;
            // Activation on a row without a DataMitarbeiterportalMitarbeiterstammdaten item is
            // ignored, so Edit never receives null from here.
            if (dataMitarbeiterStammdaten != null)
            {
                this._model.Edit(dataMitarbeiterStammdaten);
            }
        }

        private void OnClickNew(object sender, RoutedEventArgs e)
        {
            this._model.Create();
        }


        private void OnClickRemove(object sender, SelectionChangedEventArgs e)
        {
            // Every item newly added to the selection is passed to Remove. An item of another type
            // throws at the typed foreach cast.
            foreach (DataMitarbeiterportalMitarbeiterstammdaten dataMitarbeiterstammdaten in e.AddedItems)
            {
                this._model.Remove(dataMitarbeiterstammdaten);
            }
        }

        public override void CheckButtons()
        {
            this._model.CheckButtons();
        }

        private void EditNotfallkontakt_Click(object sender, RoutedEventArgs e)
        {
            // The change kind tells CallEditDialog which part of the master data is edited. The
            // refresh runs once CallEditDialog returns, so the grid reloads after the dialog.
            this._model.CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.NotfallkontaktAendern);
            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        private void EditAdresse_Click(object sender, RoutedEventArgs e)
        {
            this._model.CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.AdresseAendern);
            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        private void EditBankverbindung_Click(object sender, RoutedEventArgs e)
        {
            this._model.CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.BankverbindungAendern);
            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        public void OnPageExit()
        {
            this._model.OnPageExit();
        }


        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
    }
}
