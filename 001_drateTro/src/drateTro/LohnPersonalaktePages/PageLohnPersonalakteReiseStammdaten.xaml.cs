/*
 * Code-behind for the travel master-data page of the personnel file. It creates its own model,
 * registers it as the page's Model, links the model back to the page through ParentPage, and makes
 * it the binding source. When the Loaded handler runs, it hides eight buttons of the main toolbar.
 */
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;

using privoRo;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.UserControls;
using drateTro.LohnPersonalakteModel;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnPersonalaktePages
{
    //===============================================
    public partial class PageLohnPersonalakteReiseStammdaten : MyPagePersonalakte
    {
        /// <summary>
        /// Same instance as the base Model and the DataContext, held here with its concrete type.
        /// </summary>
        private ModelPersonalakteReiseStammdaten _model;
        //-------------------------------------------
        public PageLohnPersonalakteReiseStammdaten()
        {
            //--------------------------
            _model = new ModelPersonalakteReiseStammdaten();
            Model = _model;
            InitializeComponent();
			_model.ParentPage = this;
            this.DataContext = _model;
            //--------------------------
        }

        //-------------------------------------------
        private void PageLohnPersonalakteReiseStammdaten_Loaded(object sender, RoutedEventArgs e)
        {
            // Collapsed, not Hidden, so the buttons give up their space in the toolbar; nothing on
            // this page makes them visible again.
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

    }
}
