/*
 * Master page listing workflow tasks, with task type, preset and sort combo boxes that drive
 * reloads. The constructor creates ModelLohnAufgabenMaster, links it back to the page and
 * registers it as the page's background model. On Loaded, the page sets up the toolbar and starts
 * with RefreshMandant. The refresh button triggers RefreshAufgaben, and filter changes trigger
 * RefreshDetails only once the model reports IsInitialized. OnPageExit removes the toolbar
 * handlers added on load, and Param only stores the navigation argument.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.LohnTicketPages;
using drateTro.TelerikExtensions;
using static privoRo.Lohn.Dashboard.DataDashboardWidgetAufgabenZusatzinfo;
using privoRo.Lohn.Workflow;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    public partial class PageLohnAufgabenMaster : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAufgabenMaster()
        {
            _model = new ModelLohnAufgabenMaster
            {
                ParentPage = this,
            };

            // The same instance serves as the bound model and as the background worker model, so
            // data loaded in the background is what the bindings show.
            _backgroundModel = _model;

            TitleBezeichnungKey = "GlobalHeader-Aufgaben";

            InitializeComponent();
            // Enlarges the main window to 1800 by 1200 when one exists; with no main window,
            // nothing happens.
            Application.Current.MainWindow?.MyResize(1800, 1200);

            DataContext = _model;

            var sortierungen = DataWorkflowAufgabeFilterPreset.TableSortierung;
            CbSortierung.ItemsSource = sortierungen;
            Loaded += PageLohnDashboardAufgaben_Loaded;
        }

        private void PageLohnDashboardAufgaben_Loaded (object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Dashboard.AufgabenEnterprise");

            // Resets the toolbar before wiring it, so buttons configured by a previous page start
            // from their defaults.
            ToolbarItems.Reset();
            ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            ToolbarItems.BtnRefresh.Margin = new Thickness(0, 3, 0, 3);
            // These subscriptions are removed again in OnPageExit.
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnDebug.Click += BtnDebug_Click;

            // The first load starts with RefreshMandant rather than RefreshAufgaben.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        private void BtnRefresh_Click (object sender, RoutedEventArgs e)
        {
            RefreshData(eAction.RefreshAufgaben);
        }

        private void BtnDebug_Click (object sender, RoutedEventArgs e)
        {
            new DlgTicketAufgabenTest().ShowDialog();
        }

        private void CbAufgabentypen_SelectionChanged (object sender, SelectionChangedEventArgs e)
        {
            // Only the selection list is rebuilt here; the reload waits for DropDownClosed, so
            // ticking several types triggers a single reload.
            _model.SelectedAufgabenarten.Clear();
            foreach (DataAufgabenkategorieDetails kategoriedetail in CbAufgabentypen.SelectedItems)
            {
                _model.SelectedAufgabenarten.Add(kategoriedetail);
            }
        }

        private void CbPreset_SelectionChanged (object sender, SelectionChangedEventArgs e)
        {
            // The filter is cleared on every preset change. The IsInitialized check keeps
            // selection events raised before initialization from starting a reload.
            _model.ClearFilter();
            if (_model.IsInitialized)
            {
                RefreshData(eAction.RefreshDetails);
            }
        }

        private void CbAufgabentypen_DropDownClosed (object sender, EventArgs e)
        {
            if (_model.IsInitialized)
            {
                RefreshData(eAction.RefreshDetails);
            }
        }

        private void CbSortierung_SelectionChanged (object sender, SelectionChangedEventArgs e)
        {
            if (_model.IsInitialized)
            {
                RefreshData(eAction.RefreshDetails);
            }
        }

        public override void CheckButtons ()
        {
            _model.CheckButtons();
        }

        public override void OnPageExit ()
        {
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnDebug.Click -= BtnDebug_Click;

            ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDebug.Visibility = Visibility.Collapsed;

            // The model gets its own exit hook after the toolbar is detached.
            _model.OnPageExit();
        }

        private ModelLohnAufgabenMaster _model;

        public void OnParamSet (object param)
        {
            // The parameter is stored but not read anywhere on this page.
            Param = param;
            return;
        }

        private object _param;
        public object Param
        {
            get => _param;
            set => _param = value;
        }
    }
}
