/*
 * Page that shows usage tracking data: current users and recent sessions in two grids, and a time
 * series in a bar chart. Data lives in ModelExtrasTrackingUebersicht, which is the DataContext and
 * is also handed to the base class field. On Loaded the page records its own use, fills the chart,
 * shows and wires the Refresh, Excel and Debug toolbar buttons, and triggers the first data load.
 * OnPageExit unhooks and hides those buttons again, so they must stay paired with the Loaded
 * handler.
 */
using drateTro.ExtrasModel;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using privoRo.Global;

namespace drateTro.ExtrasPages
{
    /******************************************************************************/
    public partial class PageExtrasTrackingUebersicht : MyExtrasPage, IMyPage
    {
        /****************************************************************************/
        private ModelExtrasTrackingUebersicht _model;

        /****************************************************************************/
        public string TitleBezeichnungKey { get; set; }

        /****************************************************************************/
        public string PageTitle { get; set; }

        /****************************************************************************/
        public PageExtrasTrackingUebersicht()
        {
            // ModelSetup
            _model = new ModelExtrasTrackingUebersicht();
            // The model gets its parent page before InitializeComponent runs.
            _model.Parent = this;

            // Ableitung
            _extrasModel = _model;

            // Init
            InitializeComponent();

            // DataContext is set after InitializeComponent, so the XAML bindings resolve against
            // the model.
            this.DataContext = _model;

            // Set Id in ItemsSource
            this.GridUsers.ItemsSource = _model.TableTrackingCurrentUsers;
            // The grids are bound to the model's collections, so later reloads show up without
            // rebinding.
            this.GridSessions.ItemsSource = _model.TableTrackingLastSessions;
            // The bound Zeitraum selects its entry here; ChangeZeitraum runs only for a choice made
            // after the page is loaded.
            this.CbZeitraum.ItemsSource = _model.TableZeitraeume;

            
            // Loaded Event
            this.Loaded += PageExtrasTrackingUebersicht_Loaded;
        }

        /****************************************************************************/
        private void PageExtrasTrackingUebersicht_Loaded(object sender, RoutedEventArgs e)
        {
            // Records one feature use each time the page is loaded.
            MyTracking.TrackFeature("Extras.TrackingUebersicht");

            // Items setzen
            ChartBars.Series[0].ItemsSource = _model.TableTrackingZeitreihe;

            // Buttons aktivieren
            ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            // The three buttons become visible here and are collapsed again in OnPageExit.
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnDebug.Visibility = Visibility.Visible;

            // Each += here has a matching -= in OnPageExit; the two lists must be kept in step.
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ToolbarItems.BtnDebug.Click += BtnDebug_Click;

            // Init
            OnRefreshPage();
        }

        
        /****************************************************************************/
        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // A manual refresh uses the same RefreshMain action as the first load.
            RefreshData(eAction.RefreshMain);
        }

        /****************************************************************************/
        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // The export is handled by the model.
            _model.OnExportExcel();
        }


        /****************************************************************************/
        private void BtnDebug_Click(object sender, RoutedEventArgs e)
        {
            // The debug action is handled by the model.
            _model.OnDebug();
        }


        /****************************************************************************/
        private void CbZeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selektierten Zeitraum setzen
            if (!IsLoaded) return;
            // Every newly added entry is passed to the model as its Wert.
            foreach (DataCombobox<int> container in e.AddedItems)
            {
                _model.ChangeZeitraum(container.Wert);
            }
        }


        /****************************************************************************/
        public void OnRefreshPage()
        {
            // Skips the reload until the page is loaded; the Loaded handler calls this method
            // again, so the first load still happens.
            if (this.IsLoaded)
            {
                RefreshData(eAction.RefreshMain);
            }
        }

        /****************************************************************************/
        public void OnPageExit()
        {
            // Removing the handlers keeps the toolbar buttons from calling this page after the
            // user has left it.
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ToolbarItems.BtnDebug.Click -= BtnDebug_Click;

            // The buttons are collapsed after their handlers are removed.
            ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDebug.Visibility = Visibility.Collapsed;
        }
    }
}
