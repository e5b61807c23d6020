/*
 * Shows the payroll booking batches of ModelLohnFibuTest in GridVorlauf and passes its buttons to
 * the model: importing a booking file, and exporting the selected batch as CSV or Excel. The list
 * is loaded when the page loads and reloaded after each import attempt and each CSV export.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Fibu;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.ProofOfConcept
{
    /// <summary>
    /// Interaction logic for PageLohnFibuTest.xaml
    /// </summary>
    [MyPage(MenuItem = "GlobalHeader-FibuInfor")]
    public partial class PageLohnFibuTest : Page, IMyPage
    {
        private ModelLohnFibuTest _model;

        public PageLohnFibuTest()
        {
            _model = new ModelLohnFibuTest();

            InitializeComponent();

            DataContext = _model;
            // The grid is bound directly to the model's collection, so VorlaeufeLaden refills it
            // in place.
            GridVorlauf.ItemsSource = _model.TableFibuVorlauf;

            Loaded += PageLohnFibuTest_Loaded;
        }

        private void PageLohnFibuTest_Loaded(object sender, RoutedEventArgs e)
        {
            _model.VorlaeufeLaden();
        }

        private void VorlaufLaden_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.DefaultExt = ".csv";
            // Only .csv files whose names start with DTVF are offered.
            dlg.Filter = "DTVF (*.csv)|DTVF*.csv";
            dlg.Title = "Bitte die Buchungsdatei auswählen";

            bool? bDialogErgebnis = dlg.ShowDialog();
            if (bDialogErgebnis == true)
                 _model.UploadDatevVorlauf(dlg.FileName);

            // The list is reloaded even when the dialog was cancelled.
            _model.VorlaeufeLaden();
        }

        private void VorlaufExport_Click(object sender, RoutedEventArgs e)
        {
            // A grid with no selection passes null, which the export methods treat as nothing to
            // do.
            DataFibuBuchungsbelegSplitVorlauf item = GridVorlauf.SelectedItem as DataFibuBuchungsbelegSplitVorlauf;

            _model.ExportCsv(item);

            _model.VorlaeufeLaden();
        }

        public void VorlaufExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.ExportExcel(GridVorlauf.SelectedItem as DataFibuBuchungsbelegSplitVorlauf);
        }




        #region Interface IMyPage
        public void OnPageExit()
        {
        }

        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        public MyToolbarItems ToolbarItems { get; set; }
        #endregion
    }
}
