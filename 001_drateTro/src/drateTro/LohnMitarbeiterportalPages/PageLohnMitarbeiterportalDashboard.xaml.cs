/*
 * Runs a dashboard page that loads its data in the background. The constructor builds a
 * ModelMitarbeiterportalDashboard, makes it the DataContext and gives it a reference back to the
 * page, and a BackgroundWorker runs the model's BeginRefresh. When the worker finishes, the page
 * clears the toolbar busy indicator and calls the model's EndRefresh on the UI dispatcher, so each
 * refresh is BeginRefresh off the UI thread followed by EndRefresh on it. RefreshData stores the
 * requested eAction in the model's Action before starting the worker. Buttons either navigate
 * through MyPageFactory or call into the model, e.g. SelectReisen with a filter value.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.Session;
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Telerik.Windows.Controls;
using privoRo.Global;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMitarbeiterportalDashboard.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-Mitarbeiterportal", BezeichnungZugriffsrecht = "Hauptmenü#Mitarbeiterportal")]
    public partial class PageLohnMitarbeiterportalDashboard : Page, IMyPage
    {
        private ModelMitarbeiterportalDashboard _model;
        /// <summary>
        /// RefreshData reads IsBusy to drop refresh requests that overlap a running one.
        /// </summary>
        protected System.ComponentModel.BackgroundWorker _worker;

        public PageLohnMitarbeiterportalDashboard()
        {
            _model = new ModelMitarbeiterportalDashboard();
            _worker = new System.ComponentModel.BackgroundWorker();
            // BeginRefresh runs on a thread-pool thread, so it cannot touch WPF controls; the UI
            // side of a refresh happens in EndRefresh on the dispatcher.
            _worker.DoWork += _model.BeginRefresh;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            TitleBezeichnungKey = "Menu-Mitarbeiterportal";

            InitializeComponent();
            DataContext = _model;
            _model.DashboardPage = this;

            Loaded += PageLohnReisekostenBetriebMain_Loaded;

        }

        /// <summary>
        /// Loaded fires each time the page enters the visual tree, so returning to the page tracks
        /// usage and reloads with RefreshMandant again.
        /// </summary>
        private void PageLohnReisekostenBetriebMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal.Dashboard");
            RefreshData(ModelMitarbeiterportalDashboard.eAction.RefreshMandant);
        }



        private void BtnPersonalakte_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalPersonalakte));
        }

        private void BtnReiseAdd_Click(object sender, RoutedEventArgs e)
        {
            _model.NewReise();
        }

        private void BtnOffen_Click(object sender, RoutedEventArgs e)
        {
            _model.SelectReisen(privoRo.Global.MyGlobalEnums.eFilterReisekosten.ReisenOffen);
        }

        private void BtnUngeklaert_Click(object sender, RoutedEventArgs e)
        {
            _model.SelectReisen(privoRo.Global.MyGlobalEnums.eFilterReisekosten.ReisenUngeklaert);
        }

        private void BtnStammdaten_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalStammdatenAendern));
        }


        private void BtnCamera_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalDokumentPosteingang));
        }

        private void BtnEingereicht_Click(object sender, RoutedEventArgs e)
        {
            _model.SelectReisen(privoRo.Global.MyGlobalEnums.eFilterReisekosten.ReisenEingereicht);
        }

        private void BtnGeprueft_Click(object sender, RoutedEventArgs e)
        {
            _model.SelectReisen(privoRo.Global.MyGlobalEnums.eFilterReisekosten.ReisenGeprueft);
        }

        private void BtnAusgezahlt_Click(object sender, RoutedEventArgs e)
        {
            _model.SelectReisen(privoRo.Global.MyGlobalEnums.eFilterReisekosten.ReisenAusgezahlt);
        }

        private void BtnA1_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalA1Bescheinigung));
        }

        private void BtnKrankmeldung_Click(object sender, RoutedEventArgs e)
        {
            _model.KrankmeldungClick();
        }

        private void BtnAufgaben_Click(object sender, RoutedEventArgs e)
        {
            _model.AufgabenClick();
        }

        private void BtnZeiterfassung_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalZeiterfassung));
        }

        private void BtnUrlaub_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalFehlzeiten));
        }


        /// <summary>
        /// A call while the worker is busy is dropped, action included, not queued. Unknown keeps
        /// the model's current Action, so after loading, a plain RefreshData() runs RefreshMandant
        /// again.
        /// </summary>
        public void RefreshData(ModelMitarbeiterportalDashboard.eAction action = ModelMitarbeiterportalDashboard.eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != ModelMitarbeiterportalDashboard.eAction.Unknown)
                    _model.Action = action;

                // ToolbarItems gets no value in this class, so it must be assigned before Loaded
                // fires, or this line throws NullReferenceException.
                ToolbarItems.MyBusyIndicator.IsBusy = true;

                _worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs once per refresh; the busy indicator is turned off before the model's EndRefresh,
        /// and both are queued on the page's dispatcher.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ToolbarItems.MyBusyIndicator.IsBusy = false;
                _model.EndRefresh();
            }));
        }

        #region IMyPage
        public void OnPageEntry() { }

        public void OnPageExit() { }
        public String TitleBezeichnungKey { get; set; }
        public String PageTitle { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }
        #endregion
    }

}
