/*
 * Code-behind for a month-data page that lists Vorlaeufe and their Buchungen. The data comes from
 * a shared ModelLohnMonatsdatenVorerfassungVorlauf passed in by the caller, used alongside the
 * page's own ModelLohnMonatsdatenImportObneLor. On load the page sets which buttons of the parent
 * page's toolbar are visible, using the client's modules and the access rights in MainModel.
 * Selecting a Vorlauf sets AktVorlauf and asks the parent page to refresh details; deleting one
 * asks for confirmation, removes it and refreshes the child page. Refresh goes to the own model
 * only for Verarbeiten1 and otherwise to the Vorlauf model. Save, Excel export and travel use the
 * Vorlauf model; the other commands except OnClock use the own model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnImport.LohnImportObneLor
{
    /// <summary>
    /// Interaction logic for PageLohnMonatsdatenImportObneLor.xaml
    /// </summary>
    public partial class PageLohnMonatsdatenImportObneLor : Page, IMyPageLohnMonatsdaten
    {
        /// <summary>
        /// The Loaded handler reads both ParentPage and MainModel, so both must be set before the
        /// page is loaded; neither is set by the constructor.
        /// </summary>
        public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }

        public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }


        private ModelLohnMonatsdatenImportObneLor _model;
        private ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf;
        
        public PageLohnMonatsdatenImportObneLor(ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf)
        {
            // The grids show collections of this shared model, while the DataContext is the page's
            // own model.
            _modelVorlauf = modelVorlauf;

            InitializeComponent();

            _model = new ModelLohnMonatsdatenImportObneLor();
            _model.Parent = this;
            this.DataContext = _model;
            this.GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
            this.GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;

            // Toolbar setup waits for Loaded because ParentPage and MainModel are only assigned
            // after construction.
            this.Loaded += PageLohnMonatsdatenImportObneLor_Loaded;
        }

        private void PageLohnMonatsdatenImportObneLor_Loaded(object sender, RoutedEventArgs e)
        {
            bool hasModulLohnImport = MySession.AktMandant.Module.ContainsKey(MyGlobal.eModul.LohnImport);
            // Travel is shown only if this access-rights key grants access.
            bool hasTravel = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten");
            
            this.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            // The clock button depends on the LohnImport module being among the current client's
            // modules.
            this.ParentPage.ToolbarItems.BtnOpenClock.Visibility = hasModulLohnImport ? Visibility.Visible : Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnCook.Visibility = Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnTableEdit.Visibility = Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnProcess.Visibility = Visibility.Collapsed;
            this.ParentPage.ToolbarItems.BtnTravel.Visibility = hasTravel ? Visibility.Visible : Visibility.Collapsed;

            // Runs after the toolbar is set up and hands the final button check to the own model.
            this.CheckButtons();
        }

        #region Events

        private void GridVorlaeufe_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removed items are handled before added ones, so switching rows ends with the new row
            // as AktVorlauf. A pure deselection leaves it null, and with several added items the
            // last one wins.
            foreach (object aktItem in e.RemovedItems)
            {
                _modelVorlauf.AktVorlauf = null;
            }
                
            foreach (object aktItem in e.AddedItems)
            {
                _modelVorlauf.AktVorlauf = aktItem as DataLohnMonatsdatenVorerfassungVorlauf;
            }

            // Details are refreshed after every selection change, including a deselection.
            this.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
        }

        private void OnFibuErzeugen_Click(object sender, RadRoutedEventArgs e)
        {
            // Only a menu item tagged "FibuVorlauf" continues; a sender that is not a RadMenuItem
            // or a missing Tag gives null and returns.
            RadMenuItem item = sender as RadMenuItem;
            string type = item?.Tag as string;
            if (type != "FibuVorlauf")
                return;


            // The grid's current selection is passed on as it is, which is null when no row is
            // selected.
            DataLohnMonatsdatenVorerfassungVorlauf aktVorlauf = this.GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf;
            _modelVorlauf.ErzeugeFibuVorlauf(aktVorlauf);
        }

        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected Vorlauf is treated as a delete request. A failed cast or a
            // declined confirmation returns from the whole handler, so any further items in
            // AddedItems are not handled.
            foreach (object aktItem in e.AddedItems)
            {
                DataLohnMonatsdatenVorerfassungVorlauf aktData = aktItem as DataLohnMonatsdatenVorerfassungVorlauf;
                if (aktData == null)
                    return;

                if (!MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false, null))
                    return;

                _modelVorlauf.RemoveVorlauf(aktData);
                // The child page is reloaded after each removal so the grids match the model
                // again.
                ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }
        #endregion

        #region IMyPage

        public void OnSave()
        {
            // The toolbar's save button exports the Vorlauf through the Vorlauf model.
            _modelVorlauf.ExportVorlauf();
        }

        public void OnExportExcel()
        {
            _modelVorlauf.ExportExcel();
        }
        
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // Only Verarbeiten1 goes to the own model; every other action, including the detail
            // refresh requested on selection, goes to the Vorlauf model.
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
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
            // Uses the same branching as BeginRefresh, so both steps of one action reach the same
            // model.
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                _model.EndRefresh(action);
            }
            else
            {
                _modelVorlauf.EndRefresh(action);
            }
        }

        public void OnPageExit()
        {
            // Only the own model is told that the page is being left; the shared Vorlauf model is
            // not.
            _model.OnPageExit();
        }

        public void OnPrint()
        {
            _model.OnPrint();
        }

        public void OnListLabel()
        {
            _model.OnListLabel();
        }

        public void OnOpenZeiterfassung()
        {
            _model.OnOpenZeiterfassung();
        }

        public void OnProcess()
        {
            _model.OnProcess();
        }

        public void OnCook()
        {
            _model.OnCook();
        }
        public void OnClock()
        {
        }

        public void OnTravel()
        {
            _modelVorlauf.OnTravel();
        }
        
        public void OnTableEdit()
        {
            _model.OnTableEdit();
        }

        public void OnFilter()
        {
            _model.OnFilter();
        }

        public void OnImportExcel()
        {
            _model.OnImportExcel();
        }

        public void OnRefresh()
        {
            _model.OnRefresh();
        }

        public void CheckButtons()
        {
            _model.CheckButtons();
        }

        #endregion
    }
}
