/*
 * Shows a grid of trips for a dashboard and reloads it in the background through the page's model.
 * Each reload first sets the model's Action: RefreshFilter for the first load and year changes,
 * ReiseEdit when a row is activated. The BackgroundWorker then runs the model's BeginRefresh off
 * the UI thread. When the worker finishes, EndRefresh runs on the dispatcher and the busy
 * indicator is cleared. The toolbar controls belong to the host, so the Loaded handler shows them
 * and attaches handlers, and OnPageExit detaches and hides them again. ToolbarItems and QueryParam
 * must be assigned before the page loads.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data.Common;
using System.ComponentModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TextBoxes;

namespace drateTro.LohnReisekostenPages
{
    public partial class PageLohnReisekostenDashboardFilter : Page, IMyPageQuery, IMyPage
    {
        /// <summary>
        /// RefreshData checks IsBusy, so a refresh request made while one is still running is
        /// dropped.
        /// </summary>
        protected BackgroundWorker _worker = null; // wird benötigt wenn Backgroundworker einzelne Status wissen muss (IsBusy)
        public ModelLohnReisekostenDashboard _model = null;

        public PageLohnReisekostenDashboardFilter()
        {
            _model = new ModelLohnReisekostenDashboard();
            // The model gets a reference back to this page.
            _model.ReisekostenPage = this;
            _worker = new BackgroundWorker();

            // BeginRefresh runs on a worker thread, so the matching EndRefresh is moved back onto
            // the dispatcher in _worker_RunWorkerCompleted.
            _worker.DoWork += _model.BeginRefresh;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            InitializeComponent();
            this.DataContext = _model;
            this.GridReisen.ItemsSource = _model.TableReisen;
            this.GridReisen.RowActivated += GridReisen_RowActivated;

            this.Loaded += PageLohnMitarbeiterportalDashboardFilter_Loaded;
        }

        
        private void PageLohnMitarbeiterportalDashboardFilter_Loaded(object sender, RoutedEventArgs e)
        {
            // Dereferences QueryParam and ToolbarItems, so both must be set by the host before
            // this event fires.
            _model.SetParam(QueryParam);
            // The year is read from the toolbar picker even when the picker stays hidden for other
            // filter kinds.
            _model.SelectJahr(ToolbarItems.DateJahr.SelectedValue);

            this.Title = _model.Header;

            this.ToolbarItems.BtnFilter.Visibility = Visibility.Visible;

            // The year label and picker are shown and wired only for the ReisenAusgezahlt filter;
            // OnPageExit detaches the handler in every case, which does nothing when it was never
            // attached.
            if (QueryParam.QueryFilterReisekosten == MyGlobalEnums.eFilterReisekosten.ReisenAusgezahlt)
            {
                ToolbarItems.LblJahr.Visibility = Visibility.Visible;
                ToolbarItems.DateJahr.Visibility = Visibility.Visible;
                ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;
            }

            this.ToolbarItems.BtnFilter.Click += BtnFilter_Click;

            TbFilter.Focus();

            RefreshData(ModelLohnReisekostenDashboard.eAction.RefreshFilter);
        }

        private void GridReisen_RowActivated(object sender, RowEventArgs e)
        {
            var item = (e.Row as RadRowItem).Item as DataReisekostenDashboardFilter;
            if (item == null)
                return;

            // AktReise is set before the refresh starts, so it is already in place when the worker
            // runs with the ReiseEdit action.
            _model.AktReise = item;
            RefreshData(ModelLohnReisekostenDashboard.eAction.ReiseEdit);
        }

        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every newly selected year is passed to the model in turn; with several added items,
            // the last one is the one that stays selected.
            foreach (DateTime? addedItem in e.AddedItems)
                _model.SelectJahr(addedItem);

            RefreshData(ModelLohnReisekostenDashboard.eAction.RefreshFilter);
        }

        private void OnClickRemoveReise(object sender, SelectionChangedEventArgs e)
        {
            // Handles a selection-changed event and removes each newly added trip through the
            // model.
            foreach (DataReisekostenDashboardFilter item in e.AddedItems)
                _model.RemoveReise(item);
        }

        private void GridReisenContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            GridViewRow row = GridReisenContextMenu.GetClickedElement<GridViewRow>();

            DataReisekostenDashboardFilter reise;

            // If the right-click did not land on a trip row, every menu item is collapsed and the
            // menu shows nothing.
            if (row == null || (reise = row.DataContext as DataReisekostenDashboardFilter) == null)
            {
                foreach (var item in GridReisenContextMenu.Items)
                    ((RadMenuItem)item).Visibility = Visibility.Collapsed;

                return;
            }

            // Selects the right-clicked row so the grid highlights the trip the menu acts on.
            GridReisen.SelectedItem = (row as FrameworkElement).DataContext;

            _model.AktReise = reise;

            MenuItemMitarbeiterAendern.Visibility = _model.IsMitarbeiterAendernVisible ? Visibility.Visible : Visibility.Collapsed;
            // Changing the employee is enabled only while DatumFestgeschrieben is no later than
            // DateTime.MinValue, the default value of DateTime.
            MenuItemMitarbeiterAendern.IsEnabled = reise.DatumFestgeschrieben <= DateTime.MinValue;
        }

        private void OnMitarbeiterAendernClick(object sender, RoutedEventArgs e)
        {
            _model.ChangeEmployee();
        }

        #region RefreshData
        /// <summary>
        /// MyBusyIndicator (das ist wie ein QueueIndicator) zeigen und im Hintergrund einen Refresh starten
        /// </summary>
        public void RefreshData(ModelLohnReisekostenDashboard.eAction action = ModelLohnReisekostenDashboard.eAction.Unknown)
        {
            // While a run is active, neither the action nor the busy indicator changes.
            if (!_worker.IsBusy)
            {
                // Wenn eine Aktion angegeben ist, wird diese auf der Page gesetzt
                if (action != ModelLohnReisekostenDashboard.eAction.Unknown)
                    _model.Action = action;

                MyBusyIndicator.IsBusy = true;

                _worker.RunWorkerAsync();
            }
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the indicator and lets the model finish the refresh on the UI thread.
            Dispatcher.BeginInvoke((Action)(() => { MyBusyIndicator.IsBusy = false; _model.EndRefresh(); }));
        }
        #endregion

        private void BtnFilter_Click(object sender, RoutedEventArgs e)
        {
            // Toggles grid filtering; when it is switched off, the existing descriptors are
            // cleared so no filter stays in effect without a visible filter row.
            var newSetting = !GridReisen.IsFilteringAllowed;
            if (!newSetting)
                GridReisen.FilterDescriptors.Clear();
            GridReisen.IsFilteringAllowed = newSetting;
        }

        /// <summary>
        /// Reverses the toolbar wiring from the Loaded handler, because the same toolbar instance
        /// is used by other pages.
        /// </summary>
        public void OnPageExit()
        {
            this.ToolbarItems.BtnFilter.Click -= BtnFilter_Click;

            this.ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;

            this.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            this.ToolbarItems.LblJahr.Visibility = Visibility.Collapsed;
            this.ToolbarItems.DateJahr.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Supplied by the host; the Loaded handler depends on it.
        /// </summary>
        public MyToolbarItems ToolbarItems { get; set; }
        public LohnRequest QueryParam { get; set; }
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
    }
}
