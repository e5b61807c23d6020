/*
 * Backs a settings page for Dvinci integrations using the same two-step refresh: BeginRefresh
 * fetches either the integration list with access rights or the selected record into _result.
 * EndRefresh with the same action applies that reply to TableIntegrationen or AktIntegration and
 * recomputes the button flags. New records are inserted with the session's mandant group and added
 * to the list, and edits are saved by update, also when leaving the page. Removal asks for
 * confirmation and reloads the list, and AktIntegration is one instance kept throughout and filled
 * by CopyFrom.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    public class ModelLohnEinstellungenIntegrationDvinci: BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte= new MyZugriffsrechte();
        /// <summary>
        /// Carries the reply from BeginRefresh to EndRefresh and is reset at each BeginRefresh.
        /// </summary>
        private LohnResult _result = null;

        /// <summary>
        /// Cached write-access result, updated only in CheckButtons and read by all four flag
        /// getters.
        /// </summary>
        private bool _isWriteAccess;

        public ModelLohnEinstellungenIntegrationDvinci()
        {
            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationDvinci>();
            AktIntegration = new DataBridalorIntegrationDvinci();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenDvinci, request);
                // Access rights arrive only with the list reply.
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                // The selected record tells the server which integration to return.
                request.BridalorIntegrationDvinci = AktIntegration;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDvinci, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // A list reload keeps AktIntegration as it is; only removing that record clears
                // it.
                TableIntegrationen.Replace(_result?.BridalorIntegrationDvinci);
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Fills the existing instance so bindings to AktIntegration stay attached.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationDvinci);
                CheckButtons();
            }
        }

        public DataBridalorIntegrationDvinci NewIntegration()
        {
            var request = new LohnRequest();
            request.BridalorIntegrationDvinci = new DataBridalorIntegrationDvinci();
            request.BridalorIntegrationDvinci.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDvinci, request);
            // Copies the stored record with its assigned number back before adding it to the list
            // and returning it.
            request.BridalorIntegrationDvinci.CopyFrom(result?.BridalorIntegrationDvinci);
            TableIntegrationen.Add(request.BridalorIntegrationDvinci);
            return request.BridalorIntegrationDvinci;
        }
        
        public void SelectIntegration(DataBridalorIntegrationDvinci integration)
        {
            AktIntegration.CopyFrom(integration);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        
        public void SaveIntegration(DataBridalorIntegrationDvinci integration)
        {
            // Unsaved or cleared records (number below 1) are not sent.
            if (integration == null || integration.BridalorIntegrationDvinciLfdNr < 1)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationDvinci = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDvinci, request);
        }

        public void RemoveIntegration(DataBridalorIntegrationDvinci integration)
        {
            if (integration == null || integration.BridalorIntegrationDvinciLfdNr < 1)
                return;
            if (!MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen"))
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationDvinci = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDvinci, request);
            // Clears the selection only when the removed record is the one open, so the page does
            // not keep showing a deleted record.
            if (AktIntegration.BridalorIntegrationDvinciLfdNr == integration.BridalorIntegrationDvinciLfdNr)
                AktIntegration.Clear();
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Falls back to false without rights data; the notices below make bindings reread the
            // derived getters.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Dvinci#Schreiben") ?? false;
            
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
        }

        public void OnPageExit()
        {
            SaveIntegration(AktIntegration);
        }

        public bool IsReadOnly
        {
            // Read-only without write access or while no stored integration (number 0) is loaded.
            get => !_isWriteAccess || AktIntegration.BridalorIntegrationDvinciLfdNr == 0;
        }
        
        public bool IsReadWrite
        {
            get => _isWriteAccess && AktIntegration.BridalorIntegrationDvinciLfdNr > 0;
        }

        public bool IsWriteAccess
        {
            get => _isWriteAccess;
        }

        public bool IsEnabled
        {
            // Enabled whenever a stored integration is loaded, whatever the access rights.
            get => AktIntegration.BridalorIntegrationDvinciLfdNr > 0;
        }

        public RadObservableCollection<DataBridalorIntegrationDvinci> TableIntegrationen { get; set; }
        public DataBridalorIntegrationDvinci AktIntegration { get; set; }
        public PageLohnEinstellungenIntegrationenDvinci Parent { get; set; }
    }
}
