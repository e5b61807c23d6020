using drateTro.GlobalPages;
using privoRo.Lohn;

namespace drateTro.Global
{
    /// <summary>
    /// Model of a MyLohnAuswertungenPage: the settings of the evaluation, the company data the
    /// settings dialog needs, and the refresh on the worker.
    /// </summary>
    public interface IMyLohnAuswertungenModel
    {
        MyLohnAuswertungenPage.eAction BackgroundAction { get; set; }
        DataLohnAuswertungEinstellungen AktEinstellungen { get; }
        DataLohnLuGMandant LohnLuGMandant { get; }
        void BeginRefresh();
        void EndRefresh();
    }
}
