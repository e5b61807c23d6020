/*
 * Model for the exchange-rate page that holds only a reference to its parent page. Its refresh and
 * page-exit hooks accept the page's calls and do nothing.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenWechselkurse : BindableBase
    {
        public PageLohnEinstellungenReisekostenWechselkurse Parent { get; set; } = null!;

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
