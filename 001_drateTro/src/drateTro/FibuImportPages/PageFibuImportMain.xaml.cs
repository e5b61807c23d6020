/*
 * Main page of the finance-import menu entry; its attribute registers the menu key and the access
 * module checked for it. The page creates a ModelFibuImportMain, gives the model a back reference
 * to itself and binds it as the DataContext. Child import pages reach the shared toolbar through
 * that back reference. On Loaded it subscribes each toolbar button to a handler that forwards to
 * the same-named model method, then has the model create the child page and check the buttons.
 * OnPageExit removes those subscriptions and collapses the toolbar items.
 */
using privoRo.Global;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace drateTro.FibuImportPages
{
    [GlobalPages.MyPage(
        MenuItem = "Menu-FibuImportieren",
        ZugriffsrechtModul = MyGlobal.eModul.FibuImport
    )]
    public partial class PageFibuImportMain : Page, GlobalPages.IMyPage
    {
        #region ===== Member =====

        private FibuImportModel.ModelFibuImportMain _model;

        #endregion

        #region ===== Konstruktor =====

        public PageFibuImportMain()
        {
            _model = new FibuImportModel.ModelFibuImportMain();
            InitializeComponent();
            // Parent is set after InitializeComponent and before Loaded, which is when child pages
            // read ParentModel.Parent.ToolbarItems.
            _model.Parent = this;
            DataContext = _model;

            Loaded += PageFibuImportMain_Loaded;
        }
        #endregion

        #region ===== private Methods =====

        /// <summary>
        /// ToolbarItems must be assigned before this runs. Loaded and OnPageExit have to alternate,
        /// because each Loaded adds one more subscription per button and a click would then run its
        /// model method twice.
        /// </summary>
        private void PageFibuImportMain_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Fibu.Import.Buchhaltung");
            ToolbarItems.BtnOpenExcel.Click += OnOpenExcelClick;
            ToolbarItems.BtnOpenInvoice.Click += OnOpenInvoiceClick;
            ToolbarItems.BtnOpenCashier.Click += OnOpenCashierClick;
            ToolbarItems.BtnOpenPerson.Click += OnOpenPersonClick;
            ToolbarItems.BtnOpenPdf.Click += OnOpenPdfClick;
            ToolbarItems.BtnDebug.Click += OnDebugClick;
            ToolbarItems.BtnGear.Click += OnGearClick;
            ToolbarItems.BtnSave.Click += OnSaveClick;
            ToolbarItems.BtnSavePdf.Click += OnSavePdfClick;


            // The handlers are wired before the child page is created, so its Loaded code finds a
            // fully prepared toolbar.
            _model.OnCreateChildPage();
            CheckButtons();
        }

        /// <summary>
        /// Like the handlers below, this holds no logic; all decisions are made in the model.
        /// </summary>
        private void OnOpenExcelClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnOpenExcelClick();
        }

        private void OnOpenInvoiceClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnOpenInvoiceClick();
        }

        private void OnOpenCashierClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnOpenCashierClick();
        }

        private void OnOpenPersonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnOpenPersonClick();
        }

        private void OnOpenPdfClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnOpenPdfClick();
        }

        private void OnDebugClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnDebugClick();
        }

        private void OnGearClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnGearClick();
        }

        private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnSaveClick();
        }

        private void OnSavePdfClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnSavePdfClick();
        }








        #endregion


        #region ===== IMyPage =====


        public string TitleBezeichnungKey { get; set; }

        /// <summary>
        /// Each -= removes exactly one subscription made in Loaded, matching the nine buttons wired
        /// there.
        /// </summary>
        public void OnPageExit()
        {
            ToolbarItems.BtnOpenExcel.Click -= OnOpenExcelClick;
            ToolbarItems.BtnOpenInvoice.Click -= OnOpenInvoiceClick;
            ToolbarItems.BtnOpenCashier.Click -= OnOpenCashierClick;
            ToolbarItems.BtnOpenPerson.Click -= OnOpenPersonClick;
            ToolbarItems.BtnOpenPdf.Click -= OnOpenPdfClick;
            ToolbarItems.BtnDebug.Click -= OnDebugClick;
            ToolbarItems.BtnGear.Click -= OnGearClick;
            ToolbarItems.BtnSave.Click -= OnSaveClick;
            ToolbarItems.BtnSavePdf.Click -= OnSavePdfClick;


            // The items are collapsed so that the next page starts from hidden buttons and shows
            // only the ones it needs.
            ToolbarItems.BtnOpenExcel.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnOpenInvoice.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnOpenCashier.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnOpenPerson.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnOpenPdf.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnGear.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.LblJahr.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.DateJahr.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnSavePdf.Visibility = System.Windows.Visibility.Collapsed;

        }

        public void CheckButtons()
        {
            // Delegates to the model, which decides the button states.
            _model.CheckButtons();
        }




        public string PageTitle { get; set; }
        /// <summary>
        /// Set from outside by the host; the page never creates it, and a null value makes Loaded
        /// throw.
        /// </summary>
        public Global.MyToolbarItems ToolbarItems { get; set; }

        #endregion

    }
}
