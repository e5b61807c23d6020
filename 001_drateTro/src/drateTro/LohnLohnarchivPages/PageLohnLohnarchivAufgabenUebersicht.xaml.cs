/*
 * Code-behind for a payroll-archive sub-page that has no data handling of its own. The constructor
 * creates the page's model and hands it to the base page as both _backgroundModel and Model. It
 * then builds the XAML and links the model back to this page. On every Loaded it collapses each of
 * the twelve toolbar buttons it sets on the shared main page.
 */
namespace drateTro.LohnLohnarchivPages
{
    using System.Windows;
    using drateTro.LohnLohnarchivModel;

    /// <summary>
    /// Interaction logic for PageLohnLohnarchivAufgabenUebersicht.xaml
    /// </summary>
    public partial class PageLohnLohnarchivAufgabenUebersicht : MyLohnarchivBasePage
    {
        private ModelLohnarchivAufgabenUebersicht _model;

        public PageLohnLohnarchivAufgabenUebersicht(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            // The model is created and registered with the base page before InitializeComponent,
            // so it already exists while the XAML is built; ParentPage is only set once the page's
            // controls exist.
            _model = new ModelLohnarchivAufgabenUebersicht();
            _backgroundModel = _model;
            Model = _model;
            this.InitializeComponent();
            _model.ParentPage = this;
            // The toolbar belongs to the main page and each sub-page sets it for itself, so it is
            // reset on Loaded rather than in the constructor, which runs only once per instance.
            this.Loaded += PageLohnLohnarchivAufgabenUebersicht_Loaded;
        }

        private void PageLohnLohnarchivAufgabenUebersicht_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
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
