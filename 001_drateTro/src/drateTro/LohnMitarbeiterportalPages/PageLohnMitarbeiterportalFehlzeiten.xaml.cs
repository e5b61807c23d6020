/*
 * Backs the absence-request page. A Telerik grid is bound to the model's TableAntragFehlzeit, and
 * the toolbar's year picker chooses which year is loaded. On load the page records a tracking
 * event, resets the toolbar, shows the year picker, subscribes to its SelectionChanged and
 * refreshes through the background worker. Changing the year sets the model's Jahr and refreshes
 * again. OnPageExit detaches that handler before the model's own exit runs. All other actions go
 * straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for PageLohnMitarbeiterportalFehlzeiten.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalFehlzeiten : MyBackgroundWorkerPage, IMyPage
    {

        private ModelMitarbeiterportalFehlzeiten _model = null;
        public PageLohnMitarbeiterportalFehlzeiten()
        {
            this._model = new ModelMitarbeiterportalFehlzeiten();
            this._model.ParentPage = this;
            this._backgroundModel = this._model;

            this.TitleBezeichnungKey = "GlobalHeader-Fehlzeiten";
            InitializeComponent();
            this.DataContext = this._model;

            this.GridAntragFehlzeiten.ItemsSource = this._model.TableAntragFehlzeit;
            this.GridAntragFehlzeiten.RowActivated += GridAntragFehlzeiten_RowActivated;

            this.Loaded += PageLohnMitarbeiterportalFehlzeiten_Loaded;

        }


        private void PageLohnMitarbeiterportalFehlzeiten_Loaded(object sender, RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Lohn.Mitarbeiterportal.Fehlzeiten");

            // The toolbar is reset before DateJahr is shown, which clears whatever state the
            // previous page left in it.
            this.ToolbarItems.Reset();

            this.ToolbarItems.DateJahr.Visibility = System.Windows.Visibility.Visible;
            // This subscription is undone in OnPageExit.
            this.ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;

            // Jahr is not read from DateJahr here, so the first refresh uses whatever year the
            // model already holds.
            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each item in AddedItems is unboxed to DateTime and only its year is kept. For
            // example, picking 15 March 2023 sets Jahr to 2023. With several items the last one
            // wins. With none, Jahr keeps its old value, but the refresh below still runs.
            foreach (DateTime dateTime in e.AddedItems)
            {
                this._model.Jahr = dateTime.Year;
            }

            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        private void OnClickNewAntragFehlzeit(object sender, RoutedEventArgs e)
        {
            this._model.CreateAntragFehzeit();
        }

        private void GridAntragFehlzeiten_RowActivated(object sender, RowEventArgs e)
        {
            DataFehlzeitenAntragFehlzeit fehlzeitenAntragFehlzeit = (e.Row as RadRowItem)?.Item as DataFehlzeitenAntragFehlzeit;
            // Activation on a row that does not carry a DataFehlzeitenAntragFehlzeit is ignored
            // rather than passed on as null.
            if (fehlzeitenAntragFehlzeit != null)
            {
                this._model.EditAntragFehlzeit(fehlzeitenAntragFehlzeit);
            }
        }


        private void OnClickRemoveAntragFehlzeit(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFehlzeitenAntragFehlzeit dataAntragFehlzeit in e.AddedItems)
            {
                this._model.RemoveFehlzeit(dataAntragFehlzeit);
            }
        }

        public override void CheckButtons()
        {
            this._model.CheckButtons();
        }

        public void OnPageExit()
        {
            // Detaching the handler stops year changes in the toolbar from refreshing this page
            // after it has been left.
            this.ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;
            this._model.OnPageExit();
        }

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
    }
}
