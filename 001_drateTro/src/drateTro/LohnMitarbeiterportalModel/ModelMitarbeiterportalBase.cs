/*
 * Supplies empty virtual hooks for Mitarbeiterportal page models: starting and finishing a refresh
 * for a background-worker action, PDF saving, printing, clipboard copy, button updates and page
 * exit. A model that does not override a hook gets a call that does nothing.
 */
using drateTro.GlobalPages;
using privoRo.Global;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalBase : BindableBase
    {
        public ModelMitarbeiterportalBase()
        {
        }

        public virtual void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }

        public virtual void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }

        public virtual void OnSavePdf()
        {
        }

        public virtual void OnPrint()
        {
        }

        public virtual void OnClipboardCopy()
        {
        }

        public virtual void CheckButtons()
        {
        }

        public virtual void OnPageExit()
        {
        }
    }
}
