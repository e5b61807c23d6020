/*
 * Backs a WPF page that lists incoming documents in a Telerik grid and hands every user action to
 * a ModelMitarbeiterportalDokumentPosteingang instance. The constructor builds the model, links it
 * back to the page, stores it in the inherited _backgroundModel field and makes it the
 * DataContext, so the XAML bindings and the page share one object. When the page loads it records
 * a feature-tracking event and calls RefreshData with RefreshMitarbeiter. Creating, editing,
 * removing, button checks and page exit are all passed straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for PageLohnMitarbeiterportalDokumentPosteingang.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalDokumentPosteingang : MyBackgroundWorkerPage, IMyPage
    {

        private ModelMitarbeiterportalDokumentPosteingang _model = null;
        public PageLohnMitarbeiterportalDokumentPosteingang()
        {
            this._model = new ModelMitarbeiterportalDokumentPosteingang();
            this._model.ParentPage = this;
            this._backgroundModel = this._model;

            InitializeComponent();
            this.DataContext = this._model;

            // GridPosteingang exists only after InitializeComponent has built the XAML tree, so
            // the ItemsSource and RowActivated wiring must come after that call.
            this.GridPosteingang.ItemsSource = this._model.TableDokumente;
            this.GridPosteingang.RowActivated += GridPosteingang_RowActivated;

            this.Loaded += PageLohnMitarbeiterportalDokumentPosteingang_Loaded;
        }

        private void GridPosteingang_RowActivated(object sender, RowEventArgs e)
        {
            // If the row is not a RadRowItem, or its item is of another type, the chained as-casts
            // yield null, and that null is passed on to EditPosteingang.
            DataMitarbeiterportalDokumentPosteingang dataMitarbeiterportalDokumentPosteingang = (e.Row as RadRowItem)?.Item as DataMitarbeiterportalDokumentPosteingang;
            this._model.EditPosteingang(dataMitarbeiterportalDokumentPosteingang);
        }

        private void PageLohnMitarbeiterportalDokumentPosteingang_Loaded(object sender, RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Lohn.Mitarbeiterportal.Posteingang");

            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        private void OnClickNewPosteingang(object sender, RoutedEventArgs e)
        {
            this._model.CreatePosteingang();
        }

        private void OnClickRemovePosteingang(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected item in AddedItems is removed in turn. The typed foreach casts
            // every item, so an item of another type throws InvalidCastException.
            foreach (DataMitarbeiterportalDokumentPosteingang dataPosteingang in e.AddedItems)
            {
                this._model.RemovePosteingang(dataPosteingang);
            }
        }

        public override void CheckButtons()
        {
            this._model.CheckButtons();
        }

        public void OnPageExit()
        {
            this._model.OnPageExit();
        }

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
    }
}
