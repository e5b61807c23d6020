namespace drateTro.GlobalPages
{
    /// <summary>
    /// Model of a MyPageBackgroundWorker, MyRadWindowBase or MyBridalorUserControl: BeginRefresh
    /// loads on the worker thread, EndRefresh moves the result into the view on the UI thread.
    /// </summary>
    public interface IMyModelBackgroundWorker
    {
        void BeginRefresh(MyPageBackgroundWorker.eAction action);
        void EndRefresh(MyPageBackgroundWorker.eAction action);
    }
}
