/*
 * Code-behind of a WPF page that shows pre-entry batches with their bookings and forwards toolbar
 * commands to two models. The grids are bound to the tables of the
 * ModelLohnMonatsdatenVorerfassungVorlauf passed in. DataContext and most commands go to the
 * page's own ModelLohnMonatsdatenImportSolleza. Refresh calls are split by action: Verarbeiten1
 * goes to the import model, and every other action goes to the batch model. ParentPage and
 * MainModel must be set before the page loads, because the Loaded handler uses both.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnImport.LohnImportFennelor
{
    /// <summary>
    /// Interaction logic for PageLohnMonatsdatenImportSolleza.xaml
    /// </summary>
    public partial class PageLohnMonatsdatenImportSolleza : Page, IMyPageLohnMonatsdaten
    {

        /// <summary>
        /// Created here and given this page as Parent.
        /// </summary>
        ModelLohnMonatsdatenImportSolleza _model;
        /// <summary>
        /// Batch model supplied by the caller. It provides the grid tables, the current batch, and
        /// the save, export, travel, removal and Fibu operations.
        /// </summary>
        ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf;

        public PageLohnMonatsdatenImportSolleza(ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf)
        {
            _modelVorlauf = modelVorlauf;

            InitializeComponent();

            _model = new ModelLohnMonatsdatenImportSolleza();
            _model.Parent = this;

            this.DataContext = _model;
            GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
            GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;
            this.Loaded += PageLohnMonatsdatenImportSolleza_Loaded;
        }

        /// <summary>
        /// Fixes which toolbar buttons this page shows; the travel button also needs the access
        /// right read here. CheckButtons then sets the enabled state for the current selection.
        /// </summary>
        private void PageLohnMonatsdatenImportSolleza_Loaded(object sender, RoutedEventArgs e)
        {
            bool isReisen = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten");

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

            ParentPage.ToolbarItems.BtnTravel.Visibility = isReisen ? Visibility.Visible : Visibility.Collapsed;
            
            CheckButtons();
        }

        /// <summary>
        /// Keeps AktVorlauf in step with the grid: removals clear it and additions set it. With
        /// several added items the last one wins, and an item that is not a batch sets null. The
        /// details refresh follows every change.
        /// </summary>
        private void GridVorlaeufe_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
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

            var menuItem = sender as Telerik.Windows.Controls.RadMenuItem;
            // Only the menu item tagged "FibuVorlauf" acts; a sender that is not a RadMenuItem
            // gives a null tag and returns.
            if ((String)menuItem?.Tag != "FibuVorlauf")
            {
                return;
            }
            // The selected item may be null when nothing is selected; it is passed on as is.
            _modelVorlauf.ErzeugeFibuVorlauf( GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf);
        }


        /// <summary>
        /// Deletes the batch chosen in the removal selector after a confirmation. An item that is
        /// not a batch, or a declined confirmation, ends the whole loop, so later added items are
        /// not removed.
        /// </summary>
        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                DataLohnMonatsdatenVorerfassungVorlauf vorlauf = item as DataLohnMonatsdatenVorerfassungVorlauf;
                if (vorlauf == null)
                {
                    return;
                }

                if (MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false) == false)
                {
                    return;
                }

                _modelVorlauf.RemoveVorlauf(vorlauf);
                // Reloads the child page so the deleted batch leaves the grid.
                ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }



        }


        public void OnSave()
        {
            _modelVorlauf.ExportVorlauf();
        }
        public void OnExportExcel()
        {
            _modelVorlauf.ExportExcel();
        }

        #region IMyPageLohnMonatsdaten

        public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
        public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }
        /// <summary>
        /// Verarbeiten1 is the import model's action; all other refresh actions reload batch data.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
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

        public void OnClock()
        {
            _model.OnClock();
        }

        public void OnCook()
        {
            _model.OnCook();
        }
        /// <summary>
        /// Travel goes to the batch model, unlike the other toolbar commands, which go to the
        /// import model.
        /// </summary>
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

        public void OnDebug()
        {
            _model.OnDebug();
        }

        public void CheckButtons()
        {
            _model.CheckButtons();
        }
        #endregion

    }
}
