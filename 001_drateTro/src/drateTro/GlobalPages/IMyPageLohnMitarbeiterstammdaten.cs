/*
 * Declares the contract for pages shown inside DlgLohnMitarbeiterStammdatenMain: an exit hook plus
 * references to that parent dialog and its shared main model.
 */
using drateTro.LohnModel;
using drateTro.LohnPages;
using privoRo.Global;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Eigenes Interface für DlgLohnMitarbeiterstammdaten
    /// </summary>
    public interface IMyPageLohnMitarbeiterstammdaten
    {
        void OnPageExit();
        DlgLohnMitarbeiterStammdatenMain ParentPage { get; set; }
        ModelLohnMitarbeiterStammdatenMain MainModel { get; set; }
    }
}
