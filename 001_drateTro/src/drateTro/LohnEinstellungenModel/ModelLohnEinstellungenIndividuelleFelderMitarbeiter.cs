/*
 * Backs a page for editing custom personnel-file fields. It loads all fields through the Lohn web
 * API and lets the user add, select, save and delete them, and edit each field's list of choice
 * entries. BeginRefresh stores the server result in _result and EndRefresh copies it into
 * TableIndividuelleFelder, so for the same action BeginRefresh must run first. TableAuswahl
 * mirrors the selected field's own TableAuswahl: SelectIndividuellesFeld fills it, NewKategorie
 * and RemoveKategorie change both lists, and any call that switches to another field clears it
 * first. Parent must be set before any method that reaches the page's grids.
 */
using System.Linq;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenIndividuelleFelderMitarbeiter
    {
        public ModelLohnEinstellungenIndividuelleFelderMitarbeiter()
        {
            TableAuswahl = new RadObservableCollection<DataCombobox<int>>();
            TableIndividuelleFelder = new RadObservableCollection<DataLohnPersonalakteIndividuellesFeld>();
            _zugriffsrechte = new Global.MyZugriffsrechte();
        }

        /// <summary>
        /// Bound list of all fields, replaced as a whole on a refresh and extended one row at a
        /// time by NewIndividuellesFeld.
        /// </summary>
        public RadObservableCollection<DataLohnPersonalakteIndividuellesFeld> TableIndividuelleFelder { get; set; }
        public DataGlobalEinstellungen AktEinstellungen { get; set; }

        public PageLohnEinstellungenIndividuelleFelderMitarbeiter Parent { get; set; }
        /// <summary>
        /// Choice entries of the field currently selected in Parent.GridFelder, holding the same
        /// objects as that field's TableAuswahl.
        /// </summary>
        public RadObservableCollection<DataCombobox<int>> TableAuswahl { get; set; }
        /// <summary>
        /// Holds the select-all result from BeginRefresh until EndRefresh reads it.
        /// </summary>
        private LohnResult _result;
        private Global.MyZugriffsrechte _zugriffsrechte;



        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first, so EndRefresh never copies data left over from an earlier load.
            _result = null;

           switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    var request = new LohnRequest();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnPersonalakteIndividuellesFeld, request);
                    // Access rights are initialised from the same result the field list comes
                    // from.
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
                    // Both lists are emptied even when _result is null, so a failed load leaves an
                    // empty grid rather than old rows.
                    TableAuswahl.Clear();
                    TableIndividuelleFelder.Clear();

                    if (_result?.LohnPersonalakteIndividuellesFeld != null)
                        TableIndividuelleFelder.AddRange(_result.LohnPersonalakteIndividuellesFeld);
                    // No field is selected after a reload, so the choice-entry grid is hidden.
                    Parent.GridKategorie.Visibility = System.Windows.Visibility.Collapsed;


                }
                break;


            }
        }

        public void NewIndividuellesFeld()
        {
            TableAuswahl.Clear();

            // The server creates the record. The only value sent is the current Mandant's number,
            // and the record returned by the server is the one that gets added.
            var request = new LohnRequest {LohnPersonalakteIndividuellesFeld = new DataLohnPersonalakteIndividuellesFeld()};
            request.LohnPersonalakteIndividuellesFeld.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnPersonalakteIndividuellesFeld, request);
            // On a null or empty result nothing is added and the grid selection stays as it was.
            if (result?.LohnPersonalakteIndividuellesFeld == null || result.LohnPersonalakteIndividuellesFeld.Count < 1)
                return;

            var newIndividuellesFeld = result.LohnPersonalakteIndividuellesFeld.FirstOrDefault();
            TableIndividuelleFelder.Add(newIndividuellesFeld);
            Parent.GridFelder.SelectedItem = newIndividuellesFeld;
            Parent.GridKategorie.Visibility = System.Windows.Visibility.Collapsed;
        }

        public void SelectIndividuellesFeld(DataLohnPersonalakteIndividuellesFeld data)
        {
            TableAuswahl.Clear();

            // The choice list is cleared before the null check, so deselecting a field leaves the
            // choice grid empty.
            if (data == null)
                return;

            var request = new LohnRequest();
            request.LohnPersonalakteIndividuellesFeld = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnPersonalakteIndividuellesFeld, request);

            if (result?.LohnPersonalakteIndividuellesFeld != null && result.LohnPersonalakteIndividuellesFeld.Count > 0)
            {
                // Refreshes the bound object in place with the server copy, so the grid row keeps
                // its identity. If the server returns nothing, the local data is kept.
                data.CopyFrom(result.LohnPersonalakteIndividuellesFeld.FirstOrDefault());
            }
            // The choice grid is shown only for fields whose Einheit is Auswahl. The entries are
            // loaded into TableAuswahl either way.
            Parent.GridKategorie.Visibility = data.Einheit == MyGlobalEnums.eEinheit.Auswahl ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            TableAuswahl.AddRange(data.TableAuswahl);
        }

        public void LoescheIndividuellesFeld(DataLohnPersonalakteIndividuellesFeld data)
        {
            if (data == null)
                return;

            // Nothing is sent if the user declines.
            if (!MyRadWindow.Confirm("GlobalHeader-FeldLoeschen"))
                return;

            var request = new LohnRequest();
            request.LohnPersonalakteIndividuellesFeld = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnPersonalakteIndividuellesFeld, request);

            // The page reload fills the list again from the server whatever the remove call
            // returned.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void SaveIndividuellesFeld(DataLohnPersonalakteIndividuellesFeld data)
        {
            // Records without a positive number, such as a fresh object with 0, are skipped.
            if ((data == null) || (data.LohnPersonalakteIndividuellesFeldLfdNr <= 0))
                return;

            var request = new LohnRequest();
            request.LohnPersonalakteIndividuellesFeld = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnPersonalakteIndividuellesFeld, request);
        }


        public void NewKategorie()
        {
            // Needs a selected field. The new entry goes into both lists so the grid and the field
            // stay in step, and it reaches the server only when the field itself is saved.
            if (!(Parent.GridFelder.SelectedItem is DataLohnPersonalakteIndividuellesFeld data)) return;
            var newKat = new DataCombobox<int>();
            TableAuswahl.Add(newKat);
            data.TableAuswahl.Add(newKat);

            Parent.GridKategorie.SelectedItem = newKat;
        }

        public void RemoveKategorie(DataCombobox<int> data)
        {
            if (!(Parent.GridFelder.SelectedItem is DataLohnPersonalakteIndividuellesFeld individuellesFeld))
                return;
            if ((data == null) || !MyRadWindow.Confirm("GlobalHeader-KategorieLoeschen"))
                return;
            // Rebuilds the field's list from TableAuswahl without the removed entry itself.
            // Other entries sharing its Wert, for example several new entries that all still
            // have Wert 0, are kept.
            individuellesFeld.TableAuswahl.Clear();
            foreach (DataCombobox<int> cb in TableAuswahl)
                if (!ReferenceEquals(cb, data))
                    individuellesFeld.TableAuswahl.Add(cb);
            // TableAuswahl is refilled from the field's list, so both again hold the same objects
            // in the same order.
            TableAuswahl.Clear();
            TableAuswahl.AddRange(individuellesFeld.TableAuswahl);
        }

        public void OnPageExit()
        {
            // Saving the selected field here is what sends its edited choice entries to the
            // server.
            SaveIndividuellesFeld(Parent.GridFelder.SelectedItem as DataLohnPersonalakteIndividuellesFeld);
        }
    }
}
