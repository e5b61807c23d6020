/*
 * Holds the employee list part of the shared evaluation settings record and keeps it in step with
 * the server through a ModelStammdaten helper. BeginRefresh loads nothing. EndRefresh reloads
 * AktEinstellungen through RefreshRow, and OnPageExit sends it back through Update.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;


namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenAuswertungMitarbeiterliste : BindableBase
    {
        #region constructor
        public ModelLohnEinstellungenAuswertungMitarbeiterliste()
        {
            AktEinstellungen= new DataLohnAuswertungEinstellungen();
            // Mitarbeiterliste is created in the constructor, so the page has an object to bind to
            // before the first refresh.
            AktEinstellungen.Mitarbeiterliste = new DataLohnAuswertungEinstellungen.DataEinstellungenMitarbeiterliste();
            _lohnAuswertungEinstellungen= new ModelStammdaten<DataLohnAuswertungEinstellungen>(null); ;

        }
        #endregion
        #region properties
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        public PageLohnEinstellungenAuswertungMitarbeiterliste Parent { get; set; }
        #endregion

        #region refresh
        private ModelStammdaten<DataLohnAuswertungEinstellungen> _lohnAuswertungEinstellungen;

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        /// <summary>
        /// Only RefreshChildPage reloads the record; other actions leave AktEinstellungen as it is.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _lohnAuswertungEinstellungen.RefreshRow(AktEinstellungen);
            }

        }
        #endregion


        #region OnPageExit
        public void OnPageExit()
        {
            // Sends the record to the server when it was changed.
            _lohnAuswertungEinstellungen.Update(AktEinstellungen);
        }
        #endregion
    }
}
