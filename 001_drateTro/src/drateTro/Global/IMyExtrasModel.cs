using drateTro.GlobalPages;

namespace drateTro.Global
{
    /// <summary>
    /// Model of a MyExtrasPage, refreshed on its worker like IMyBackgroundModel.
    /// </summary>
    public interface IMyExtrasModel
    {
        MyExtrasPage.eAction BackgroundAction { get; set; }
        void BeginRefresh();
        void EndRefresh();
    }
}
