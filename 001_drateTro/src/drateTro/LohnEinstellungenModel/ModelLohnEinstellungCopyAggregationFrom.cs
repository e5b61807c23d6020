/*
 * Lets the user pick a Mandant, or a Kanzlei entry with number 0 listed first, and loads that
 * Mandant's aggregations so chosen ones can be copied. Each chosen aggregation is then sent to the
 * server in its own insert request. Loading follows the background-worker pattern: BeginRefresh
 * runs the web request and keeps the result in _resultSource, and EndRefresh moves it into
 * TableAggregation, so EndRefresh relies on BeginRefresh having run first for the same action.
 * ChooseMandant only sets AusgewaehlterMandant, so a refresh must follow to load its data.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;
using System;
using System.Windows;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgMandantAuswaehlen = drateTro.LohnEinstellungenPages.DlgMandantAuswaehlen;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungCopyAggregationFrom : BindableBase, IMyModelBackgroundWorker
    {
        private Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> _tableAggregation;
        private SessionDataMandant _ausgewaehlterMandant;
        /// <summary>
        /// Holds the last web result between BeginRefresh and EndRefresh; CopyAggregationen also
        /// overwrites it.
        /// </summary>
        private LohnResult _resultSource;


        public SessionDataMandant AusgewaehlterMandant
        {
            get => _ausgewaehlterMandant;
            set => SetProperty(ref _ausgewaehlterMandant, value);
        }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> TableAggregation
        {
            get => _tableAggregation;
            set => SetProperty(ref _tableAggregation, value);
        }

        public ModelLohnEinstellungCopyAggregationFrom()
        {
            AusgewaehlterMandant = null;
            TableAggregation = [];
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that a refresh with another action, or with no Mandant chosen,
            // leaves null here, and EndRefresh then passes null to Replace instead of rows from an
            // earlier load.
            _resultSource = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage && AusgewaehlterMandant != null)
            {
                _resultSource = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenAggregationenKopieren, new()
                {
                    QueryParamKey1 = AusgewaehlterMandant.MandantLfdNr
                });
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableAggregation.Replace(_resultSource?.LohnAggregation);
            }
        }

        internal void ChooseMandant()
        {
            // This entry stands for the Kanzlei's own aggregations. BeginRefresh only checks for
            // null, so choosing it still sends a request with QueryParamKey1 = 0.
            var kanzleiMandant = new SessionDataMandant
            {
                BezeichnungBetrieb = MyGlobal.GetTranslation("GlobalHeader-Kanzleiaggregationen"),
                MandantLfdNr = 0
            };

            // Builds a new collection from the session list, so inserting the extra entry at index
            // 0 leaves MySession.ListeMandanten unchanged.
            var mandantenListe = new Telerik.Windows.Data.RadObservableCollection<SessionDataMandant>(MySession.ListeMandanten);
            mandantenListe.Insert(0, kanzleiMandant);

            var dlg = new DlgMandantAuswaehlen(mandantenListe);
            dlg.ShowDialog();
            // The dialog's result is taken as it is, and nothing is reloaded here.
            AusgewaehlterMandant = dlg.Auswahl;
        }

        internal void CopyAggregationen(Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> items)
        {
            // One insert request is sent per selected item, and only the result of the last
            // request stays in _resultSource.
            foreach (var item in items)
            {
                _resultSource = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenAggregationenKopieren, new()
                {
                    LohnAggregation = item
                });
            }
        }
    }
}
