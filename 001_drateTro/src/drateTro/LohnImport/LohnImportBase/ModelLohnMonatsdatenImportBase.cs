/*
 * Backs the monthly payroll import page, which forwards most toolbar commands here. Only refresh
 * and the button check act; the other hooks return at once. All work goes through Parent, so the
 * page must assign it before any call.
 */
using drateTro.GlobalPages;
using drateTro.LohnPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnImport.LohnImportBase
{
    public class ModelLohnMonatsdatenImportBase
    {
        public PageLohnMonatsdatenImportBase Parent { get; set; }

        public ModelLohnMonatsdatenImportBase()
        {
        }

        // IMyPageLohnMonatsdaten
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }
        public void OnPageExit()
        {
        }
        public void OnPrint()
        {
        }
        public void OnListLabel()
        {
        }
        public void OnOpenZeiterfassung()
        {
        }
        public void OnClock()
        {
        }
        public void OnCook()
        {
        }
        public void OnProcess()
        {
        }
        public void OnTableEdit()
        {
        }
        public void OnFilter()
        {
        }
        public void OnImportExcel()
        {
        }
        /// <summary>
        /// Reloads the whole child page (RefreshChildPage) through the main model's parent page,
        /// not just the details.
        /// </summary>
        public void OnRefresh()
        {
            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }
        public void OnDebug()
        {
        }

        /// <summary>
        /// Recomputes toolbar states from access rights and the current grid selection, so it can
        /// be called again whenever either of them changes.
        /// </summary>
        public void CheckButtons()
        {
            // Reisekosten
            bool isReisekosten = Parent.MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten") == true;
            Parent.ParentPage.ToolbarItems.BtnTravel.Visibility = (isReisekosten == true) ? Visibility.Visible : Visibility.Collapsed;

            // Save and Excel export need a selected Vorlauf; with no selection both buttons stay
            // visible but disabled.
            bool vorlaufItemSelected = Parent.GridVorlaeufe.SelectedItem != null;

            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = vorlaufItemSelected;
            Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = vorlaufItemSelected;
        }
    }
}
