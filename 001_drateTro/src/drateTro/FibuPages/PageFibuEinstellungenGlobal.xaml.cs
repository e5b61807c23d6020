/*
 * Code-behind for the global settings page. The constructor creates the model before
 * InitializeComponent and sets it as DataContext. On Loaded, the page records a feature-tracking
 * event, fills the barcode-type and image-optimization combo boxes from static tables, and then
 * calls InitMandant on the model. Page exit is forwarded to the model.
 */
using drateTro.Global;
using drateTro.TelerikExtensions;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.FibuPages
{
    /// <summary>
    /// Interaction logic for PageFibuEinstellungenGlobal.xaml
    /// </summary>
    [GlobalPages.MyPageAttribute(MenuItem = "Menu-FibuEinstellungenGlobal",
                                 ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuGlobalEinstellungenAdmin)]
    public partial class PageFibuEinstellungenGlobal : Page, GlobalPages.IMyPage
    {
        private FibuModel.ModelFibuGlobaleEinstellungen _model;

        public PageFibuEinstellungenGlobal()
        {
            _model = new FibuModel.ModelFibuGlobaleEinstellungen();
            InitializeComponent();
            DataContext = _model;

            this.Loaded += PageFibuEinstellungenGlobal_Loaded;
        }

        private void PageFibuEinstellungenGlobal_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Stammdaten.GlobaleEinstellungen");

            CbBarcodeTyp.ItemsSource = privoRo.Global.DataGlobalEinstellungen.Barcodes;
            CbBildoptimierung.ItemsSource = privoRo.Global.DataGlobalEinstellungen.TableScannerBildoptimierung;

            _model.InitMandant();
        }

        /// <summary>
        /// The page keeps no exit logic of its own and lets the model handle leaving the page.
        /// </summary>
        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        #region IMyPage
        /// <summary>
        /// Members required by IMyPage; this page only stores them and never sets them itself.
        /// </summary>
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }
        #endregion

    }
}
