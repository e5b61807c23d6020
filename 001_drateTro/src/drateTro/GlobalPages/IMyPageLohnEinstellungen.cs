using drateTro.LohnEinstellungenPages;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// A settings page shown in the frame of PageLohnEinstellungenMain; the main page hands its
    /// refreshes on and tells it when it is left.
    /// </summary>
    public interface IMyPageLohnEinstellungen
    {
        PageLohnEinstellungenMain ParentPage { get; set; }
        void BeginRefresh(MyPageBackgroundWorker.eAction action);
        void EndRefresh(MyPageBackgroundWorker.eAction action);
        void OnPageExit();
    }
}
