/*
 * Model whose print, save, clipboard, ListLabel and refresh handlers are all empty. Only three
 * members do anything: OnPageEntry and OnPageExit collapse the same six toolbar buttons, and
 * OnCheckButtons disables five of them. All three reach the toolbar through
 * MainModel.ParentPage.ToolbarItems, so MainModel and its ParentPage must be set before any of
 * them is called.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsLohnarchivBase : BindableBase
    {
        #region Allgemeines
        ModelLohnDmsLohnarchivMain _mainModel;

        public ModelLohnDmsLohnarchivMain MainModel { get => _mainModel; set => SetProperty(ref _mainModel, value); }
        #endregion


        /// <summary>
        /// Empty handlers: refresh, clear and the export actions have no effect for this model.
        /// </summary>
        public void OnBeginRefresh(MyBackgroundWorkerPage.eAction action) { }
        public void OnEndRefresh(MyBackgroundWorkerPage.eAction action) { }
        public void OnClearPage() { }

        public void OnPrint() { }
        public void OnPrintGear() { }
        public void OnSavePdf() { }
        public void OnSave() { }
        public void OnClipboard() { }

        public void OnListLabel() { }

        /// <summary>
        /// Collapses all six export buttons, so none is visible while this view is active.
        /// </summary>
        public void OnPageEntry()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// BtnListLabel is not disabled here; it is kept out of reach only by being collapsed in
        /// OnPageEntry.
        /// </summary>
        public void OnCheckButtons()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.IsEnabled = false;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.IsEnabled = false;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.IsEnabled = false;
            MainModel.ParentPage.ToolbarItems.BtnSave.IsEnabled = false;
            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.IsEnabled = false;
        }



        /// <summary>
        /// Collapses the same six buttons as OnPageEntry, so they stay hidden after the view is
        /// left.
        /// </summary>
        public void OnPageExit()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
        }
    }
}
