namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// A step page of DlgReiseNeu; the dialog tells it when it is left, so it writes its entries
    /// back to the trip.
    /// </summary>
    public interface IPageReiseNeu
    {
        void OnPageExit();
    }
}
