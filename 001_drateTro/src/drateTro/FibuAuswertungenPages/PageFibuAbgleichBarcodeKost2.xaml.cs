/*
 * A page that drives ModelFibuAbgleichBarcodeKost2 with a month picker and shows the model's
 * TableMain in GridBuchungen. Loading the page or changing the month requests a
 * RefreshAuswertungen refresh. The gear and Excel buttons of the toolbar are shown and wired on
 * Loaded and then unwired and hidden on Unloaded. The export writes the model's data to a file
 * chosen in a save dialog.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.FibuAuswertungenModel;
using privoRo.Fibu;
using Telerik.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für PageFibuAbgleichBarcodeKost2.xaml
    /// </summary>
    public partial class PageFibuAbgleichBarcodeKost2 : MyFibuAuswertungenPage, IMyPage
    {
        private readonly ModelFibuAbgleichBarcodeKost2 _model;
        private DateTime _periodeVorjahr;

        public PageFibuAbgleichBarcodeKost2()
        {
            _model = new ModelFibuAbgleichBarcodeKost2();
            _backgroundModel = _model;
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            GridBuchungen.ItemsSource = _model.TableMain;

            DateVon.Culture = MyGlobal.CloneCultureInfo;
            // The "MMMM yyyy" pattern makes the picker show a month name and year, e.g. "March
            // 2024".
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";


            DateVon.SelectionChanged += OnDateChanged;


            Loaded += PageFibuAbgleichBarcodeKost2_Loaded;
            Unloaded += PageFibuAbgleichBarcodeKost2_Unloaded;


        }

        private void PageFibuAbgleichBarcodeKost2_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.AbgleichBarcodes");
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnGear.Visibility = Visibility.Visible;

            // These handlers are paired with the removals in Unloaded, because each += adds
            // another subscription and repeated loads would otherwise fire handlers several times.
            ToolbarItems.BtnGear.Click += BtnGear_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            OnRefreshPage();
        }

        private void PageFibuAbgleichBarcodeKost2_Unloaded(object sender, RoutedEventArgs e)
        {

            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnGear.Click -= BtnGear_Click;
            ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
        }




        public void OnRefreshPage()
        {
            // Date changes raised before the page is loaded are ignored. Loaded then triggers the
            // first refresh itself.
            if (IsLoaded)
            {

                RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRefreshPage();
        }



        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            string dateiname;

            if (SelectDateinameExcel(out dateiname, null))
            {
                _model.ExportExcel(dateiname);
            }
        }



        public override void CheckButtons()
        {
            // Export is enabled only when the model holds at least one row.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMain.Count > 0;
            base.CheckButtons();

        }

        public DateTime PeriodeVorjahr
        {
            get
            {
                return _periodeVorjahr;
            }
            set
            {
                // The property name is passed to SetProperty together with the backing field.
                SetProperty<DateTime>(ref _periodeVorjahr, value, nameof(PeriodeVorjahr));
            }
        }
    }
}
