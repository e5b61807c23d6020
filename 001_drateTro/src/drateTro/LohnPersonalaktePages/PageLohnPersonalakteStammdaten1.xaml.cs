/*
 * Code-behind for the first master-data page of the personnel file. It builds a
 * ModelPersonalakteStammdatenSeite1, hands it to the base class as Model, links it back through
 * ParentPage and binds the view to it. Loading the page records a feature-tracking event,
 * collapses eight toolbar buttons and sets tooltips on the debug and new-user buttons. A remote
 * employee refresh returns through CallbackRefreshMitarbeiterRemote, which passes the result
 * straight to the model.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;

using privoRo;
using privoRo.Lohn;

using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalakteModel;

namespace drateTro.LohnPersonalaktePages
{
    //===============================================
    public partial class PageLohnPersonalakteStammdaten1 : MyPagePersonalakte
    {
        //-------------------------------------------
        public PageLohnPersonalakteStammdaten1()
        {
            //--------------------------
            var model = new ModelPersonalakteStammdatenSeite1();
            Model = model;
            InitializeComponent();
            model.ParentPage = this;
            // Set only after InitializeComponent has built the controls, so their bindings pick up
            // this model.
            this.DataContext = model;
            //--------------------------
            this.Loaded += PageLohnPersonalakteStammdaten1_Loaded;
        }

        //-------------------------------------------
        private void PageLohnPersonalakteStammdaten1_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Stammdaten1");
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnDebug, this, 1);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnNewUser, this, 1);
        }

        //-------------------------------------------
        public void CallbackRefreshMitarbeiterRemote(LohnResultXamarin result)
        {//id,stamm and extend
            ((ModelPersonalakteStammdatenSeite1)this.Model).CallbackRefreshMitarbeiterStammRemote(result);
        }
    }
}
