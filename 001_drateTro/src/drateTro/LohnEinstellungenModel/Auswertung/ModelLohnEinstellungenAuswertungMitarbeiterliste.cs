/*
 * Loads and stores the employee-list evaluation settings through the web API, working directly on
 * the AktEinstellungen object. Nothing is fetched in BeginRefresh. EndRefresh for a child-page
 * refresh sends the current settings and copies the server's answer into them. OnPageExit sends
 * them for update on every exit and again takes over the returned values.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    public class ModelLohnEinstellungenAuswertungMitarbeiterliste : BindableBase
    {
        private DataLohnAuswertungEinstellungen _lohnAuswertungEinstellungen;

        public PageLohnEinstellungenAuswertungMitarbeiterliste Parent { get; set; }

        #region Properties

        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        #endregion

        #region Konstruktoren

        public ModelLohnEinstellungenAuswertungMitarbeiterliste()
        {
            this.AktEinstellungen = new DataLohnAuswertungEinstellungen();
            // The nested employee-list part is created up front, so the settings sent by the first
            // request already carry it.
            this.AktEinstellungen.Mitarbeiterliste = new DataLohnAuswertungEinstellungen.DataEinstellungenMitarbeiterliste();
            _lohnAuswertungEinstellungen = new DataLohnAuswertungEinstellungen();
        }
        #endregion

        #region Seiten-Aktualisierung
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // This fetch runs synchronously inside EndRefresh, since BeginRefresh does nothing.
            if (action ==MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this.RefreshRow(AktEinstellungen);
            }
        }
        #endregion


        #region Method-Region
        public void OnPageExit()
        {
            // Runs on every exit with no loaded check, so whatever settings are held at that
            // moment are always sent.
            Update(AktEinstellungen);
        }
        #endregion

        #region Persistierung
        /// <summary>
        /// Sends the item as the select request's data and overwrites it in place with the answer.
        /// When the answer carries no settings, the item keeps its values.
        /// </summary>
        private void RefreshRow(DataLohnAuswertungEinstellungen item)
        {
            if (item == null)
                return;
            var request = new LohnRequest();
            request.LohnAuswertungEinstellungen = item;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungEinstellungen, request);
            if (result.LohnAuswertungEinstellungen != null)
                item.CopyFrom(result?.LohnAuswertungEinstellungen);
        }
        /// <summary>
        /// Methode aktualisiert die DataLohnAuswertungEinstellungen-Daten.
        /// </summary>
        public void Update(DataLohnAuswertungEinstellungen data)
        {
            if (data is null)
                return;
            var request = new LohnRequest();
            request.LohnAuswertungEinstellungen = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnAuswertungEinstellungen, request);
            // Copies the server's answer back into the same object, so anyone holding data sees
            // the stored values. Without an answer, data stays as it was sent.
            if (result.LohnAuswertungEinstellungen != null)
                data.CopyFrom(result?.LohnAuswertungEinstellungen);
        }  
        #endregion
    }
}
