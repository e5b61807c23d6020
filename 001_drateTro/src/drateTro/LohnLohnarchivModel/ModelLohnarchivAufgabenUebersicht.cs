/*
 * Page model derived from ModelLohnarchivBase that acts only when BackgroundAction is
 * RefreshChildPage. In that case BeginRefresh clears the stored result, builds a request spanning
 * 1 January to 31 December of the parent page's main model year, and initialises the access rights
 * object with the stored result. EndRefresh and OnPageExit do nothing.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Net.Http.Json;
using System.Text.Json;
using System.Windows;
using System.Xml.Serialization;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivAufgabenUebersicht : ModelLohnarchivBase
    {
        public PageLohnLohnarchivAufgabenUebersicht ParentPage;
        private LohnResult _result;

        private MyZugriffsrechte _zugriffsrechte;
        public ModelLohnarchivAufgabenUebersicht()
        {
            // Created once per model and reused by every refresh.
            _zugriffsrechte = new MyZugriffsrechte();
        }
        public override void BeginRefresh()
        {
            _result = null;
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                LohnRequest _requestGlobal = new LohnRequest();
                _requestGlobal.DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                _requestGlobal.DatumBis = new DateTime(ParentPage.MainModel.Jahr, 12, 31);
                _zugriffsrechte.Init(_result); 
            }
        }

        public override void EndRefresh()
        {
            switch (this.BackgroundAction)
            {
            }
        }
        public override void OnPageExit()
        {
        }
    }
}
