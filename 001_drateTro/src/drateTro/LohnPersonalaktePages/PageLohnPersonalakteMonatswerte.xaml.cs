/*
 * Child page of the personnel file that shows monthly values: its constructor builds the model and
 * wires it to the base page and XAML, and on Loaded it collapses the eight shared toolbar buttons
 * the main page may have left visible.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using System.Windows;

namespace drateTro.LohnPersonalaktePages
{
    public partial class PageLohnPersonalakteMonatswerte : MyPagePersonalakte
    {
        #region controller

        public PageLohnPersonalakteMonatswerte()
        {
            var model = new ModelPersonalakteMonatswerte();
            // Model is assigned before InitializeComponent; ParentPage is set only afterwards,
            // once the XAML elements exist.
            Model = model;

            InitializeComponent();
            model.ParentPage = this;

            DataContext = model;
            Loaded += PageLohnPersonalakteMonatsdaten_Loaded;
        }

        #endregion

        #region event handler

        /// <summary>
        /// Collapses buttons on the main page's toolbar and leaves the add-document button and the
        /// year picker as the main page set them.
        /// </summary>
        private void PageLohnPersonalakteMonatsdaten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Monatswerte");

            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility= Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
