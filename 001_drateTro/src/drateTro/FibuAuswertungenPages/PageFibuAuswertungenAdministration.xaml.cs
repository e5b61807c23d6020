/*
 * Administration page for Fibu evaluation settings, with a grid of evaluations from the model's
 * menu items and two grids of access entries, selected and not selected. Selecting an evaluation
 * passes it to the model; a double click copies that row's settings into the model's current
 * settings and starts the edit action in the background. Picking an entry in either access grid
 * hands it to the model's SelectZugriff or UnSelectZugriff. The toolbar copy button is shown and
 * wired on load and unwired and hidden on unload, and is enabled only while an evaluation is
 * selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using drateTro.FibuAuswertungenModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Fibu;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.FibuAuswertungenPages
{
    [MyPage(MenuItem = "Menu-FibuAuswertungenAdministration", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuAuswertungenAdmin)]
    public partial class PageFibuAuswertungenAdministration : MyBackgroundWorkerPage, IMyPage
    {
        public PageFibuAuswertungenAdministration()
        {
            _model = new ModelFibuAuswertungenAdministration();

            InitializeComponent();
            // The model also goes into the inherited _backgroundModel field, so background actions
            // started through RefreshData work on the same instance.
            _backgroundModel = _model;
            DataContext = _model;

            GridAuswertungen.ItemsSource = _model.ModelMenuItems.Table;
            // Passing true lets the handler receive MouseLeftButtonDown even when the grid has
            // already marked it handled; a double click is then told apart by ClickCount.
            GridAuswertungen.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridAuswertungenn_MouseDoubleClick), true);
            GridZugriffSelected.ItemsSource = _model.TableZugriffSelected;
            GridZugriffNotSelected.ItemsSource = _model.TableZugriffNotSelected;
            // The model gets the evaluation grid itself, not only its data.
            _model.GridAuswertungen = GridAuswertungen;

            Loaded += PageFibuAuswertungenAdministration_Loaded;
            Unloaded += PageFibuAuswertungenAdministration_Unloaded;
        }

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        protected ModelFibuAuswertungenAdministration _model;

        #region private Funktionen

        private void PageFibuAuswertungenAdministration_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertungen.Administration");

            // Wiring on load and unwiring on unload in pairs keeps the handler from being attached
            // twice when the page loads again.
            ToolbarItems.BtnCopy.Visibility = Visibility.Visible;
            ToolbarItems.BtnCopy.Click += BtnCopy_Click;

            OnRefreshPage();
        }

        private void PageFibuAuswertungenAdministration_Unloaded(object sender, RoutedEventArgs e)
        {
            ToolbarItems.BtnCopy.Click -= BtnCopy_Click;
            ToolbarItems.BtnCopy.Visibility = Visibility.Hidden;
        }

        public void OnRefreshPage()
        {
            // A call before the page is loaded does nothing; the Loaded handler calls it again
            // once loading is done.
            if (IsLoaded)
            {
                RefreshData(eAction.RefreshAuswertungen);
            }
        }

        #endregion

        #region EventHandler

        private void GridAuswertungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Every added item is passed to the model, one call each.
            foreach (object data in e.AddedItems)
            {
                _model.SelectAuswertung(data);
            }
            CheckButtons();
        }

        private void GridAuswertungenn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The click target is walked up to its row; clicks on headers or empty space give
            // null.
            GridViewRow row = ((DependencyObject)e.OriginalSource).ParentOfType<GridViewRow>();

            // Single clicks and clicks outside a row end here.
            if (e.ClickCount != 2 || row == null)
            {
                return;
            }

            // Only settings rows count; their values are copied into the existing AktEinstellungen
            // object instead of replacing it.
            if (row.Item is DataFibuAuswertungEinstellungen item)
            {
                _model.AktEinstellungen.CopyFrom(item);
                RefreshData(eAction.EditEinstellungen);
            }
        }

        private void OnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach(var data in e.AddedItems)
            {
                _model.SelectZugriff(data);
            }
        }

        private void OnUnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var data in e.AddedItems)
            {
                _model.UnSelectZugriff(data);
            }
        }

        private void BtnCopy_Click(object sender, RoutedEventArgs e)
        {
        }

        public void OnPageExit()
        {

        }

        #endregion
        public override void CheckButtons()
        {
            // The page sets its own button first, then the base class applies its checks.
            ToolbarItems.BtnCopy.IsEnabled = GridAuswertungen.SelectedItem != null;
            base.CheckButtons();
        }
    }
}
