/*
 * A WPF page that lists employees in one grid and their trips in another, both bound to tables of
 * a shared model that is also the page's DataContext. Refreshes run the model's BeginRefresh on a
 * BackgroundWorker, and completion hands control back to the UI dispatcher to call EndRefresh.
 * Grid events select an employee, open a trip for editing or remove trips, and editing is routed
 * through RefreshData with an action code.
 */
using System.ComponentModel;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
// ReSharper disable RedundantTypeArgumentsOfMethod
// ReSharper disable UnusedMember.Global
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable RedundantExtendsListEntry

namespace drateTro.LohnReisekostenPages
{
    [MyPage(MenuItem = "Menu-LohnReisekosten", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.Lohn_ReisekostenBetrieb)]
    public partial class PageLohnReisekostenBetriebMain : Page, IMyPage
    {
        private ModelLohnReisekostenBetriebMain _model;
        protected BackgroundWorker _worker;


        public PageLohnReisekostenBetriebMain()
        {
            _model = new ModelLohnReisekostenBetriebMain();
            _worker = new BackgroundWorker();
            // BeginRefresh runs on a worker thread, so it runs without blocking the UI thread.
            _worker.DoWork += _model.BeginRefresh;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            InitializeComponent();

            DataContext = _model;

            // Parent gives the model a way back to this page, which the double-click handler uses
            // to call RefreshData.
            _model.Parent = this;
            GridMitarbeiter.ItemsSource = _model.TableMitarbeiter;
            GridReisen.ItemsSource = _model.TableReisen;

            // Registered with handledEventsToo set to true, so the handler still fires when the
            // grid has already marked the mouse-down as handled.
            GridReisen.AddHandler(MouseLeftButtonDownEvent, new System.Windows.Input.MouseButtonEventHandler(GridReisen_OnMouseDoubleClick), true);
            Loaded += PageLohnReisekostenBetriebMain_Loaded;

        }

        private void PageLohnReisekostenBetriebMain_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Lohn.ReisekostenBetrieb");
            RefreshData(ModelLohnReisekostenBetriebMain.eAction.RefreshMandant);
        }

        private void GridMitarbeiter_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each newly added item is passed to SelectMitarbeiter in turn; deselected items are
            // not reported to the model.
            foreach (privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste item in e.AddedItems)
            {
                _model.SelectMitarbeiter(item);
            }
        }

        private void GridReisen_OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            GridViewRow row = ((System.Windows.UIElement)e.OriginalSource).ParentOfType<GridViewRow>();
            // A single click returns here, so only the second click of a double click on a row
            // opens the trip.
            if (e.ClickCount != 2 || row == null)

                return;
            privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase value = (row.Item as privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase);
            if (value == null)
                return;
            _model.AktReise = value;

            _model.Parent.RefreshData(ModelLohnReisekostenBetriebMain.eAction.ReiseEdit);
        }

        private void GridReisen_SelectedCellsChanged(object sender, GridViewSelectedCellsChangedEventArgs e)
        {
        }

        private void OnClickNewReise(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.NewReise();
        }

        private void OnClickRemoveReise(object sender, SelectionChangedEventArgs e)
        {
            // Every newly added item in the event is removed from the model, one call each.
            foreach (privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase item in e.AddedItems)
            {
                _model.RemoveReise(item);
            }
        }




        public void RefreshData(ModelLohnReisekostenBetriebMain.eAction action = ModelLohnReisekostenBetriebMain.eAction.Unknown)
        {
            // While a refresh is running, the request is dropped entirely, including its action,
            // and is not queued.
            if (!_worker.IsBusy)
            {
                // Passing Unknown reuses whatever Action the model already holds.
                if (action != ModelLohnReisekostenBetriebMain.eAction.Unknown)
                    _model.Action = action;

                // ToolbarItems must be assigned before the first refresh, which is started from
                // the Loaded handler.
                ToolbarItems.MyBusyIndicator.IsBusy = true;
                _worker.RunWorkerAsync();
            }
        }


        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Queued onto the UI dispatcher, so the busy indicator is cleared before EndRefresh
            // runs.
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                ToolbarItems.MyBusyIndicator.IsBusy = false;
                _model.EndRefresh();
            }));
        }

        public void OnPageEntry()
        {
        }

        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        public MyToolbarItems ToolbarItems { get; set; }
    }
}
