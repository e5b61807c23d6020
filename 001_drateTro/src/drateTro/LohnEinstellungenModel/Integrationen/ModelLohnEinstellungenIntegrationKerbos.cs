/*
 * Backs the Kerbos integration settings page with a list of integrations, a selected row and a
 * separate detail record. The read-only and enabled flags follow SelectedIntegration, whose setter
 * notifies them directly, while AktIntegration holds the values copied in for editing. Loading
 * follows the BeginRefresh/EndRefresh pair: BeginRefresh calls the web API and stores _result, and
 * EndRefresh applies it and calls CheckButtons. Selecting and removing do not update the page
 * themselves; they ask the parent page to run a details or list refresh, so Parent and its
 * ParentPage must be set before those calls. OnPageExit saves the detail record.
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
    /// Model-Klasse für die Seite 'Lohneinstellungen-Integrationen-Kerbos'.
    /// </summary>
    public class ModelLohnEinstellungenIntegrationKerbos : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        private bool _isWriteAccess;
        /// <summary>
        /// Drives the access flags; it can be null, which the flags treat as read-only and not
        /// enabled.
        /// </summary>
        private DataBridalorIntegrationKerbos _selectedIntegration;

        //******************************************************************
        //
        // GetterSetter
        //
        //******************************************************************

        public bool IsReadOnly => !_isWriteAccess || SelectedIntegration == null || SelectedIntegration.BridalorIntegrationKerbosLfdNr == 0;
        /// <summary>
        /// The lifted comparison is false when nothing is selected, so null selection gives false
        /// rather than an exception.
        /// </summary>
        public bool IsReadWrite => _isWriteAccess && SelectedIntegration?.BridalorIntegrationKerbosLfdNr > 0;
        public bool IsWriteAccess => _isWriteAccess;
        public bool IsEnabled => SelectedIntegration?.BridalorIntegrationKerbosLfdNr > 0;

        public RadObservableCollection<DataBridalorIntegrationKerbos> TableIntegrationen { get; set; }        
        /// <summary>
        /// A plain property with no change notification; bindings see new values only through
        /// CopyFrom on the same instance.
        /// </summary>
        public DataBridalorIntegrationKerbos AktIntegration { get; set; }
        public DataBridalorIntegrationKerbos SelectedIntegration
        {
            get { return _selectedIntegration; }
            set
            {
                // The setter stores without an equality check and always raises notifications for
                // the selection and the three derived flags.
                _selectedIntegration = value;
                OnPropertyChanged(nameof(SelectedIntegration));

                OnPropertyChanged(nameof(IsReadOnly));
                OnPropertyChanged(nameof(IsReadWrite));
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public PageLohnEinstellungenIntegrationenKerbos Parent { get; set; }

        //******************************************************************
        //
        // Konstruktion
        //
        //******************************************************************

        public ModelLohnEinstellungenIntegrationKerbos()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result         = null;

            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationKerbos>();   
            // The detail record is created once and then filled by CopyFrom.
            AktIntegration     = new DataBridalorIntegrationKerbos();
        }

        //******************************************************************
        //
        // Funktions-Block CRUD-Operationen
        //
        //******************************************************************

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared so that an unhandled action leaves EndRefresh with null instead of an older
            // response.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                // The list response also carries the access rights read by CheckButtons.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenKerbos, request);

                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                // The current detail record is sent as the request payload.
                request.BridalorIntegrationKerbos = AktIntegration;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationKerbos, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Unlike the general settings page, the detail record is not cleared here.
                TableIntegrationen.Replace(_result?.BridalorIntegrationKerbos);
                // Recomputes the write flag from the rights loaded in BeginRefresh.
                CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // A missing response hands null to CopyFrom.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationKerbos);
                CheckButtons();
            }
        }

        /// <summary>
        /// Inserts a new integration for the session's current client group, copies the server's
        /// answer into the same object, adds it to the list and returns it without selecting it.
        /// </summary>
        public DataBridalorIntegrationKerbos NewIntegration()
        {
            var request = new LohnRequest();
            request.BridalorIntegrationKerbos = new DataBridalorIntegrationKerbos();
            request.BridalorIntegrationKerbos.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationKerbos, request);

            request.BridalorIntegrationKerbos.CopyFrom(result?.BridalorIntegrationKerbos);
            TableIntegrationen.Add(request.BridalorIntegrationKerbos);

            return request.BridalorIntegrationKerbos;
        }

        /// <summary>
        /// Copying first matters: the details refresh that follows sends AktIntegration as its
        /// request payload.
        /// </summary>
        public void SelectIntegration(DataBridalorIntegrationKerbos integration)
        {
            AktIntegration.CopyFrom(integration);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void SaveIntegration(DataBridalorIntegrationKerbos integration)
        {
            // Unsaved records, numbered below 1, are not sent.
            if (integration == null || integration.BridalorIntegrationKerbosLfdNr < 1)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationKerbos = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationKerbos, request);
        }

        public void RemoveIntegration(DataBridalorIntegrationKerbos integration)
        {
            if (integration == null || integration.BridalorIntegrationKerbosLfdNr < 1)
                return;

            // Declining the dialog leaves everything unchanged.
            if (MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen", false, null) == false)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationKerbos = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationKerbos, request);
            // The detail record is cleared only when it shows the removed integration; for
            // example, removing number 7 while number 3 is shown keeps number 3.
            if (AktIntegration.BridalorIntegrationKerbosLfdNr == integration.BridalorIntegrationKerbosLfdNr)
                AktIntegration.Clear();

            // The list is reloaded from the server rather than edited locally, which also
            // re-initialises the access rights.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        //**********************************************************************
        //
        // PageEvents
        //
        //**********************************************************************

        public void CheckButtons()
        {
            // Falls back to no write access when rights are missing.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Kerbos#Schreiben") ?? false;

            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(IsWriteAccess));
        }

        public void OnPageExit()
        {
            // Skipped by the save guard when the detail record was never stored or has been
            // cleared.
            SaveIntegration(AktIntegration);
        }
    }
}
