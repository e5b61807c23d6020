using drateTro.GlobalPages;

namespace drateTro.LohnDmsModel
{
    /// <summary>
    /// A child page of the payroll archive, shown in the frame of the archive page; the main model
    /// hands it the refreshes and the toolbar commands.
    /// </summary>
    public interface IPageLohnDmsLohnarchiv
    {
        void OnBeginRefresh(MyBackgroundWorkerPage.eAction action);
        void OnEndRefresh(MyBackgroundWorkerPage.eAction action);
        void OnClearPage();
        void OnPrint();
        void OnPrintGear();
        void OnSavePdf();
        void OnSave();
        void OnClipboard();
        void OnListLabel();
        void OnCheckButtons();
        void OnPageExit();
    }
}
