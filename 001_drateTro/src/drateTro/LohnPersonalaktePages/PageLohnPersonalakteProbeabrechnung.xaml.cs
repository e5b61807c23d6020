/*
 * Child page for a sample payroll run. The constructor links the model to the base page and
 * formats the period editor so it shows only the month name and year. On Loaded it collapses the
 * same eight toolbar buttons as the monthly-values page. Its calculate button goes through the
 * main page's refresh with the child-page action, while the other calculation calls the model
 * directly.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using System.Windows;

namespace drateTro.LohnPersonalaktePages
{
    public partial class PageLohnPersonalakteProbeabrechnung : MyPagePersonalakte
    {
        /// <summary>
        /// Kept typed so the page can call CalcLohnica; the base Model property holds the same
        /// instance.
        /// </summary>
        private ModelPersonalakteProbeabrechnung _model;

        #region controller

        public PageLohnPersonalakteProbeabrechnung()
        {
            _model = new ModelPersonalakteProbeabrechnung();
            Model = _model;

            InitializeComponent();
            _model.ParentPage = this;

            DataContext = _model;

            // nur das jahr und den monat formatiert anzeigen
            EdtDatumZeitraum.Culture = MyGlobal.CloneCultureInfo;
            // The pattern is changed on the culture object just assigned, so for a month, the
            // editor displays the full month name followed by the four-digit year.
            EdtDatumZeitraum.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            // EdtAustritt gets a culture from the same source but no pattern change here.
            EdtAustritt.Culture = MyGlobal.CloneCultureInfo;

            Loaded += PageLohnPersonalakteProbeabrechnung_Loaded;
        }

        #endregion

        #region event handler


        private void PageLohnPersonalakteProbeabrechnung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Probeabrechnung");

            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        private void OnCalc_Click(object sender, RoutedEventArgs e)
        {
            // Calculation is not run directly; it is requested from the main page as a
            // RefreshChildPage action.
            this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnLohnica_Click(object sender, RoutedEventArgs e)
        {
            // Unlike OnCalc_Click, this calls the model directly without going through the main
            // page's refresh.
            _model.CalcLohnica();
        }
        #endregion
    }
}
