using drateTro.GlobalPages;
using privoRo.Fibu;

namespace drateTro.Global
{
    /// <summary>
    /// Model of a MyFibuAuswertungenPage: the settings of the evaluation, the action to run after
    /// they were changed, and the refresh on the worker.
    /// </summary>
    public interface IMyFibuAuswertungenModel
    {
        MyPageBackgroundWorker.eAction BackgroundAction { get; set; }
        MyPageBackgroundWorker.eAction EinstellungenChangedAction { get; }
        DataFibuAuswertungEinstellungen AktEinstellungen { get; }
        void BeginRefresh();
        void EndRefresh();
    }
}
