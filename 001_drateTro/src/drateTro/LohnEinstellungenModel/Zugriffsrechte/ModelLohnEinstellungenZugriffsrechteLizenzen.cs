/*
 * Keeps the licences of the Lohn access settings in two bound tables, selected and not selected,
 * and sends each move between them to the server. BeginRefresh fetches all licences and the list
 * of selected licence numbers into private lists. EndRefresh, called afterwards with the same
 * action, rebuilds both tables from those lists, so it shows nothing new unless BeginRefresh ran
 * first. SelectLizenz and UnSelectLizenz each move one licence, update the private number list and
 * send an insert or remove command. Both refresh methods ignore every action other than
 * RefreshChildPage.
 */
using System.Collections.Generic;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteLizenzen : BindableBase
    {
        public PageLohnEinstellungenZugriffsrechteLizenzen Parent { get; set; }

        public RadObservableCollection<DataExtrasLizenz> TableLizenzSelected { get; set; }
        public RadObservableCollection<DataExtrasLizenz> TableLizenzNotSelected { get; set; }

        private List<DataExtrasLizenz> _tableLizenzen { get; set; }
        private List<int> _lizenzenAusgewaehlt { get; set; }

        public ModelLohnEinstellungenZugriffsrechteLizenzen()
        {
            _tableLizenzen = new List<DataExtrasLizenz>();
            _lizenzenAusgewaehlt = new List<int>();
            TableLizenzNotSelected = new RadObservableCollection<DataExtrasLizenz>();
            TableLizenzSelected = new RadObservableCollection<DataExtrasLizenz>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both lists are emptied before the request. A null result, or a result without
                // these lists, therefore leaves them empty, and the next EndRefresh clears both
                // tables.
                _tableLizenzen.Clear();
                _lizenzenAusgewaehlt.Clear();

                var request = new LohnRequest();
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffLizenzen, request);

                if (result?.Lizenzen != null)
                {
                    _tableLizenzen.AddRange(result.Lizenzen);
                }

                if (result?.ListeInteger != null)
                {
                    _lizenzenAusgewaehlt.AddRange(result.ListeInteger);
                }
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both tables are rebuilt from scratch. For example, with licences numbered 3, 5
                // and 8 and returned numbers [5], licence 5 goes to TableLizenzSelected, and 3 and
                // 8 go to TableLizenzNotSelected.
                TableLizenzSelected.Clear();
                TableLizenzNotSelected.Clear();

                foreach (var lizenz in _tableLizenzen)
                {
                    // A licence counts as selected when its BridalorLizenzLfdNr is among the
                    // numbers the server returned; every licence lands in exactly one table.
                    if (_lizenzenAusgewaehlt.Contains(lizenz.BridalorLizenzLfdNr))
                    {
                        TableLizenzSelected.Add(lizenz);
                    }
                    else
                    {
                        TableLizenzNotSelected.Add(lizenz);
                    }
                }
            }
        }

        public void SelectLizenz(DataExtrasLizenz lizenz)
        {
            // A licence number of 0 is handled like null: nothing is moved and no request is sent.
            if (lizenz == null || lizenz.BridalorLizenzLfdNr == 0) return;

            // The bound tables and the number list change before the request is sent, and the
            // value returned by Execute is not read.
            TableLizenzNotSelected.Remove(lizenz);
            TableLizenzSelected.Add(lizenz);

            // The check keeps the number list free of duplicates when the same licence is selected
            // twice.
            if (!_lizenzenAusgewaehlt.Contains(lizenz.BridalorLizenzLfdNr))
            {
                _lizenzenAusgewaehlt.Add(lizenz.BridalorLizenzLfdNr);
            }

            var request = new LohnRequest();
            request.PrimaryKey = lizenz.BridalorLizenzLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZugriffLizenz, request);
        }

        public void UnSelectLizenz(DataExtrasLizenz lizenz)
        {
            if (lizenz == null || lizenz.BridalorLizenzLfdNr == 0) return;

            TableLizenzSelected.Remove(lizenz);
            // Add runs whether or not Remove found the licence in TableLizenzSelected.
            TableLizenzNotSelected.Add(lizenz);

            // List.Remove drops only the first matching number.
            _lizenzenAusgewaehlt.Remove(lizenz.BridalorLizenzLfdNr);

            var request = new LohnRequest();
            request.PrimaryKey = lizenz.BridalorLizenzLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZugriffLizenz, request);
        }

        /// <summary>
        /// No request is sent when the page is left, because each select and unselect already sent
        /// its own command.
        /// </summary>
        public void OnPageExit()
        {
        }
    }
}
