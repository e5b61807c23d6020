/*
 * Serves as the model behind the documents settings page and offers the same BeginRefresh,
 * EndRefresh and OnPageExit hooks that the page's background worker and exit handling call on the
 * other settings models. Every hook body here is empty, so a refresh or leaving the page loads,
 * holds and saves nothing. The only state is the Parent page reference.
 */
namespace drateTro.LohnEinstellungenModel.Dokumente
{
    #region Using Directives

    using drateTro.GlobalPages;
    using drateTro.LohnEinstellungenPages;
    using privoRo.Global;
    using Telerik.Windows.Data;

    #endregion Using Directives

    public class ModelLohnEinstellungenDokumente : BindableBase
    {
        public ModelLohnEinstellungenDokumente()
        {
        }

        #region daten abholen und speichern

        /// <summary>
        /// Called with the worker action, like the other models, but it fetches nothing and sets no
        /// state.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        /// <summary>
        /// Has nothing to publish, because BeginRefresh stores no result.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        #endregion daten abholen und speichern

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        public void OnPageExit()
        {
        }

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // Parent
        public PageLohnEinstellungenDokumente Parent { get; set; }
    }
}
