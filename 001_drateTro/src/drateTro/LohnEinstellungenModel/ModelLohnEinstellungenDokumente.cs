/*
 * Empty model for the documents settings page: its refresh and page-exit hooks do nothing. Its
 * only state is the Parent page reference, so it offers the same hooks as the other settings
 * models.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using privoRo.Global;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenDokumente : BindableBase
    {
        public ModelLohnEinstellungenDokumente()
        {
        }

        #region BackgroundWorker
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        #endregion


        #region Page-Methodes
        public void OnPageExit()
        {
        }
        #endregion

        #region Properties
        public PageLohnEinstellungenDokumente Parent { get; set; }
        #endregion
    }
}
