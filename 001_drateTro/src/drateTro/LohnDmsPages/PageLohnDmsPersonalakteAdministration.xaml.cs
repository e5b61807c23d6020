/*
 * Code-behind for an administration page built on the background-worker page, with one model
 * serving as both data context and background model. The model's tables feed three grids. When the
 * page loads, it records a feature use and starts the RefreshAuswertungen action. Row selections
 * are passed to the model item by item. A double-click on a settings row copies that row into
 * AktEinstellungen and then starts the EditEinstellungen action.
 */
using Kjs.Controller.Zeitraum;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.Global;
using static privoRo.Global.MyGlobal;
using System.Windows.Controls;
using drateTro.LohnDmsModel;
using privoRo.Lohn;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Input;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Page 'Lohn/DMS/PErsonalakte/Administration'
    /// </summary>
    [MyPage(MenuItem = "Menu-LohnDmsPersonalakteAdministration", ZugriffsrechtModul = eModul.LohnAuswertungenAdmin)]
    public partial class PageLohnDmsPersonalakteAdministration : MyBackgroundWorkerPage, IMyPage
    {
        protected ModelLohnDmsPersonalakteAdministration _model;

        /// <summary>
        /// Page erzeugen
        /// </summary>
        public PageLohnDmsPersonalakteAdministration()
        {
            _model = new ModelLohnDmsPersonalakteAdministration();
            // The base page runs its background actions against _backgroundModel, so it must point
            // to this same model before any RefreshData call.
            _backgroundModel = _model;
            InitializeComponent();

            this.DataContext = _model;
            GridAuswertungen.ItemsSource = _model.ModelMenuItems.Table;
            // The handler is registered with handledEventsToo set to true, so it still fires when
            // the grid has already marked the mouse press as handled.
            GridAuswertungen.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridAuswertungenn_MouseDoubleClick), true);
            GridZugriffSelected.ItemsSource = _model.TableZugriffSelected;
            GridZugriffNotSelected.ItemsSource = _model.TableZugriffNotSelected;
            // The model gets a direct reference to the grid, not only to its item table.
            _model.GridAuswertungen = GridAuswertungen;

            this.Loaded += PageLohnDmsPersonalakteAdministration_Loaded;
        }

        private void PageLohnDmsPersonalakteAdministration_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Administration");
            RefreshData(eAction.RefreshAuswertungen);
        }

        private void GridAuswertungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                _model.SelectAuswertung(item);
            }
        }

        private void GridAuswertungenn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The row is found by walking up from the clicked element, so a click on a header or
            // on empty grid space yields null.
            GridViewRow row = ((System.Windows.UIElement)e.OriginalSource).ParentOfType<GridViewRow>();
            // A double-click is recognised through ClickCount on a left-button press, not through
            // a separate event; a single click returns here.
            if (e.ClickCount != 2 || row == null) return;

            DataLohnPersonalakteEinstellungen item = row.Item as DataLohnPersonalakteEinstellungen;
            if (item != null)
            {
                // The values are copied into the existing AktEinstellungen object rather than
                // replacing it, so bindings that hold that object keep working.
                _model.AktEinstellungen.CopyFrom(item);
                RefreshData(eAction.EditEinstellungen);
            }
        }


        private void OnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            // Only newly added items are forwarded; deselected items are not passed to the model.
            foreach (var item in e.AddedItems)
            {
                _model.SelectZugriff(item);
            }
        }

        private void OnUnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                _model.UnSelectZugriff(item);
            }
        }

        #region Page-Interface
        /// <summary>
        /// Page wird verlassen
        /// </summary>
        public void OnPageExit()
        {
        }

        /// <summary>
        /// Toolbarbuttons prüfen / einschränken
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();
        }
        #endregion

    }
}
