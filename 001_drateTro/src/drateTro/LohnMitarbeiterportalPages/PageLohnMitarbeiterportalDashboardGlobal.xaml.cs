/*
 * Runs a dashboard page on a ModelMitarbeiterportalDashboardGlobal model, with the same refresh
 * cycle as PageLohnMitarbeiterportalDashboard. Loaded records usage and starts RefreshMandant, and
 * the BackgroundWorker runs the model's BeginRefresh. On completion the page resets the toolbar
 * busy indicator and calls EndRefresh on the UI dispatcher. Actions are typed as
 * ModelMitarbeiterportalDashboard.eAction even though the model here is the global one. Buttons
 * navigate to other pages, while double-clicks on two RadListBox lists pass the selected
 * DataWorkflowAufgabeClient or DataFehlzeitenMitarbeiterAbwesend record to the model.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.Session;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using Telerik.Windows.Controls;
using privoRo.Global;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMitarbeiterportalDashboardGlobal.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-Mitarbeiterportal", BezeichnungZugriffsrecht = "Hauptmenü#Mitarbeiterportal")]
    public partial class PageLohnMitarbeiterportalDashboardGlobal : Page, IMyPage
    {
        private ModelMitarbeiterportalDashboardGlobal _model;
        protected System.ComponentModel.BackgroundWorker _worker;

        public PageLohnMitarbeiterportalDashboardGlobal()
        {
            _model = new ModelMitarbeiterportalDashboardGlobal();
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _model.BeginRefresh;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            TitleBezeichnungKey = "GlobalHeader-Dashboard";

            InitializeComponent();
            DataContext = _model;
            _model.DashboardPage = this;

            Loaded += PageLohnReisekostenBetriebMain_Loaded;

        }

        private void PageLohnReisekostenBetriebMain_Loaded(object sender, RoutedEventArgs e)
        {
            // The tracking key is the same string PageLohnMitarbeiterportalDashboard uses, so
            // loads of both pages are recorded under one feature.
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal.Dashboard");
            RefreshData(ModelMitarbeiterportalDashboard.eAction.RefreshMandant);
        }



        private void BtnPersonalakte_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalPersonalakte));
        }

        private void BtnKrankmeldung_Click(object sender, RoutedEventArgs e)
        {
            _model.KrankmeldungClick();
        }


        private void BtnUrlaub_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalFehlzeiten));
        }

        private void BtnReisekosten_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalDashboard));
        }

        /// <summary>
        /// A request arriving while the worker is busy is discarded along with its action, and
        /// Unknown keeps the model's previous Action.
        /// </summary>
        public void RefreshData(ModelMitarbeiterportalDashboard.eAction action=ModelMitarbeiterportalDashboard.eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != ModelMitarbeiterportalDashboard.eAction.Unknown)
                    _model.Action = action;

                // ToolbarItems is never set in this class, so it has to be assigned before the
                // first refresh, or this line throws.
                ToolbarItems.MyBusyIndicator.IsBusy = true;

                _worker.RunWorkerAsync();
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ToolbarItems.MyBusyIndicator.IsBusy = false;
                _model.EndRefresh();
            }));
        }

        /// <summary>
        /// Acts on the list's SelectedItem rather than the item under the pointer, so a
        /// double-click on empty space still passes the current selection on. A sender that is not
        /// a RadListBox, or a selection that is not a DataWorkflowAufgabeClient, is ignored.
        /// </summary>
        private void RadListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is not Telerik.Windows.Controls.RadListBox lb)
                return;
            if (lb.SelectedItem is not privoRo.Lohn.Workflow.DataWorkflowAufgabeClient rec)
                return;

            _model.GoToAufgaben( rec );
        }

        /// <summary>
        /// The same selection-based lookup, here for DataFehlzeitenMitarbeiterAbwesend items, which
        /// are passed to GoToFehlzeiten.
        /// </summary>
        private void listMitarbeiterAbwesend_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is not Telerik.Windows.Controls.RadListBox lb)
                return;
            if (lb.SelectedItem is not privoRo.Lohn.Fehlzeiten.DataFehlzeitenMitarbeiterAbwesend rec)
                return;

            _model.GoToFehlzeiten(rec);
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
