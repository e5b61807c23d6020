/*
 * Base class for the Lohnarchiv sub-pages: it holds the hosting main page, the shared main model
 * and the page's own Model, and it uses the main page's toolbar items. Derived pages change button
 * visibility on that toolbar in their Loaded handlers. MyLohnarchivEmptyPage is a blank page that
 * hides most toolbar buttons once loaded.
 */
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;

namespace drateTro.LohnLohnarchivPages
{
    public class MyLohnarchivBasePage : MyBackgroundWorkerPage
    {
        public ModelLohnarchivMain MainModel { get; set; }
        public ModelLohnarchivBase Model { get; set; }
        public PageLohnLohnarchivMain MainPage { get; set; }

        public MyLohnarchivBasePage(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
        {
            MainPage = mainPage;
            MainModel = modelLohnarchivMain;

            // Derived pages change visibility through these items, which are taken from the main
            // page.
            ToolbarItems = mainPage.ToolbarItems;
        }

        /// <summary>
        /// Hook with no default work, for subclasses to override when the page is left.
        /// </summary>
        public virtual void OnPageExit()
        {
        }

        /// <summary>
        /// True once a derived page has set the inherited _backgroundModel, as the Arbeitsmittel
        /// page does in its constructor.
        /// </summary>
        public bool HasBackgroundModel
        {
            get { return _backgroundModel != null; }
        }
    }

    public class MyLohnarchivEmptyPage : MyLohnarchivBasePage
    {
        public MyLohnarchivEmptyPage(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain) : base(mainPage, modelLohnarchivMain)
        {
            Loaded += MyLohnarchivEmptyPage_Loaded;
        }

        private void MyLohnarchivEmptyPage_Loaded(object sender, RoutedEventArgs e)
        {
            // BtnRefresh is left unchanged here, unlike on the Arbeitsmittel page.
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
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
        }
    }
}
