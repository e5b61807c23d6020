/*
 * Keeps one settings record for individual document template fields in a single long-lived
 * instance, filled from the web API by BeginRefresh and then EndRefresh, and written back in
 * OnPageExit.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenIndividuelleFelderDokumentvorlagen : BindableBase
    {
        public ModelLohnEinstellungenIndividuelleFelderDokumentvorlagen()
        {
            // This instance is created once and never replaced, so bindings to it stay valid.
            AktIndividuelleFelderDokumentvorlagen = new DataBridalorIndividuelleFelderDokumentvorlagen();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // _result also serves as the "loaded" flag that OnPageExit checks.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // The request is sent without setting any field.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectEinstellungenIndiviudelleFelderDokumentvorlagen, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Copies into the existing instance so bindings stay attached. If BeginRefresh
                // returned no result, the current values are kept.
                if (_result?.BridalorIndividuelleFelderDokumentvorlagen != null)
                    AktIndividuelleFelderDokumentvorlagen.CopyFrom(_result.BridalorIndividuelleFelderDokumentvorlagen);
            }
        }

        /// <summary>
        /// Leaving the page after a load sends the whole record as an update, changed or not.
        /// </summary>
        public void OnPageExit()
        {
            // No update is sent when the last BeginRefresh was not a RefreshChildPage or got no
            // result, so defaults never overwrite stored settings.
            if (_result == null)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorIndividuelleFelderDokumentvorlagen = AktIndividuelleFelderDokumentvorlagen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateEinstellungenIndiviudelleFelderDokumentvorlagen, request);
        }


        #region Privat

        private LohnResult _result;

        public DataBridalorIndividuelleFelderDokumentvorlagen AktIndividuelleFelderDokumentvorlagen { get; set; }

        public PageLohnEinstellungenIndividuelleFelderDokumentvorlagen Parent { get; set; }

        #endregion
    }
}
