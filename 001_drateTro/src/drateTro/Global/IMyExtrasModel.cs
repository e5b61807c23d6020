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
        /// <summary>
        /// A model that fills its tables on the worker has nothing left to do here.
        /// </summary>
        void EndRefresh() { }
    }
}
