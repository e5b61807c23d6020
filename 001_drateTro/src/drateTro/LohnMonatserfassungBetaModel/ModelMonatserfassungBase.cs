/*
 * Declares page hooks for the start and end of a refresh, clearing the page, checking buttons and
 * leaving the page. Each hook is empty, so a derived model overrides only the ones it needs.
 */
using drateTro.GlobalPages;
using privoRo.Global;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelMonatserfassungBase : BindableBase
    {
        public virtual void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {            
        }

        public virtual void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }
        
        public virtual void ClearPage()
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
