/*
 * Loads and saves the time-recording gateway settings for the current mandant through the payroll
 * web API. BeginRefresh sends the server request for the given action and keeps the reply in
 * _result. EndRefresh then copies that reply into the bound gateway list and the current mandant
 * record, so both must be called with the same action and in that order. A child-page refresh also
 * loads the access rights and then asks the parent page for a details refresh, which reloads the
 * mandant record just filled. Saving runs on page exit and is refused without write access.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.ZeiterfassungGateway;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungGateway : BindableBase
    {
        /// <summary>
        /// Backing field for IsReadWrite. It stays false until CheckButtons runs after the first
        /// refresh, so SaveEinstellungen refuses to save before then.
        /// </summary>
        bool _isReadWrite = false;

        MyZugriffsrechte _zugriffsrechte;
        LohnResult _result;
        public RadObservableCollection<DataBridalorZeiterfassungGateway> TableZeiterfassungGateway { get; set; }
        public DataBridalorZeiterfassungGatewayMandant AktZeiterfassungGatewayMandant { get; set; }

        public PageLohnEinstellungenZeiterfassungGateway Parent { get; set; }

        public ModelLohnEinstellungenZeiterfassungGateway() : base()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            TableZeiterfassungGateway = new RadObservableCollection<DataBridalorZeiterfassungGateway>();
            AktZeiterfassungGatewayMandant = new DataBridalorZeiterfassungGatewayMandant();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so an action other than the two handled here leaves EndRefresh with
            // no reply to copy.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllEinstellungenStammdatenZeiterfassungGateway, request);
                _zugriffsrechte.Init(_result);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // The details request sends the current mandant record, which the child-page
                // EndRefresh filled just before it asked for this refresh.
                request.BridalorZeiterfassungGatewayMandant = AktZeiterfassungGatewayMandant;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectEinstellungenStammdatenZeiterfassungGateway, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeiterfassungGateway.Replace(_result?.BridalorZeiterfassungGateway);
                // A blank entry is put at index 0 after the server list is copied in, so a reply
                // with 3 gateways shows 4 items with the empty one first.
                TableZeiterfassungGateway.Insert(0, new DataBridalorZeiterfassungGateway());

                AktZeiterfassungGatewayMandant.CopyFrom(_result?.BridalorZeiterfassungGatewayMandant);

                // Starts the second phase. Its request is built from
                // AktZeiterfassungGatewayMandant, so the CopyFrom above must run first.
                Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktZeiterfassungGatewayMandant.CopyFrom(_result?.BridalorZeiterfassungGatewayMandant);
            }

            // Runs for every action, so write access is worked out again after each refresh from
            // the rights loaded in the last child-page refresh.
            CheckButtons();
        }



        public void SaveEinstellungen()
        {
            // Nothing is sent for a record numbered 0 or below, or without write access. The
            // gateway comes from the combo box and is null if the selected item is not a gateway
            // entry.
            if (AktZeiterfassungGatewayMandant.BridalorZeiterfassungGatewayMandantLfdNr < 1 || IsReadWrite == false)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorZeiterfassungGatewayMandant = AktZeiterfassungGatewayMandant;
            request.BridalorZeiterfassungGateway = Parent.CbGateway.SelectedItem as DataBridalorZeiterfassungGateway;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateEinstellungenStammdatenZeiterfassungGateway, request);
        }
        public void Update(DataBridalorZeiterfassungGateway data)
        {
            // Only a number of exactly 0 is rejected here. Unlike SaveEinstellungen, this method
            // does not check write access.
            if (data == null || data.BridalorZeiterfassungGatewayLfdNr == 0)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorZeiterfassungGateway = data;
            request.BridalorZeiterfassungGatewayMandant = AktZeiterfassungGatewayMandant;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateEinstellungenStammdatenZeiterfassungGateway, request);
        }


        public void CheckButtons()
        {
            IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Zeiterfassung#Gateway#Schreiben");
        }

        /// <summary>
        /// Relies on the guards in SaveEinstellungen, so leaving the page without a loaded record
        /// or without write access sends nothing.
        /// </summary>
        public void OnPageExit()
        {
            SaveEinstellungen();
        }

        #region PROPERTIES

        public bool IsReadWrite { get => _isReadWrite; set => SetProperty(ref _isReadWrite, value); }

        #endregion
    }
}
