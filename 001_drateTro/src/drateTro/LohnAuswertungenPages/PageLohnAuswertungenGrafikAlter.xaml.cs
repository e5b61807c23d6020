/*
 * Shows the age chart evaluation. The constructor creates the model, gives it the chart and the
 * filter box, and makes it the data context. On load the employee grid and the filter list are
 * bound to the model's tables, the toolbar export button is shown and hooked, and the base page
 * refreshes. Chart selections and filter changes go straight to the model, and leaving the page
 * unhooks and hides the export button.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenGrafikAlter : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnGrafikAlter _model;

        public PageLohnAuswertungenGrafikAlter()
        {
            _model = new ModelLohnGrafikAlter();
            _backgroundModel = _model;

            InitializeComponent();

            // Named XAML elements exist only after InitializeComponent, so the model is given the
            // chart and the filter box here and not before that call.
            _model.ChartMain = ChartMain;
            _model.CbFilter = CbFilter;
            this.DataContext = _model;

            this.Loaded += PageLohnAuswertungenGrafikAlter_Loaded;
        }


        private void PageLohnAuswertungenGrafikAlter_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.GrafikAlter");

            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;
            CbFilter.ItemsSource = _model.TableFilter;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            RefreshData(eAction.RefreshAuswertungen);
        }
        #endregion //constructor

        #region Event Handlers
        private void ChartMain_SelectionChanged(object sender, ChartSelectionChangedEventArgs e)
        {
            // Only newly selected points reach the model; points dropped from the selection are
            // not passed on here.
            foreach (var point in e.AddedPoints)
            {
                _model.SelectSegment(point);
            }
        }
        private void CbFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.RefreshFilter();
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // Export runs only when SelectDateinameExcel returns true along with a file name.
            if (SelectDateinameExcel(out string dateiname))
            {
                _model.Export(dateiname);
            }
        }

        #endregion //Event Handlers

        #region Page Administration
        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        public override void OnPageExit()
        {
            base.OnPageExit();
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }
        #endregion //Page administration
    }
}
