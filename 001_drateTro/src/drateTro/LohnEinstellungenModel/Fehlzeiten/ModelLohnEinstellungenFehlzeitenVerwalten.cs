/*
 * Maintains which absence types are selected. A full refresh loads every entry and splits it into
 * a selected list and a not-selected list, depending on whether the entry carries a positive
 * FehlzeitenStammFehlzeitenVerwaltenLfdNr. BeginRefresh fetches into the shared _result field and
 * EndRefresh distributes it, so the two calls must run in that order with the same action.
 * SelectFehlzeit and UnSelectFehlzeit move a single entry between the lists through a server
 * insert or remove, and they update its key so that the list it sits in matches the rule a later
 * reload applies.
 */
namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    #region Using Directives

    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.LohnEinstellungenPages;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using privoRo.Lohn.Fehlzeiten;
    using System.Linq;
    using Telerik.Windows.Data;

    #endregion Using Directives

    public class ModelLohnEinstellungenFehlzeitenVerwalten : BindableBase
    {
        public ModelLohnEinstellungenFehlzeitenVerwalten()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // Collection
            TableFehlzeitNotSelected = new RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten>();
            TableFehlzeitSelected = new RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten>();
        }

        #region daten abholen und speichern

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset so that any action other than RefreshChildPage leaves EndRefresh nothing to
            // use.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var req = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammFehlzeitenVerwalten, req);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both lists are emptied before the refill, so a failed fetch leaves them empty
                // rather than holding the previous load.
                TableFehlzeitSelected.Clear();
                TableFehlzeitNotSelected.Clear();

                if (_result?.FehlzeitenStammFehlzeitenVerwalten != null)
                {
                    foreach (var eintrag in _result.FehlzeitenStammFehlzeitenVerwalten)
                    {
                        // For example, an entry with key 7 goes to the selected list, and one with
                        // key 0 goes to the not-selected list.
                        if (eintrag.FehlzeitenStammFehlzeitenVerwaltenLfdNr > 0)
                        {
                            TableFehlzeitSelected.Add(eintrag);
                        }
                        else
                        {
                            TableFehlzeitNotSelected.Add(eintrag);
                        }
                    }
                }

                CheckButtons();
            }
        }

        #endregion daten abholen und speichern

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        public void SelectFehlzeit(DataFehlzeitenStammFehlzeitenVerwalten data)
        {
            if (data == null)
            {
                return;
            }

            var req = new LohnRequest();
            req.FehlzeitenStammFehlzeitenVerwalten = data;
            // The entry itself is sent with the insert command; the server's answer decides
            // whether the entry moves.
            var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammFehlzeitenVerwalten, req);

            // The entry moves only when the server returns at least one entry, and it takes the
            // first one's key, so a later UnSelectFehlzeit or reload places it consistently.
            if (res?.FehlzeitenStammFehlzeitenVerwalten != null && res.FehlzeitenStammFehlzeitenVerwalten.Count > 0)
            {
                TableFehlzeitNotSelected.Remove(data);
                TableFehlzeitSelected.Add(data);
                data.FehlzeitenStammFehlzeitenVerwaltenLfdNr = res.FehlzeitenStammFehlzeitenVerwalten.First().FehlzeitenStammFehlzeitenVerwaltenLfdNr;
            }
        }

        public void UnSelectFehlzeit(DataFehlzeitenStammFehlzeitenVerwalten data)
        {
            if (data == null)
            {
                return;
            }

            var req = new LohnRequest();
            req.FehlzeitenStammFehlzeitenVerwalten = data;
            // Unlike selecting, the remove result is not checked; the entry moves back after the
            // call returns.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammFehlzeitenVerwalten, req);

            TableFehlzeitSelected.Remove(data);
            TableFehlzeitNotSelected.Add(data);
            // A key of 0 matches the EndRefresh rule that places such entries in the not-selected
            // list.
            data.FehlzeitenStammFehlzeitenVerwaltenLfdNr = 0;
        }

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // Collection
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten> TableFehlzeitSelected { get; set; }

        public RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten> TableFehlzeitNotSelected { get; set; }

        // Parent
        public PageLohnEinstellungenFehlzeitenVerwalten Parent { get; set; }

        // private
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the server result from BeginRefresh to EndRefresh.
        /// </summary>
        private LohnResult _result;
    }
}
