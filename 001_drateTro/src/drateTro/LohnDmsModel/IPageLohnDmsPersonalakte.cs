/*
 * Declares what a Lohn DMS personnel-file page exposes to its host: callbacks for button state,
 * refresh start and end, folder refresh, clearing, printing, saving and clipboard. It also carries
 * the current year, employee number, settings, DMS folder and parent model. Refresh requests leave
 * the page through the RefreshData event.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Dms;
using privoRo.Lohn;

namespace drateTro.LohnDmsModel
{
    /// <summary>
    /// Eigenes Interface für PageLohnDmsPersonalakte
    /// </summary>
    public interface IPageLohnDmsPersonalakte
    {
        void OnCheckButtons();
        void OnBeginRefresh();
        void OnEndRefresh();
        void OnRefreshFolder();
        void OnClearPage();
        void OnPrint();
        void OnSave();
        void OnClipboard();

        event RefreshDataEvent RefreshData;
        MyToolbarItems ToolbarItems { get; set; }
        int AktJahr { get; set; }
        int AktMitarbeiternummer { get; set; }

        void Einstellungen();
        MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }
        DataLohnLuGMandant LohnLuGMandant { get; set; }
        DataLohnPersonalakteEinstellungen AktEinstellungen { get; set; }
        DataDmsFolder AktDmsFolder { get; set; }

        ModelLohnDmsPersonalakteMain ParentModel { get; set; }
    }

    /// <summary>
    /// Carries the MyBackgroundWorkerPage.eAction to run, the same enum type as the
    /// BackgroundAction property.
    /// </summary>
    public delegate void RefreshDataEvent(MyBackgroundWorkerPage.eAction action);

}
