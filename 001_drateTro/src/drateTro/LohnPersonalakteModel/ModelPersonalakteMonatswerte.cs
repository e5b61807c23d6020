/*
 * Model for the monthly values page of the personnel file; its refresh hooks do nothing, and
 * button checks and page exit defer to the base class.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Session;


namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteMonatswerte : ModelPersonalakteBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        public PageLohnPersonalakteMonatswerte ParentPage;
        public ModelPersonalakteMonatswerte()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            // Starts with a new instance, and the public setter can replace it.
            AktModelFelder = new ModelBridalorFelder();
        }
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }

        public override void OnPageExit()
        {
            base.OnPageExit();
        }

        public ModelBridalorFelder AktModelFelder { get; set; }
    }
}
