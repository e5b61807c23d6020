/*
 * Loads the general travel-expense report settings and sends them back. BeginRefresh fetches the
 * settings into _result, and EndRefresh then copies them into AktEinstellungen, so the two must
 * run in that order for the same action. Only RefreshChildPage triggers a fetch. OnPageExit always
 * sends AktEinstellungen with the update command.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;

namespace drateTro.LohnEinstellungenModel
{
    /// <summary>
    /// Model behind the general travel-expense report settings page: loads the settings on a
    /// child-page refresh and writes them back when the page is left.
    /// </summary>
    public class ModelLohnEinstellungenAuswertungReisekostenAllgemein
    {
        private LohnResult _result;

        public PageLohnEinstellungenAuswertungReisekostenAllgemein Parent { get; set; }

        public DataLohnAuswertungEinstellungenReisekostenAllgemein AktEinstellungen { get; set; }

        public ModelLohnEinstellungenAuswertungReisekostenAllgemein()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungenReisekostenAllgemein();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so that another action never reuses a result fetched earlier.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenReisekostenAllgemein, new LohnRequest());
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                AktEinstellungen.CopyFrom(_result?.LohnAuswertungEinstellungenReisekostenAllgemein);
        }

        public void OnPageExit()
        {
            var request = new LohnRequest();
            request.LohnAuswertungEinstellungenReisekostenAllgemein = AktEinstellungen;
            // The settings are sent on every exit, whether or not anything was changed.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenReisekostenAllgemein, request);
        }
    }
}
