/*
 * Shows the chart of length of service. The model is built first, receives the chart and the
 * filter combo box after InitializeComponent, and serves as the data context. The Loaded handler
 * binds the employee grid and the filter box to the model's tables, shows the export button,
 * attaches its click handler and triggers a refresh through the base page. Selections in the chart
 * and in the filter are handed to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenGrafikBetriebszugehoerigkeit : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnGrafikBetriebszugehoerigkeit _model;

        public PageLohnAuswertungenGrafikBetriebszugehoerigkeit()
        {
            _model = new ModelLohnGrafikBetriebszugehoerigkeit();
            _backgroundModel = _model;

            InitializeComponent();

            _model.ChartMain = ChartMain;
            _model.CbFilter = CbFilter;
            this.DataContext = _model;

            this.Loaded += PageLohnAuswertungenGrafikBetriebszugehoerigkeit_Loaded;
        }


        private void PageLohnAuswertungenGrafikBetriebszugehoerigkeit_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.GrafikBetriebszugehoerigkeit");

            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;
            CbFilter.ItemsSource = _model.TableFilter;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            // This is paired with the removal in OnPageExit. Without that removal the button would
            // keep this handler after the page is left, and a later click would still export this
            // page's model.
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            RefreshData(eAction.RefreshAuswertungen);
        }
        #endregion //constructor

        #region Event Handlers
        private void ChartMain_SelectionChanged(object sender, ChartSelectionChangedEventArgs e)
        {
            // One selection change can add several points at once, and each one is passed to
            // SelectSegment in the order the event lists them.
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
