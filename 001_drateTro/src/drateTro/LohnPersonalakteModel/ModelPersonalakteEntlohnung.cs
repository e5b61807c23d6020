/*
 * Loads the Festbezuege of the current employee for the main model's year using the page
 * background worker's two-phase refresh. BeginRefresh fetches from WebApiLohn into _result, and
 * EndRefresh then copies that result into the bound table. Both phases act only for
 * RefreshChildPage, and EndRefresh depends on BeginRefresh having run first for the same action.
 */
using ReactiveUI;
using Telerik.Windows.Data;
using drateTro.LohnPersonalaktePages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Personalstammdaten;
using drateTro.Session;
using System;
using drateTro.Global;
using drateTro.GlobalPages;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteEntlohnung : ModelPersonalakteBase
    {
        public PageLohnPersonalakteEntlohnung ParentPage;
        private LohnResult _result;

        public ModelPersonalakteEntlohnung()
        {
            TableFestbezuege = new RadObservableCollection<DataPersonalakteEntlohnungFestbezuege>();
        }
        /// <summary>
        /// _result is cleared first so that a refresh for another action leaves nothing stale
        /// behind. For year Y the range is 1 January to 31 December of Y. DateTime throws if Jahr
        /// lies outside 1 to 9999.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest lohnRequest = new LohnRequest();

                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                lohnRequest.DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                lohnRequest.DatumBis = new DateTime(ParentPage.MainModel.Jahr, 12, 31);
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteEntlohnung, lohnRequest);
            }
        }
        /// <summary>
        /// If the request yielded null, the null-conditional passes null to Replace instead of
        /// throwing here.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableFestbezuege.Replace(_result?.PersonalakteEntlohnungFestbezuege);
            }
        }
        public RadObservableCollection<DataPersonalakteEntlohnungFestbezuege> TableFestbezuege { get; set; }
    }
}
