/*
 * Loads the holiday-pay provision settings in BeginRefresh and applies them in EndRefresh. The
 * pair must run with the same action, because EndRefresh reads the _result field that BeginRefresh
 * sets. Save sends the settings back and is reached only from OnPageExit.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    /// <summary>
    /// Model behind the holiday-pay provision settings page: loads the settings on child-page
    /// refresh and, after a load, writes them back when the page is left.
    /// </summary>
    public class ModelLohnEinstellungenAuswertungUrlaubsrueckstellung
    {
        private LohnResult _result;
        private bool _loaded;

        public PageLohnEinstellungenAuswertungUrlaubsrueckstellung Parent { get; set; }

        #region Properties
        public DataLohnAuswertungEinstellungenUrlaubsrueckstellung AktEinstellungen { get; set; }
        #endregion

        public ModelLohnEinstellungenAuswertungUrlaubsrueckstellung()
        {
            this.AktEinstellungen = new DataLohnAuswertungEinstellungenUrlaubsrueckstellung();
        }

        #region Seiten-Aktualisierung
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset on every call, so _result never holds an answer from an earlier refresh.
            this._result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();                
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenUrlaubsrueckstellung, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared before copying, so nothing from a previous load remains.
                this.AktEinstellungen.Clear();
                this.AktEinstellungen.CopyFrom(this._result?.LohnAuswertungEinstellungenUrlaubsrueckstellung);
                // Any non-null answer counts as loaded, even one whose settings part is missing.
                // In that case Save still runs on exit.
                this._loaded = this._result != null;
            }
        }
        #endregion

        #region Persistierung
        private void Save()
        {
            var request = new LohnRequest();
            // The whole current settings object is sent and the answer is ignored.
            request.LohnAuswertungEinstellungenUrlaubsrueckstellung = this.AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenUrlaubsrueckstellung, request);
        }
        #endregion

        #region Method-Region
        public void OnPageExit()
        {
            // Without this check, leaving before any load would send the freshly constructed
            // default settings for update.
            if (this._loaded)
                this.Save();
        }
        #endregion
    }
}
