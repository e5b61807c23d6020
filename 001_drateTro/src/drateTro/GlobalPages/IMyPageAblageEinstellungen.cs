using drateTro.AblageEinstellungenPages;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// A page shown in the frame of PageAblageEinstellungenMain; the main page hands its refreshes
    /// on and tells it when it is left.
    /// </summary>
    public interface IMyPageAblageEinstellungen
    {
        PageAblageEinstellungenMain ParentPage { get; set; }
        void BeginRefresh(MyBackgroundWorkerPage.eAction action);
        void EndRefresh(MyBackgroundWorkerPage.eAction action);
        void OnPageExit();
    }
}
