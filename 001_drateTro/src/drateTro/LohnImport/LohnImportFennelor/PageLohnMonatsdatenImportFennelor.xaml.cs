/*
 * Code-behind for the Fennelor variant of the monthly payroll import page. Like the generic import
 * page, it binds both grids to a shared Vorlauf model and sends selection, removal, Fibu creation,
 * save, export and travel there. Its page-local model, however, is built with a version flag taken
 * from the period, and Verarbeiten1 refreshes are routed to that model instead. ParentPage and
 * MainModel must be set before Loaded fires.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;

namespace drateTro.LohnImport.LohnImportFennelor
{
    public partial class PageLohnMonatsdatenImportFennelor : Page, IMyPageLohnMonatsdaten
    {
        public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
        public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

        private ModelLohnMonatsdatenImportFennelor _model = null;
        private ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf = null;

        public PageLohnMonatsdatenImportFennelor(ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf, DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
        {
            _modelVorlauf = modelVorlauf;

            InitializeComponent();

            // newVersion is true only for a period strictly after the fixed cutoff; a period
            // exactly at that midnight, an earlier period or a null aktZeitraum gives false.
            bool newVersion = aktZeitraum != null ? aktZeitraum.Zeitraum > new DateTime(2026,2,28,0,0,0) : false;

            _model = new ModelLohnMonatsdatenImportFennelor(newVersion);
            _model.Parent = this;

            this.DataContext = _model;

            GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
            GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;

            this.Loaded += PageLohnMonatsdatenImportFennelor_Loaded;
        }

        /// <summary>
        /// Uses the same toolbar layout as the generic page, except that the clock-import button is
        /// always shown and Excel import is hidden explicitly.
        /// </summary>
        private void PageLohnMonatsdatenImportFennelor_Loaded(object sender, RoutedEventArgs e)
        {
            // Reisekosten
            bool isReisekosten = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten") == true;

            ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnOpenClock.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnClock.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnCook.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnTableEdit.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnProcess.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnDatevLohn.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnTravel.Visibility = (isReisekosten == true) ? Visibility.Visible : Visibility.Collapsed;

            // Called last, so Save and Excel export are enabled only when a Vorlauf row is
            // selected.
            CheckButtons();
        }

        /// <summary>
        /// Removed rows clear AktVorlauf before added rows set it, so a swap ends on the new row
        /// and a plain deselection leaves null; details refresh every time.
        /// </summary>
        private void GridVorlaeufe_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                _modelVorlauf.AktVorlauf = null;
            }
            foreach (var item in e.AddedItems)
            {
                _modelVorlauf.AktVorlauf = item as DataLohnMonatsdatenVorerfassungVorlauf;
            }

            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
        }
        private void OnFibuErzeugen_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Only a RadMenuItem tagged FibuVorlauf passes; the selected row handed to the model
            // may be null.
            if (((sender as RadMenuItem)?.Tag as string) != "FibuVorlauf") return;

            _modelVorlauf.ErzeugeFibuVorlauf(GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf);
        }

        /// <summary>
        /// Confirms and removes each added Vorlauf, with a child-page reload after each one. A
        /// non-Vorlauf item or a declined prompt returns and skips any remaining items.
        /// </summary>
        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var akt = item as DataLohnMonatsdatenVorerfassungVorlauf;
                if (akt == null) return;

                if (MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen") == false) return;

                _modelVorlauf.RemoveVorlauf(akt);
                ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        // IMyPageLohnMonatsdaten
        public void OnSave()
        {
            _modelVorlauf.ExportVorlauf();
        }
        public void OnExportExcel()
        {
            _modelVorlauf.ExportExcel();
        }
        /// <summary>
        /// Verarbeiten1 runs through the Fennelor model, and every other action, including plain
        /// refreshes, goes to the shared Vorlauf model. EndRefresh must route the same way, so that
        /// each action's begin and end reach the same model.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if(action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                _model.BeginRefresh(action);
            }
            else
            {
                _modelVorlauf.BeginRefresh(action);
            }
        }
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                _model.EndRefresh(action);
            }
            else
            {
                _modelVorlauf.EndRefresh(action);
            }
        }
        public void OnPageExit() => _model.OnPageExit();
        public void OnPrint() => _model.OnPrint();
        public void OnListLabel() => _model.OnListLabel();
        public void OnOpenZeiterfassung() => _model.OnOpenZeiterfassung();
        public void OnProcess() => _model.OnProcess();
        public void OnClock() => _model.OnClock();
        public void OnCook() => _model.OnCook();
        /// <summary>
        /// Travel is the one delegated command that goes to the shared Vorlauf model rather than to
        /// the page-local one.
        /// </summary>
        public void OnTravel() => _modelVorlauf.OnTravel();
        public void OnTableEdit() => _model.OnTableEdit();
        public void OnFilter() => _model.OnFilter();
        public void OnImportExcel() => _model.OnImportExcel();
        public void OnRefresh() => _model.OnRefresh();
        public void OnDebug() => _model.OnDebug();
        public void CheckButtons() => _model.CheckButtons();
    }
}
