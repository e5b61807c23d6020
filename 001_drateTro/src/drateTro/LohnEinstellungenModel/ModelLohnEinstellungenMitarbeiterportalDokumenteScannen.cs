/*
 * Sorts absence types into two lists, selected and not selected, for the employee portal's
 * document scanning. BeginRefresh fetches all absence types and EndRefresh splits them by their
 * portal link number. SelectFehlzeit and UnSelectFehlzeit send an insert or remove call and then
 * move the item between the two lists locally, without reloading. CheckButtons and OnPageExit have
 * empty bodies.
 */
using System.Collections.Generic;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenMitarbeiterportalDokumenteScannen : BindableBase
    {
        public RadObservableCollection<DataFehlzeitenStammMitarbeiterportal> TableFehlzeitenNotSelected { get; set; }
        public RadObservableCollection<DataFehlzeitenStammMitarbeiterportal> TableFehlzeitenSelected { get; set; }

        public PageLohnEinstellungenMitarbeiterportalDokumenteScannen Parent { get; set; }

        private Global.MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Written by BeginRefresh and read by EndRefresh. SelectFehlzeit and UnSelectFehlzeit
        /// overwrite it with their own call results.
        /// </summary>
        private LohnResult _result;

        public ModelLohnEinstellungenMitarbeiterportalDokumenteScannen()
        {
            TableFehlzeitenSelected = new RadObservableCollection<DataFehlzeitenStammMitarbeiterportal>();
            TableFehlzeitenNotSelected = new RadObservableCollection<DataFehlzeitenStammMitarbeiterportal>();
            _zugriffsrechte = new Global.MyZugriffsrechte();
            _result = null;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    var request = new LohnRequest();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterportalEinstellungenDokumenteScannen, request);
                    _zugriffsrechte.Init(_result);
                }
                break;
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    // Both lists are emptied before the split, so a null result leaves them empty.
                    TableFehlzeitenSelected.Clear();
                    TableFehlzeitenNotSelected.Clear();
                    if (_result?.FehlzeitenStammMitarbeiterportal != null)
                    {
                        foreach (var zahl in _result.FehlzeitenStammMitarbeiterportal)
                        {
                            // A positive link number, for example 7, puts the absence type in the
                            // selected list. Zero or less, for example 0, puts it in the
                            // not-selected list.
                            if (zahl.FehlzeitenStammFehlzeitenMitarbeiterportalLfdNr > 0)
                                TableFehlzeitenSelected.Add(zahl);
                            else
                                TableFehlzeitenNotSelected.Add(zahl);
                        }
                    }
                    CheckButtons();
                }
                break;
            }
        }

        public void SelectFehlzeit(DataFehlzeitenStammMitarbeiterportal fehlzeit)
        {
            if (fehlzeit == null)
                return;

            var request = new LohnRequest();
            request.FehlzeitenStammMitarbeiterportal = fehlzeit;
            // The item is then moved between the lists locally. Its link number keeps its loaded
            // value until the next refresh splits the lists again.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalEinstellungenDokumenteScannenFehlzeit, request);

            TableFehlzeitenNotSelected.Remove(fehlzeit);
            TableFehlzeitenSelected.Add(fehlzeit);
        }

        public void UnSelectFehlzeit(DataFehlzeitenStammMitarbeiterportal fehlzeit)
        {
            if (fehlzeit == null)
                return;

            var request = new LohnRequest();
            request.FehlzeitenStammMitarbeiterportal = fehlzeit;
            // Mirrors SelectFehlzeit with the remove command, moving the item back to the
            // not-selected list.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalEinstellungenDokumenteScannenFehlzeit, request);

            TableFehlzeitenSelected.Remove(fehlzeit);
            TableFehlzeitenNotSelected.Add(fehlzeit);
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }
    }
}
