/*
 * Holds the model behind the payroll settings import page; its refresh and page-exit hooks,
 * reached from that page, return without changing any state.
 */
using drateTro.GlobalPages;

namespace drateTro.LohnImport.LohnImportBase
{
    public class ModelLohnEinstellungenImportBase
    {
        public PageLohnEinstellungenImportBase Parent { get; set; }

        public ModelLohnEinstellungenImportBase()
        {
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public void OnPageExit()
        {
        }
    }
}
