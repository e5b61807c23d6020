/*
 * Backs a page that lists travel countries and currencies fetched from the server. BeginRefresh
 * loads both lists into _result and EndRefresh copies them into the bound collections, so the two
 * must run in that order for the same action. Country rows are inserted, reloaded, saved and
 * deleted through one-shot WebApiLohn calls. New rows are appended and selected in
 * Parent.GridLaender, a deletion refreshes the whole child page through Parent.ParentPage, and the
 * selected row is saved when the page is left.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenReiselaender : BindableBase
    {
        private bool isEditEnabled;

        /// <summary>
        /// Both collections are created here so EndRefresh can clear and refill them without null
        /// checks; IsEditEnabled starts false.
        /// </summary>
        public ModelLohnEinstellungenReisekostenReiselaender()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;
            TableReiselaender = new RadObservableCollection<DataReisekostenStammOrt>();
            TableWaehrungen = new RadObservableCollection<DataReisekostenStammWaehrung>();

            IsEditEnabled = false;
        }

        #region Refresh-Behandlung 

        /// <summary>
        /// Fetching half of a refresh: _result is reset, and only for RefreshChildPage are all
        /// countries loaded, with the currency list arriving in the same reply.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenReiselaender, request);

                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Empties both tables and refills only the lists present in _result, so a list missing
        /// from the reply leaves its table empty rather than stale.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this.TableReiselaender.Clear();
                this.TableWaehrungen.Clear();

                if (_result?.ReisekostenStammOrt != null) {  this.TableReiselaender.AddRange(_result.ReisekostenStammOrt); }

                if (_result?.ReisekostenStammWaehrung != null) { this.TableWaehrungen.AddRange(_result.ReisekostenStammWaehrung); }

                this.CheckButtons();
            }
        }
        #endregion

        /// <summary>
        /// Inserts a blank country on the server and adds the first returned row. Selecting it in
        /// the grid also makes it the row that OnPageExit saves. A null or empty reply changes
        /// nothing.
        /// </summary>
        public void NewReiseland()
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammOrt = new DataReisekostenStammOrt();
            var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenReiseland, request);

            if(lohnResult?.ReisekostenStammOrt == null || lohnResult.ReisekostenStammOrt.Count < 1)
            {
                return;
            }

            DataReisekostenStammOrt neuesReiseland = lohnResult.ReisekostenStammOrt.FirstOrDefault();
            TableReiselaender.Add(neuesReiseland);
            Parent.GridLaender.SelectedItem = neuesReiseland;
        }

        /// <summary>
        /// Reloads a country and copies the reply into the passed instance, so the grid row updates
        /// in place; a null or empty reply leaves the row unchanged.
        /// </summary>
        public void SelectReiseland(DataReisekostenStammOrt reiseland)
        {
            if (reiseland == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammOrt = reiseland;
            var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenReiseland, request);

            if (lohnResult?.ReisekostenStammOrt != null && lohnResult.ReisekostenStammOrt.Count > 0)
            {
                reiseland.CopyFrom(lohnResult.ReisekostenStammOrt.FirstOrDefault());
            }

            this.CheckButtons();
        }

        /// <summary>
        /// Skips null rows and rows whose LfdNr is below 1; the reply is not copied back, so the
        /// row keeps the values that were sent.
        /// </summary>
        public void SaveReiseland(DataReisekostenStammOrt reiseland)
        {
            if(reiseland == null || reiseland.ReisekostenStammOrtLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammOrt = reiseland;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenReiseland, request);
        }

        /// <summary>
        /// Deletes only after the user confirms the dialog. Instead of removing the row locally, it
        /// asks Parent.ParentPage to refresh with RefreshChildPage, the action that BeginRefresh
        /// and EndRefresh respond to.
        /// </summary>
        public void LoescheReiseland(DataReisekostenStammOrt reiseland)
        {
            if (reiseland == null)
            {
                return;
            }

            if (!MyRadWindow.Confirm("GlobalHeader-ReiselandLoeschen", false, null))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammOrt = reiseland;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenReiseland, request);
            
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #region Visibility

        public void CheckButtons()
        {
        }

        #endregion Visibility

        #region Page

        /// <summary>
        /// Saves the row the grid has selected. The as cast yields null when nothing is selected or
        /// the item is not a country, and SaveReiseland ignores null.
        /// </summary>
        public void OnPageExit()
        {
            SaveReiseland(Parent.GridLaender.SelectedItem as DataReisekostenStammOrt);
        }

        #endregion

        #region Properties

        public bool IsEditEnabled
        {
            get { return isEditEnabled; }
            set { SetProperty(ref isEditEnabled, value, nameof(IsEditEnabled)); }
        }

        #endregion Properties

        public RadObservableCollection<DataReisekostenStammOrt> TableReiselaender { get; set; }
        public RadObservableCollection<DataReisekostenStammWaehrung> TableWaehrungen { get; set; }
        public PageLohnEinstellungenReisekostenReiselaender Parent { get; set; }

        /// <summary>
        /// Carries the BeginRefresh reply over to EndRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
    }
}
