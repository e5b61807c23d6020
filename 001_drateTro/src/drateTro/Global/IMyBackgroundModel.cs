using drateTro.GlobalPages;

namespace drateTro.Global
{
    /// <summary>
    /// Model of a MyBackgroundWorkerPage: BackgroundAction says what to load, BeginRefresh loads on
    /// the worker thread, EndRefresh shows the result on the UI thread.
    /// </summary>
    public interface IMyBackgroundModel
    {
        MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }
        void BeginRefresh();
        void EndRefresh();
    }
}
