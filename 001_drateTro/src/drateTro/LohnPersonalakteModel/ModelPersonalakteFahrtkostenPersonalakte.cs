/*
 * Fetches the current employee's SelectAllPersonalakteArbeitsmittel result during the background
 * refresh and initialises access rights from it. The fetch happens only for RefreshChildPage.
 * EndRefresh does nothing.
 */
using ReactiveUI;
using Telerik.Windows.Data;
using drateTro.LohnPersonalaktePages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using drateTro.Session;
using drateTro.Global;
using drateTro.GlobalPages;


namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteFahrtkostenPersonalakte : ModelPersonalakteBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        public PageLohnPersonalakteFahrtkostenPersonalakte ParentPage;

        public ModelPersonalakteFahrtkostenPersonalakte()
        {
            _zugriffsrechte = new MyZugriffsrechte();
        }

        /// <summary>
        /// _result is reset on every call. It holds a new response only for RefreshChildPage, and
        /// that response also feeds _zugriffsrechte.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest lohnRequest = new LohnRequest();

                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteArbeitsmittel, lohnRequest);
                _zugriffsrechte.Init(_result);
            }
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
    }
}
