/*
 * Lists filtered records in GridReisen, backed by this page's own ModelMitarbeiterportalDashboard,
 * which points back to the page through ReisekostenPage. On load the page hands QueryParam to the
 * model, takes its title from the model's Header and refreshes with RefreshFilter. Activating a
 * row sets the model's AktReise and refreshes with ReiseEdit. Refreshes run on a BackgroundWorker
 * as on PageLohnMitarbeiterportalDashboard, but drive this page's own MyBusyIndicator control
 * instead of the toolbar's.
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
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;


namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMitarbeiterportalDashboardFilter.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalDashboardFilter : Page, IMyPageQuery, IMyPage
    {
        protected System.ComponentModel.BackgroundWorker _worker;
        public ModelMitarbeiterportalDashboard _model;

        public PageLohnMitarbeiterportalDashboardFilter()
        {
            _model = new ModelMitarbeiterportalDashboard();
            _model.ReisekostenPage = this;

            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _model.BeginRefresh;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            InitializeComponent();
            DataContext = _model;
            // The grid is bound to the TableReisen object itself, so the grid only shows changes
            // the model makes to that same collection, not to a replacement.
            GridReisen.ItemsSource = _model.TableReisen;
            GridReisen.RowActivated += GridReisen_RowActivated;
            Loaded += PageLohnMitarbeiterportalDashboardFilter_Loaded;
        }

        private void GridReisen_RowActivated(object? sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Activations whose row is not a GridViewRow holding a DataReisekostenDashboardFilter
            // are ignored. AktReise is set before RefreshData checks IsBusy, so during a running
            // refresh AktReise still changes, but no ReiseEdit runs.
            if ((e.Row as Telerik.Windows.Controls.GridView.GridViewRow)?.Item is not DataReisekostenDashboardFilter rec)
                return;

            _model.AktReise = rec;
            RefreshData(ModelMitarbeiterportalDashboard.eAction.ReiseEdit);

        }

        private void PageLohnMitarbeiterportalDashboardFilter_Loaded(object sender, RoutedEventArgs e)
        {
            // QueryParam must be set before the page loads; SetParam comes first because Header is
            // read right after it.
            _model.SetParam(QueryParam);
            Title = _model.Header;
            TbFilter.Focus();

            RefreshData(ModelMitarbeiterportalDashboard.eAction.RefreshFilter);

        }

        private void OnClickRemoveReise(object sender, SelectionChangedEventArgs e)
        {

            // foreach casts every added item to DataReisekostenDashboardFilter and throws
            // InvalidCastException on any other type; two rows added at once mean two RemoveReise
            // calls.
            foreach (DataReisekostenDashboardFilter rec in e.AddedItems)
            {
                _model.RemoveReise(rec);
            }

        }


        public void RefreshData(ModelMitarbeiterportalDashboard.eAction action = ModelMitarbeiterportalDashboard.eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != ModelMitarbeiterportalDashboard.eAction.Unknown)
                    _model.Action = action;

                MyBusyIndicator.IsBusy = true;

                _worker.RunWorkerAsync();
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                MyBusyIndicator.IsBusy = false;
                _model.EndRefresh();
            }));
        }

        #region IMyPage
        public void OnPageExit() { }
        public String TitleBezeichnungKey { get; set; }
        public String PageTitle { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }

        public LohnRequest QueryParam { get; set; }
        #endregion
    }

}
