/*
 * Supplies the access-rights settings page with the same refresh and exit hooks as the other
 * settings models, but each hook is empty, so a refresh loads nothing and the model holds only its
 * Parent page reference.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.WebApi;
using drateTro.Session;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechte : BindableBase
    {
        public ModelLohnEinstellungenZugriffsrechte()
        {

        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        } // BeginRefresh()

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }// EndRefresh()

        public void OnPageExit()
        {
        }

        public PageLohnEinstellungenZugriffsrechte Parent { get; set; }
    }
}
