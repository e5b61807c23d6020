/*
 * Loads, creates, reloads, saves and deletes currencies for travel expenses through the payroll
 * web API. BeginRefresh stores the fetched result in _result, and EndRefresh replaces
 * TableWaehrungen with its currency list. Each record method sends one
 * DataReisekostenStammWaehrung in a LohnRequest; here the result field is a single object that
 * CopyFrom writes into the passed instance. A new currency is added locally and selected, while a
 * deletion triggers a full reload through the parent page.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Global;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenWaehrungen : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte = null!;
        /// <summary>
        /// Response from BeginRefresh kept for EndRefresh. It is set to null first, so an action
        /// other than RefreshChildPage leaves nothing behind.
        /// </summary>
        private LohnResult? _result;

        public RadObservableCollection<DataReisekostenStammWaehrung> TableWaehrungen { get; set; } = null!;

        private bool _isEditEnabled;
        public bool IsEditEnabled
        {
            get => _isEditEnabled;
            set => SetProperty(ref _isEditEnabled, value);
        }

        public PageLohnEinstellungenReisekostenWaehrungen Parent { get; set; } = null!;

        public ModelLohnEinstellungenReisekostenWaehrungen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            TableWaehrungen = new RadObservableCollection<DataReisekostenStammWaehrung>();
            // Editing starts disabled.
            IsEditEnabled = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllReisekostenWaehrungen, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Replace comes from the project's Telerik extensions and receives the fetched
                // list. That list is null when the call returned nothing.
                TableWaehrungen.Replace(_result?.ReisekostenStammWaehrung);

                CheckButtons();
            }
        }

        public void NewWaehrung()
        {
            // The currency object is created locally, filled from the insert result, and then that
            // same instance goes into the grid.
            DataReisekostenStammWaehrung waehrung = new DataReisekostenStammWaehrung();
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammWaehrung = waehrung;
            LohnResult? result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenWaehrung, request);
            waehrung.CopyFrom(result?.ReisekostenStammWaehrung);

            // A running number below 1 after the copy means the insert produced no usable record,
            // so nothing is added or selected.
            if (waehrung.WechselkursWaehrungLfdNr < 1)
                return;

            TableWaehrungen.Add(waehrung);

            Parent.GridWaehrungen.SelectedItem = waehrung;
        }

        public void SelectWaehrung(DataReisekostenStammWaehrung? waehrung)
        {
            if (waehrung == null)
                return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammWaehrung = waehrung;
            LohnResult? result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenWaehrung, request);
            // Reloads server values into the passed instance, which is the object already shown in
            // the grid.
            waehrung.CopyFrom(result?.ReisekostenStammWaehrung);

            CheckButtons();
        }

        public void SaveWaehrung(DataReisekostenStammWaehrung? waehrung)
        {
            // Only currencies with a positive running number are sent for update.
            if (waehrung == null || waehrung.WechselkursWaehrungLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammWaehrung = waehrung;
            WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenWaehrung, request);
        }

        public void LoescheWaehrung(DataReisekostenStammWaehrung? waehrung)
        {
            if (waehrung == null) 
                return;

            // Declining the confirmation aborts before any request is sent.
            if (!MyRadWindow.Confirm("GlobalHeader-WaehrungLoeschen")) 
                return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammWaehrung = waehrung;
            WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenWaehrung, request);

            // The row stays in TableWaehrungen until the parent page's refresh reloads the list.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // Saves the grid's selected currency when the page is left. A null or mismatched
            // selection is skipped.
            SaveWaehrung(Parent.GridWaehrungen.SelectedItem as DataReisekostenStammWaehrung);
        }
    }

}
