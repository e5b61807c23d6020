/*
 * Shows the time-tracking terminal matrix in a grid bound to the model's terminal rows. On load it
 * shows the shared toolbar's Excel export button and attaches this page's handler to it. Export
 * asks for a target file, stores the path in the model and starts a background refresh with the
 * Export action. OnAusgeschiedenClick re-runs the child-page refresh. Leaving the page detaches
 * the handler and hides the toolbar buttons again.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Zeiterfassung;
using Microsoft.Win32;
using drateTro.Global;
using System.Windows.Controls;



namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungTerminalmatrix.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungTerminalmatrix : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZeiterfassungTerminalmatrix _model;

        public PageLohnEinstellungenZeiterfassungTerminalmatrix() : base()
        {
            _model = new ModelLohnEinstellungenZeiterfassungTerminalmatrix();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;
            GridTerminals.ItemsSource = _model.TableZeiterfassungStammTerminalZeile;
            // Toolbar setup waits until the page has loaded.
            this.Loaded += PageLohnEinstellungenZugriffsrechteTerminals_Loaded;

        }

        private void PageLohnEinstellungenZugriffsrechteTerminals_Loaded(object sender, RoutedEventArgs e)
        {
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            // This subscription is paired with the unsubscription in OnPageExit.
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        #region Refresh Daten

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }
        #endregion

        private void GridTerminals_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
        }

        private void OnAusgeschiedenClick(object sender, RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // The default file name is the translated header plus ".xlsx", and the dialog opens in
            // the user's Documents folder. OverwritePrompt is false, so an existing file can be
            // chosen without confirmation.
            var dialog = new SaveFileDialog()
            {
                Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName = MyGlobal.GetTranslation("GlobalHeader-Terminals") + ".xlsx",
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
            };
            // ShowDialog returns bool?, and only true continues, so cancelling leaves Dateiname
            // unchanged.
            if (dialog.ShowDialog() == true)
            {
                _model.Dateiname = dialog.FileName;

                // The background export reads its target path from _model.Dateiname, so the path
                // must be set before this call.
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }

        }

        public override void OnPageExit()
        {
            _model.OnPageExit();

            // Detaching the handler stops the shared toolbar button from still triggering this
            // page's export after the page is left.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            // Buttons wieder ausblenden
            ParentPage.ToolbarItems.BtnEditRollen.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnOrganigram.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
        }

    }
}
