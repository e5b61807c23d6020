/*
 * Backs the Office 365 integration settings page with a list of integrations, a list of document
 * templates and one current integration edited in place. BeginRefresh calls the web API and keeps
 * the response, and EndRefresh for the same action applies it and recomputes the access flags
 * through CheckButtons. A list load fills both the integrations and the templates from one
 * response, while a details load only refreshes the current integration. Selecting and removing
 * delegate reloading to the parent page, so Parent and its ParentPage must be set before those
 * calls. OnPageExit saves the current integration.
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
using privoRo.Lohn.Dokumentvorlagen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    /// <summary>
    /// Model-Klasse für die Seite 'Lohneinstellungen-Integrationen-Office365'.
    /// </summary>
    public class ModelLohnEinstellungenIntegrationOffice365 : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        /// <summary>
        /// Set only in CheckButtons; false until the first refresh completes.
        /// </summary>
        private bool _isWriteAccess;

        //******************************************************************
        //
        // GetterSetter
        //
        //******************************************************************

        public bool IsReadOnly => !_isWriteAccess || AktIntegration.BridalorIntegrationOffice365LfdNr == 0;
        /// <summary>
        /// Write access alone is not enough: a cleared record with number 0 still gives false here
        /// and true for IsReadOnly.
        /// </summary>
        public bool IsReadWrite => _isWriteAccess && AktIntegration.BridalorIntegrationOffice365LfdNr > 0;
        public bool IsWriteAccess => _isWriteAccess;
        /// <summary>
        /// Reflects only whether a stored record is shown, regardless of rights.
        /// </summary>
        public bool IsEnabled => AktIntegration.BridalorIntegrationOffice365LfdNr > 0;

        public RadObservableCollection<DataBridalorIntegrationOffice365> TableIntegrationen { get; set; }
        /// <summary>
        /// Filled from the same list response as the integrations; nothing in this class edits it.
        /// </summary>
        public RadObservableCollection<DataDokumentvorlage> TableVorlagen { get; set; }
        /// <summary>
        /// Not a notifying property; the flags read it, but they update only when CheckButtons
        /// raises their notifications.
        /// </summary>
        public DataBridalorIntegrationOffice365 AktIntegration { get; set; }

        public PageLohnEinstellungenIntegrationenOffice365 Parent { get; set; }

        //******************************************************************
        //
        // Konstruktion
        //
        //******************************************************************

        public ModelLohnEinstellungenIntegrationOffice365()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result         = null;

            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationOffice365>();
            TableVorlagen      = new RadObservableCollection<DataDokumentvorlage>();
            AktIntegration     = new DataBridalorIntegrationOffice365();
        }

        //******************************************************************
        //
        // Funktions-Block CRUD-Operationen
        //
        //******************************************************************

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset so a stale response cannot be applied by EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                // The list response supplies integrations, templates and rights together.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenOffice365, request);

                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                // The current integration is sent as the request payload.
                request.BridalorIntegrationOffice365 = AktIntegration;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationOffice365, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableIntegrationen.Replace(_result?.BridalorIntegrationOffice365);
                // Templates are replaced on every list reload, never on a details reload.
                TableVorlagen.Replace(_result?.Dokumentvorlagen);
                CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // A null response passes null to CopyFrom.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationOffice365);
                CheckButtons();
            }
        }

        /// <summary>
        /// Inserts an integration for the session's current client group, copies the server's
        /// values into the new object, appends it and returns it; the current integration stays as
        /// it was.
        /// </summary>
        public DataBridalorIntegrationOffice365 NewIntegration()
        {
            var request = new LohnRequest();
            request.BridalorIntegrationOffice365 = new DataBridalorIntegrationOffice365();
            request.BridalorIntegrationOffice365.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationOffice365, request);

            request.BridalorIntegrationOffice365.CopyFrom(result?.BridalorIntegrationOffice365);
            TableIntegrationen.Add(request.BridalorIntegrationOffice365);

            return request.BridalorIntegrationOffice365;
        }

        /// <summary>
        /// Copies the chosen row first, because the details refresh sends AktIntegration as its
        /// payload.
        /// </summary>
        public void SelectIntegration(DataBridalorIntegrationOffice365 integration)
        {
            AktIntegration.CopyFrom(integration);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void SaveIntegration(DataBridalorIntegrationOffice365 integration)
        {
            // Integrations numbered below 1 have no stored record and are skipped.
            if (integration == null || integration.BridalorIntegrationOffice365LfdNr < 1)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationOffice365 = integration;
            // The update response is not used.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationOffice365, request);
        }

        public void RemoveIntegration(DataBridalorIntegrationOffice365 integration)
        {
            if (integration == null || integration.BridalorIntegrationOffice365LfdNr < 1)
                return;

            // A declined confirmation returns before the server is called.
            if (MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen", false, null) == false)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationOffice365 = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationOffice365, request);
            // Clears the current integration only if it is the removed one; removing number 4
            // while number 2 is shown leaves number 2 in place.
            if (AktIntegration.BridalorIntegrationOffice365LfdNr == integration.BridalorIntegrationOffice365LfdNr)
                AktIntegration.Clear();

            // Reloads the list and rights from the server instead of removing the entry locally.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        //******************************************************************
        //
        // PageEvents
        //
        //******************************************************************

        public void CheckButtons()
        {
            // Missing rights or a null answer count as no write access.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Office365#Schreiben") ?? false;

            // The computed flags only change in bindings when notified here.
            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(IsWriteAccess));
        }

        public void OnPageExit()
        {
            // Relies on SaveIntegration's guard to skip an unsaved or cleared integration.
            SaveIntegration(AktIntegration);
        }
    }
}
