/*
 * Code-behind for a booking-voucher page with no handlers of its own. The constructor creates its
 * model, registers it as the base page's background model and Model, builds the XAML and links the
 * model back to the page. On each Loaded it leaves only the Save button visible among the twelve
 * toolbar buttons it sets.
 */
namespace drateTro.LohnLohnarchivPages
{
    using System.Windows;
    using drateTro.LohnLohnarchivModel;

    /// <summary>
    /// Interaction logic for PageLohnLohnarchivBuchungsbeleg.xaml
    /// </summary>
    public partial class PageLohnLohnarchivBuchungsbeleg : MyLohnarchivBasePage
    {
        private ModelLohnarchivBuchungsbeleg _model;

        public PageLohnLohnarchivBuchungsbeleg(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            // The model goes into both base-class slots before InitializeComponent, and ParentPage
            // is set after it, in the same order as the other Lohnarchiv pages.
            _model = new ModelLohnarchivBuchungsbeleg();
            _backgroundModel = _model;
            Model = _model;
            this.InitializeComponent();
            _model.ParentPage = this;

            this.Loaded += PageLohnLohnarchivBuchungsbeleg_Loaded;
        }

        private void PageLohnLohnarchivBuchungsbeleg_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            // Save is the only button this page shows; every other button in this list is
            // collapsed.
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;
        }
   }
}
