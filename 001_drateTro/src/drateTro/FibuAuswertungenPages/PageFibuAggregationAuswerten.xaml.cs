/*
 * A page that evaluates aggregations through ModelFibuAggregationAuswerten over a from/to month
 * range. It shows TableMain in GridMain and TableDetails in GridDetails. Selecting a main row sets
 * AktZeile and requests the details. A double-click fills AktSusaZeilen and requests journal
 * entries: all of a main row's Wertenachweis lines, or the single detail line clicked. Toolbar
 * handlers are attached on Loaded and removed on Unloaded, and any date change or load refreshes
 * the evaluation. The report-design button is visible only with debug access.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.DatevReweData;
using privoRo.Dms;
using privoRo.Fibu;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Kjs.AppLife.Update.Controller;
using combit.Reporting;
using drateTro.FibuAuswertungenModel;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für PageFibuAggregationAuswerten.xaml
    /// </summary>
    public partial class PageFibuAggregationAuswerten : MyFibuAuswertungenPage, IMyPage
    {
        private ModelFibuAggregationAuswerten _model;

        public PageFibuAggregationAuswerten()
        {
            _model = new ModelFibuAggregationAuswerten();
            InitializeComponent();
            _backgroundModel = _model;
            DataContext = _model;

            DateVon.Culture = MyGlobal.CloneCultureInfo;
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            // Both pickers use the same culture object, so the month-year pattern applies to both.
            DateBis.Culture = DateVon.Culture;

            DateVon.SelectionChanged += OnDateChanged;
            DateBis.SelectionChanged += OnDateChanged;

            GridMain.ItemsSource = _model.TableMain;
            // With handledEventsToo set to true, the handler still gets mouse-downs that the grid
            // has already handled. The handler then keeps only the second click of a double-click.
            GridMain.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridMain_MouseDoubleClick), true);

            GridDetails.ItemsSource = _model.TableDetails;
            GridDetails.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridDetails_MouseDoubleClick), true);

            Loaded += PageFibuAggregationAuswerten_Loaded;
            Unloaded += PageFibuAggregationAuswerten_Unloaded;
        }





        private void PageFibuAggregationAuswerten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.KategorienOhneKost");
            ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;

            ToolbarItems.BtnGear.Click += BtnGear_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
            // BtnListLabel is not made visible here; CheckButtons decides its visibility.
            ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;

            OnRefreshPage();

        }

        private void PageFibuAggregationAuswerten_Unloaded(object sender, RoutedEventArgs e)
        {
            ToolbarItems.BtnGear.Click -= BtnGear_Click;
            ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            // Unlike Loaded, Unloaded also hides BtnListLabel.
            ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
        }



        public void OnRefreshPage()
        {
            // Changes raised before loading are ignored, and Loaded performs the first refresh.
            if (IsLoaded)
            {

                RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRefreshPage();
        }



        // Tabellen-Events
        private void GridMain_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each added item sets AktZeile and requests its own details refresh, so the last
            // added row decides what is shown.
            foreach (var datum in e.AddedItems)
            {
                _model.AktZeile = datum as DataAggregationZeile;
                RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
        }

        private void GridMain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to its row. Clicks outside a row, such as on a
            // header, give null and are ignored.
            var row = ((UIElement)e.OriginalSource).ParentOfType<GridViewRow>();

            if (e.ClickCount != 2 || row == null)
            {
                return;
            }

            var rowData = row.Item as DataAggregationZeile;

            if (rowData != null)
            {
                // Clearing first makes the journal refresh see only this row's Wertenachweis
                // lines, not those of an earlier double-click.
                _model.AktSusaZeilen.Clear();
                _model.AktSusaZeilen.AddRange(rowData.Wertenachweis);
                RefreshData(MyPageBackgroundWorker.eAction.RefreshJournalbuchungen);
            }
        }

        private void GridDetails_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var row = ((UIElement)e.OriginalSource).ParentOfType<GridViewRow>();

            if (e.ClickCount != 2 || row == null)
            {
                return;
            }

            var rowData = row.Item as DataSusaZeile;

            if (rowData != null)
            {
                _model.AktSusaZeilen.Clear();
                // Here the list holds exactly the one detail line clicked.
                _model.AktSusaZeilen.Add(rowData);
                RefreshData(MyPageBackgroundWorker.eAction.RefreshJournalbuchungen);
            }
        }










        // Toolbar
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            string dateiname;

            if (SelectDateinameExcel(out dateiname, null))
            {
                _model.ExportAggregation(dateiname);
            }
        }

        private void BtnListLabel_Click(object sender, RoutedEventArgs e)
        {
            // The model opens the report designer for the current data.
            _model.DesignReport();
        }










        public override void CheckButtons()
        {
            // The report button is visible only with debug access and enabled only while TableMain
            // has rows, like the export button.
            ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMain.Count > 0;
            ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
            ToolbarItems.BtnListLabel.IsEnabled = _model.TableMain.Count > 0;
            base.CheckButtons();
        }


    }
}
