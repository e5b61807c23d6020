/*
 * Loads a single settings record from the payroll web API and sends it back for update.
 * BeginRefresh stores the server reply in _result, and EndRefresh then copies it into
 * AktEinstellungen, so the two must run in that order with the same action. OnPageExit calls Save,
 * which sends the current AktEinstellungen with the update command.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Datenabgleich;

namespace drateTro.LohnEinstellungenModel
{
    #region ModelLohnEinstellungenAuswertungLordeNixUrlaub
    public class ModelLohnEinstellungenAuswertungLordeNixUrlaub
    {
        /// <summary>
        /// This instance is created once and kept. A refresh copies values into it instead of
        /// replacing it.
        /// </summary>
        public DataLohnAuswertungEinstellungenLordeNixUrlaub AktEinstellungen { get; set; }

        /// <summary>
        /// Carries the reply from BeginRefresh to EndRefresh. It is null until the first child-page
        /// refresh.
        /// </summary>
        private LohnResult _result;

        public PageLohnEinstellungenAuswertungLordeNixUrlaub Parent { get; set; }
        public ModelLohnEinstellungenAuswertungLordeNixUrlaub()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungenLordeNixUrlaub();

            _result = null;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Only RefreshChildPage sends a request. Any other action leaves _result as it was.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLordeNixUrlaub, request);
            }

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                AktEinstellungen.CopyFrom(_result?.LohnAuswertungEinstellungenLordeNixUrlaub);
            }
        }

        private void Save()
        {
            var request = new LohnRequest();
            request.LohnAuswertungEinstellungenDaltaLinUrlaub = AktEinstellungen;
            var result= WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLordeNixUrlaub, request);
        }

        public void OnPageExit()
        {
            Save();
        }
    }

    #endregion
}
