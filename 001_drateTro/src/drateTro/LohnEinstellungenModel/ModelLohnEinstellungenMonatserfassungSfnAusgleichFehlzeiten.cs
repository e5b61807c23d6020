/*
 * Provides only the refresh and exit hooks a settings page calls, and none of its methods calls
 * the web API. On a child-page refresh, BeginRefresh resets _result and initialises access rights
 * from that null value. EndRefresh then calls CheckButtons, which, like OnPageExit, has an empty
 * body.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten : BindableBase
    {
        public PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten Parent { get; set; }

        private Global.MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;

        public ModelLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            _result = null;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    // _result was set to null just above, so Init always receives null here.
                    _zugriffsrechte.Init(_result);
                }
                break;
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    CheckButtons();
                }
                break;
            }
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }
    }
}
