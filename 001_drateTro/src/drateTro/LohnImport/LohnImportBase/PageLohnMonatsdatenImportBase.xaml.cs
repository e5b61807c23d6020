/*
 * Code-behind for the monthly payroll import page, which lists Vorläufe and their Buchungen from a
 * shared Vorlauf model passed in by the caller. Selection, removal, Fibu creation, save, Excel
 * export, travel and refresh go to that shared model, and the remaining toolbar commands go to a
 * page-local model. The caller must set ParentPage and MainModel before the page loads, because
 * the handlers use them without null checks.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;

namespace drateTro.LohnImport.LohnImportBase
{
    public partial class PageLohnMonatsdatenImportBase : Page, IMyPageLohnMonatsdaten
    {
        public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
        public ModelLohnMonatsdatenVorerfassungMain MainModel { get;  set; }
        
        ModelLohnMonatsdatenImportBase _model = null;
        ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf = null;

        /// <summary>
        /// The Vorlauf model is stored before InitializeComponent, and then both grids are bound to
        /// its tables, so the grids show whatever that shared model loads.
        /// </summary>
        public PageLohnMonatsdatenImportBase(ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf)
        {
            _modelVorlauf = modelVorlauf;

            InitializeComponent();

            _model = new ModelLohnMonatsdatenImportBase();
            _model.Parent = this;

            this.DataContext = _model;

            GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
            GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;

            // Toolbar setup waits for Loaded, by which time the owner is expected to have set
            // ParentPage and MainModel.
            this.Loaded += PageLohnMonatsdatenVorerfassungGlobal_Loaded;
        }

        /// <summary>
        /// Configures the shared toolbar for this page: Save, Excel export, Refresh and Datev are
        /// shown, print and editing tools are hidden, and the clock-import and travel buttons
        /// follow access rights.
        /// </summary>
        private void PageLohnMonatsdatenVorerfassungGlobal_Loaded(object sender, RoutedEventArgs e)
        {
            // Reisekosten
            bool isReisekosten = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten") == true;
            // Only a result equal to true shows the button, so any other value hides it.
            bool isUebernahmeZeiterfassungFromFile = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Vorlauf#UebernahmeZeiterfassungFromFile") == true;

            ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnOpenClock.Visibility = (isUebernahmeZeiterfassungFromFile == true) ? Visibility.Visible : Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnClock.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnCook.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnTableEdit.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnProcess.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnDatevLohn.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnTravel.Visibility = (isReisekosten == true) ? Visibility.Visible : Visibility.Collapsed;

            // Runs last, so Save and Excel export take their enabled state from the current
            // selection after they are made visible.
            CheckButtons();
        }

        /// <summary>
        /// Clears AktVorlauf for each deselected row and then sets it to each newly selected row,
        /// so when one row replaces another the new row wins. A plain deselection leaves it null,
        /// as does an added item of another type. Details are refreshed in every case.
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
            // Ignores non-menu senders and menu items whose Tag is not FibuVorlauf; the selected
            // row passed on may still be null.
            if (((sender as RadMenuItem)?.Tag as string) != "FibuVorlauf") return;

            _modelVorlauf.ErzeugeFibuVorlauf(GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf);
        }
        /// <summary>
        /// For each row added to the triggering selection, it asks for confirmation, removes the
        /// row and reloads the child page. A non-Vorlauf item or a declined prompt ends the loop,
        /// so later rows are left untouched.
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
        /// Every refresh action goes to the shared Vorlauf model; the page-local model's refresh
        /// hooks are not used here.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _modelVorlauf.BeginRefresh(action);
        }
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _modelVorlauf.EndRefresh(action);
        }

        public void OnTravel()
        {
            _modelVorlauf.OnTravel();
        }

        public void OnPageExit() => _model.OnPageExit();
        public void OnPrint() => _model.OnPrint();
        public void OnListLabel() => _model.OnListLabel();
        public void OnOpenZeiterfassung() => _model.OnOpenZeiterfassung();
        public void OnProcess() => _model.OnProcess();
        public void OnClock() => _model.OnClock();
        public void OnCook() => _model.OnCook();
        public void OnTableEdit() => _model.OnTableEdit();
        public void OnFilter() => _model.OnFilter();
        public void OnImportExcel() => _model.OnImportExcel();
        public void OnRefresh() => _model.OnRefresh();
        public void OnDebug() => _model.OnDebug();
        public void CheckButtons() => _model.CheckButtons();
    }
}
