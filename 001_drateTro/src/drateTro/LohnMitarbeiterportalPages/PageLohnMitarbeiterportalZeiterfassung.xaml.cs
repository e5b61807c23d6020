/*
 * Backs the time-clock page. It binds the day's bookings to GridTagebuchungen and sends clock
 * actions to ModelMitarbeiterportalZeiterfassung. On load it resets the toolbar and refreshes
 * through the background worker, with no tracking call. Clicked action buttons carry their action
 * as a DataZeiterfassungMatrixZuordnung in Tag, which the model receives. The booking-list,
 * request, button-check and exit actions are passed through as they are.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Zeiterfassung;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for PageLohnMitarbeiterportalZeiterfassung.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalZeiterfassung : MyBackgroundWorkerPage, IMyPage
    {

        private ModelMitarbeiterportalZeiterfassung _model = null;
        public PageLohnMitarbeiterportalZeiterfassung()
        {
            this._model = new ModelMitarbeiterportalZeiterfassung();
            this._model.ParentPage = this;
            this._backgroundModel = this._model;

            this.TitleBezeichnungKey = "GlobalHeader-Stempeluhr";
            InitializeComponent();
            this.DataContext = this._model;

            this.GridTagebuchungen.ItemsSource = this._model.TableTagesbuchungen;

            this.Loaded += PageLohnMitarbeiterportalZeiterfassung_Loaded;
        }

        private void PageLohnMitarbeiterportalZeiterfassung_Loaded(object sender, RoutedEventArgs e)
        {
            this.ToolbarItems.Reset();
            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        private void OnAktion_Click(object sender, RoutedEventArgs e)
        {

            // The action to run comes from the clicked button's Tag rather than from the handler,
            // so one handler can serve several buttons. A click whose source is not a RadButton,
            // or whose Tag holds no DataZeiterfassungMatrixZuordnung, does nothing.
            RadButton btn = e.Source as RadButton;

            if (btn != null)
            {
                DataZeiterfassungMatrixZuordnung dataAktion = btn.Tag as DataZeiterfassungMatrixZuordnung;
                if (dataAktion != null)
                {
                    this._model.OnAktion(dataAktion);
                }
            }
        }


        private void OnTagesbuchungen_Click(object sender, RoutedEventArgs e)
        {
            this._model.OnTagesbuchungen();
        }

        private void OnAntrag_Click(object sender, RoutedEventArgs e)
        {
            this._model.OnAntrag();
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
