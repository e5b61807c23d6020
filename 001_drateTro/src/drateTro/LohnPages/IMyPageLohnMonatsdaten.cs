using drateTro.LohnModel;
using drateTro.LohnPages;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Child page of PageLohnMonatsdatenVorerfassungMain: the main model hands the background
    /// refresh and every toolbar action to the current child page through this interface.
    /// </summary>
    public interface IMyPageLohnMonatsdaten
    {
        PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
        ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

        void BeginRefresh(MyBackgroundWorkerPage.eAction action);
        void EndRefresh(MyBackgroundWorkerPage.eAction action);
        void CheckButtons();
        void OnPageExit();

        void OnPrint();
        void OnListLabel();
        void OnSave();
        void OnExportExcel();
        void OnOpenZeiterfassung();
        void OnProcess();
        void OnTravel();
        void OnCook();
        void OnClock();
        void OnTableEdit();
        void OnRefresh();
        void OnFilter();
        void OnImportExcel();
    }
}
