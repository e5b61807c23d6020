/*
 * Page that exports the individual employee fields to Excel for a chosen reference month. Only the
 * toolbar's export button is used: it is shown and wired on Loaded, and detached and hidden on
 * page exit, with the base page's own handling called afterwards.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using System;
using System.Windows;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnAuswertungenMitarbeiterIndividuelleFelder.xaml
    /// </summary>
    public partial class PageLohnAuswertungenMitarbeiterIndividuelleFelder : MyLohnAuswertungenPage
    {
        private LohnAuswertungenModel.ModelLohnMitarbeiterlisteIndividuelleFelder _model;

        public PageLohnAuswertungenMitarbeiterIndividuelleFelder()
        {
            _model = new LohnAuswertungenModel.ModelLohnMitarbeiterlisteIndividuelleFelder();
            _backgroundModel = _model;

            this.InitializeComponent();

            this.DataContext = _model;

            DpStichtag.Culture = MyGlobal.CloneCultureInfo;
            DpStichtag.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            this.Loaded += PageLohnAuswertungenMitarbeiterIndividuelleFelder_Loaded;
        }

        private void PageLohnAuswertungenMitarbeiterIndividuelleFelder_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.MitarbeiterIndividuelleFelder");

            // The reference month starts at the current date each time the page loads.
            DpStichtag.SelectedValue = DateTime.Now;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            CheckButtons();
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // A cleared picker falls back to the current date, so the export always gets a
            // reference date.
            DateTime dt = DpStichtag.SelectedDate == null ? DateTime.Now : (DateTime)DpStichtag.SelectedDate;

            if (SelectDateinameExcel(out String filename))
            {
                _model.Export(filename, dt);
            }
        }

        /// <summary>
        /// MyPage implementation
        /// </summary>
        public override void OnPageExit()
        {
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;

            // The base page's own exit handling runs after this page's buttons are removed.
            base.OnPageExit();
        }

        public override void CheckButtons()
        {
            // Export stays enabled whatever data is loaded, because the model receives the
            // reference date only at export time.
            ToolbarItems.BtnExportExcel.IsEnabled = true;

            base.CheckButtons();
        }
    }
}
