using drateTro.GlobalPages;

namespace drateTro.Global
{
    /// <summary>
    /// Model of a MyAblagePage, refreshed on its worker like IMyBackgroundModel.
    /// </summary>
    public interface IMyAblageModel
    {
        MyAblagePage.eAction BackgroundAction { get; set; }
        void BeginRefresh();
        void EndRefresh();
    }
}
