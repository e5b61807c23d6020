/*
 * Keeps the absence types offered for payroll in two bindable lists, chosen and not chosen, and
 * syncs moves between them with the server. A row counts as chosen when its
 * FehlzeitenStammFehlzeitenVerwaltenLfdNr is above zero. EndRefresh splits the fetched rows on
 * that test, SelectFehlzeit gives a row its key from the server's insert result, and
 * UnSelectFehlzeit sets it back to zero. BeginRefresh must run before EndRefresh for the same
 * action, since only it fills _result.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    // ----------------------------------------------------------------------

    public class ModelLohnEinstellungenFehlzeitenVerwalten : BindableBase   
        {
        private MyZugriffsrechte                _zugriffsrechte;
        /// <summary>
        /// Last fetch result, reset by every BeginRefresh and filled only for RefreshChildPage.
        /// </summary>
        private LohnResult                      _result;

        // ----------------------------------------------------------------------

        public ModelLohnEinstellungenFehlzeitenVerwalten()
            {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;


            // Both lists start empty and are filled only by EndRefresh or by moving rows.
            TableFehlzeitNotSelected  = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten>();
            TableFehlzeitSelected  = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten>();
            }

        // ----------------------------------------------------------------------

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
            {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                {
                var request                         = new LohnRequest();

                _result                             = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammFehlzeitenVerwalten, request);
                _zugriffsrechte.Init(_result);

                }
            }

        // ----------------------------------------------------------------------

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
            {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                {
                // Both lists are rebuilt from scratch; a null result leaves them empty.
                TableFehlzeitSelected.Clear();
                TableFehlzeitNotSelected.Clear();


                if (_result?.FehlzeitenStammFehlzeitenVerwalten != null)
                    {
                    foreach(var data in _result.FehlzeitenStammFehlzeitenVerwalten)
                        {
                        // Sorting rule: a positive key means chosen. For example, key 12 goes to
                        // TableFehlzeitSelected, and key 0 goes to TableFehlzeitNotSelected.
                        if (data.FehlzeitenStammFehlzeitenVerwaltenLfdNr > 0)
                            TableFehlzeitSelected.Add(data);
                        else
                            TableFehlzeitNotSelected.Add(data);
                        }
                    }

                 CheckButtons();
                }
            }

        // ----------------------------------------------------------------------

        public void SelectFehlzeit(DataFehlzeitenStammFehlzeitenVerwalten data)
            {
            if (data == null)
                return;

            var request                                     = new LohnRequest();
            request.FehlzeitenStammFehlzeitenVerwalten      = data;

            var result                                      = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammFehlzeitenVerwalten, request);

            // The row moves only when the insert returns at least one record; otherwise both lists
            // stay as they were.
            if (result?.FehlzeitenStammFehlzeitenVerwalten != null && result.FehlzeitenStammFehlzeitenVerwalten.Count > 0)
                {
                this.TableFehlzeitNotSelected.Remove(data);
                this.TableFehlzeitSelected.Add(data);

                // Takes the key from the first returned record, so the row now passes the chosen
                // test used by EndRefresh.
                data.FehlzeitenStammFehlzeitenVerwaltenLfdNr    = result.FehlzeitenStammFehlzeitenVerwalten.First().FehlzeitenStammFehlzeitenVerwaltenLfdNr;
                }
            }

        // ----------------------------------------------------------------------

        public void UnSelectFehlzeit(DataFehlzeitenStammFehlzeitenVerwalten data)
            {
            if (data == null)
                return;

            var request                                     = new LohnRequest();
            request.FehlzeitenStammFehlzeitenVerwalten      = data;

            // The removal result is not checked; the row is moved back at once.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammFehlzeitenVerwalten, request);
            this.TableFehlzeitSelected.Remove(data);
            this.TableFehlzeitNotSelected.Add(data);

            // Zeroing the key keeps the row consistent with the not-chosen test, so a later
            // SelectFehlzeit inserts it anew.
            data.FehlzeitenStammFehlzeitenVerwaltenLfdNr = 0;
            }

        // ----------------------------------------------------------------------

        public void CheckButtons()
            {
            }

        // ----------------------------------------------------------------------

        public void OnPageExit()
            {
            }

        // ----------------------------------------------------------------------

        public RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten> TableFehlzeitSelected { get; set; }
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenVerwalten> TableFehlzeitNotSelected { get; set; }
        public PageLohnEinstellungenFehlzeitenVerwalten Parent { get; set; }
        }

    // ----------------------------------------------------------------------

    }
