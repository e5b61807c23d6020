/*
 * Code-behind for the family master-data page of the personnel file. It owns a
 * ModelPersonalakteStammdatenSeiteFamilie, which serves as the base Model, the ParentPage link and
 * the DataContext. On load it records a feature-tracking event and collapses eight buttons of the
 * main toolbar. When the page is left, OnPageExit runs the base exit logic first and then lets the
 * model do its own exit work.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using privoRo;
using drateTro.UserControls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalakteModel;

namespace drateTro.LohnPersonalaktePages
{
    //===============================================
    public partial class PageLohnPersonalakteStammdatenFamilie : MyPagePersonalakte
    {
        private ModelPersonalakteStammdatenSeiteFamilie _model { get; set; }
        //-------------------------------------------
        public PageLohnPersonalakteStammdatenFamilie()
        {
            //--------------------------
            _model = new ModelPersonalakteStammdatenSeiteFamilie();
            Model = _model;
            InitializeComponent();
			_model.ParentPage = this;
            this.DataContext = _model;
            //--------------------------
            this.Loaded += PageLohnPersonalakteStammdatenFamilie_Loaded;
        }
        //-------------------------------------------
        private void PageLohnPersonalakteStammdatenFamilie_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.StammdatenFamilie");
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }
        //-------------------------------------------
        public override void OnPageExit()
        {
            base.OnPageExit();
            // The null-conditional skips the call if Model is null; the constructor sets it, so
            // this only matters if it is cleared later.
            Model?.OnPageExit();
        }
    }
}
