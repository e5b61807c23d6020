/*
 * Backs the general integration settings page with a list of records and one current record that
 * is edited in place. Loading happens in two steps: BeginRefresh calls the web API and keeps the
 * response in _result, and EndRefresh for the same action moves that response into the bound
 * collection and current record. EndRefresh then calls CheckButtons, which recomputes the write
 * flag and raises change notifications for the computed flags. Within this class, AktEinstellung
 * is only assigned in the constructor; selecting and reloading copy values into that one instance.
 * Insert, update and delete go straight to the web API, and OnPageExit saves the current record.
 */
using Telerik.Windows.Data;

using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Global;

using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    /// <summary>
    /// Model-Klasse für die Seite 'Lohneinstellungen-Integrationen-Grundeinstellungen'.
    /// </summary>
    public class ModelLohnEinstellungenIntegrationGrundeinstellungen : BindableBase
    {
        /// <summary>
        /// Filled only from the select-all response, so a details refresh keeps the rights from the
        /// last list load.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the last BeginRefresh response for EndRefresh; if it is null, EndRefresh passes
        /// null on through the ?. operator.
        /// </summary>
        private LohnResult _result;
        private DataBridalorIntegrationGrundeinstellungen _aktEinstellung;
        /// <summary>
        /// Stays false until CheckButtons runs, so all flags read as read-only before the first
        /// list load.
        /// </summary>
        private bool _isWriteAccess;

        //******************************************************************
        //
        // GetterSetter
        //
        //******************************************************************

        public bool IsReadOnly => !_isWriteAccess || AktEinstellung.BridalorIntegrationGrundeinstellungenLfdNr == 0;
        /// <summary>
        /// True only with write rights and a stored record: rights plus number 5 gives true, while
        /// rights plus number 0 after Clear gives false and makes IsReadOnly true.
        /// </summary>
        public bool IsReadWrite => _isWriteAccess && AktEinstellung.BridalorIntegrationGrundeinstellungenLfdNr > 0;
        public bool IsWriteAccess => _isWriteAccess;
        /// <summary>
        /// Depends only on whether the record is stored, not on rights.
        /// </summary>
        public bool IsEnabled => AktEinstellung.BridalorIntegrationGrundeinstellungenLfdNr > 0;

        public RadObservableCollection<DataBridalorIntegrationGrundeinstellungen> TableEinstellungen { get; set; }
        /// <summary>
        /// SetProperty notifies only this property, not the derived flags; those refresh only
        /// through CheckButtons.
        /// </summary>
        public DataBridalorIntegrationGrundeinstellungen AktEinstellung
        {
            get { return _aktEinstellung; }
            set { SetProperty(ref _aktEinstellung, value); }
        }

        public PageLohnEinstellungenIntegrationenGrundeinstellungen Parent { get; set; }

        //******************************************************************
        //
        // Konstruktion
        //
        //******************************************************************

        public ModelLohnEinstellungenIntegrationGrundeinstellungen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result         = null;

            TableEinstellungen = new RadObservableCollection<DataBridalorIntegrationGrundeinstellungen>();   
            // This instance is what the detail bindings hold, so later loads copy into it rather
            // than replacing it.
            AktEinstellung     = new DataBridalorIntegrationGrundeinstellungen();
        }

        //******************************************************************
        //
        // Funktions-Block CRUD-Operationen
        //
        //******************************************************************

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first so that an action matching neither branch leaves EndRefresh with null
            // rather than an older response.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                // The select-all response carries both the records and the access rights, which is
                // why rights are initialised only here.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationGrundeinstellungen, request);

                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                // The current record is sent as the request payload for the single-record select.
                request.BridalorIntegrationGrundeinstellungen = AktEinstellung;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationGrundeinstellungen, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableEinstellungen.Replace(_result?.BridalorIntegrationGrundeinstellungen);
                // After a list reload nothing stays selected, so the flags computed next reflect
                // an emptied record.
                AktEinstellung.Clear();
                CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktEinstellung.CopyFrom(_result?.BridalorIntegrationGrundeinstellungen);
                CheckButtons();
            }
        }

        /// <summary>
        /// Creates a record for the session's current client group on the server, copies the
        /// server's values back into the same object, appends it to the list and returns it; it
        /// does not change AktEinstellung.
        /// </summary>
        public DataBridalorIntegrationGrundeinstellungen NewEinstellung()
        {
            var request = new LohnRequest();
            request.BridalorIntegrationGrundeinstellungen = new DataBridalorIntegrationGrundeinstellungen();
            request.BridalorIntegrationGrundeinstellungen.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationGrundeinstellungen, request);

            // If the call returns no result, CopyFrom receives null.
            request.BridalorIntegrationGrundeinstellungen.CopyFrom(result?.BridalorIntegrationGrundeinstellungen);
            TableEinstellungen.Add(request.BridalorIntegrationGrundeinstellungen);

            return request.BridalorIntegrationGrundeinstellungen;
        }

        public void SelectEinstellung(DataBridalorIntegrationGrundeinstellungen einstellung)
        {
            // Only copies values locally; there is no server fetch and no CheckButtons call here,
            // so the flags are not re-notified.
            AktEinstellung.CopyFrom(einstellung);
        }

        public void SaveEinstellung(DataBridalorIntegrationGrundeinstellungen einstellung)
        {
            // Records numbered below 1 are not yet stored and are never sent as updates.
            if (einstellung == null || einstellung.BridalorIntegrationGrundeinstellungenLfdNr < 1)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationGrundeinstellungen = einstellung;
            // The response is ignored, so the local object is not refreshed from the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationGrundeinstellungen, request);
        }

        public void RemoveEinstellung(DataBridalorIntegrationGrundeinstellungen einstellung)
        {
            if (einstellung == null || einstellung.BridalorIntegrationGrundeinstellungenLfdNr < 1)
                return;

            // A declined confirmation aborts before any server call.
            if (MyRadWindow.Confirm("GlobalHeader-EinstellungLoeschen", false, null) == false)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationGrundeinstellungen = einstellung;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationGrundeinstellungen, request);

            // The current record is cleared even when a different entry was removed, and the list
            // entry is removed locally without a reload.
            AktEinstellung.Clear();
            TableEinstellungen.Remove(einstellung);
        }

        //******************************************************************
        //
        // PageEvents
        //
        //******************************************************************

        public void CheckButtons()
        {
            // Without a rights object, or when IsAccess returns null, write access falls back to
            // false.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Grundeinstellungen#Schreiben") ?? false;

            // The flags are computed properties, so they only update in bindings when notified
            // here.
            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(IsWriteAccess));
        }

        public void OnPageExit()
        {
            // Saving on exit relies on SaveEinstellung's guard to skip a cleared or unsaved
            // record.
            SaveEinstellung(AktEinstellung);
        }
    }
}
