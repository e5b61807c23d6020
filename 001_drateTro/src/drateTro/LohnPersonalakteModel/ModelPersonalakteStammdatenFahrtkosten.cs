/*
 * Fetches, when the child page refreshes, the web API reply for the
 * SelectAllPersonalakteArbeitsmittel command for the session's current employee, and initialises
 * access rights from it. The reply is kept in _result, and EndRefresh has an empty body.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;


using drateTro.GlobalPages;
using drateTro.Session;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteStammdatenFahrtkosten : ModelPersonalakteBase
    {
        public LohnPersonalaktePages.PageLohnPersonalakteStammdatenFahrtkosten ParentPage;

        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        private LohnResult _result = null;

        public ModelPersonalakteStammdatenFahrtkosten() : base()
        {

        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // The reply is cleared on every call; only RefreshChildPage triggers a request.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllPersonalakteArbeitsmittel, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
    }
}
