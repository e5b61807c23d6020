/*
 * Edits travel destination groups through a working copy, AktReisezielgruppe, rather than the grid
 * rows themselves. Selecting a group reloads it from the web API into the row and copies the row
 * into the working copy. Saving copies the working copy back into the row and sends it to the
 * server. BeginRefresh stores the fetched result in _result and EndRefresh moves it into the bound
 * collection. IsEditEnabled follows whether the working copy has a positive running number.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using System.Linq;


namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public  class ModelLohnEinstellungenReisekostenReisezielgruppe : BindableBase
    {
        /// <summary>
        /// Backing field for IsEditEnabled. It changes only through SetProperty, so the binding is
        /// notified.
        /// </summary>
        private bool isEditEnabled;

        /// <summary>
        /// Holds BeginRefresh's response until EndRefresh consumes it. It is reset to null at the
        /// start of each BeginRefresh, so an old response is never shown again.
        /// </summary>
        private LohnResult? _result;
        private MyZugriffsrechte _zugriffsrechte = null!;


        public RadObservableCollection<DataReisekostenStammReisezielgruppe> TableReisezielgruppen { get; set; } = null!;
        /// <summary>
        /// Created once in the constructor and then only overwritten through Clear and CopyFrom.
        /// Bindings to it therefore keep pointing at the same object.
        /// </summary>
        public DataReisekostenStammReisezielgruppe AktReisezielgruppe { get; set; }

        public bool IsEditEnabled
        {
            get => isEditEnabled;
            set => SetProperty(ref isEditEnabled, value);
        }

        public PageLohnEinstellungenReisekostenReisezielgruppe Parent { get; set; } = null!;

        public ModelLohnEinstellungenReisekostenReisezielgruppe()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;
            AktReisezielgruppe = new DataReisekostenStammReisezielgruppe();

            TableReisezielgruppen = new RadObservableCollection<DataReisekostenStammReisezielgruppe>();
            IsEditEnabled = true;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllReisekostenReisezielgruppe, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableReisezielgruppen.Clear();
                // Clearing the working copy on refresh drops any edit from the previous selection.
                // CheckButtons below then recomputes IsEditEnabled from the cleared copy.
                AktReisezielgruppe.Clear();

                if (_result?.ReisekostenStammReisezielgruppe != null)
                {
                    TableReisezielgruppen.AddRange(_result.ReisekostenStammReisezielgruppe);
                }
                CheckButtons();
            }
        }

        public void NewReisezielgruppe()
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReisezielgruppe = new DataReisekostenStammReisezielgruppe();
            request.ReisekostenStammReisezielgruppe.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The insert sends only the client number (Mandant); when no row comes back, nothing
            // is added or selected.
            LohnResult? result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenReisezielgruppe, request);
            if (result?.ReisekostenStammReisezielgruppe == null || result.ReisekostenStammReisezielgruppe.Count < 1)
                return;

            DataReisekostenStammReisezielgruppe? gruppe = result.ReisekostenStammReisezielgruppe.FirstOrDefault();

            TableReisezielgruppen.Add(gruppe);

            // The new group becomes the grid's current row straight after it is appended.
            Parent.GridGruppen.SelectedItem = gruppe;
        }

        public void SelectReisezielgruppe(DataReisekostenStammReisezielgruppe?  reisezielgruppe)
        {
            if (reisezielgruppe == null)
            {
                // A null selection only clears the working copy and makes no web call.
                AktReisezielgruppe.Clear();
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReisezielgruppe = reisezielgruppe;
            LohnResult? result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReisezielgruppe, request);
            if (result?.ReisekostenStammReisezielgruppe != null && result.ReisekostenStammReisezielgruppe.Count > 0)
            {
                // Server data goes into the row first, and the row is then copied into the working
                // copy. The grid row and the editor therefore both hold the reloaded values.
                reisezielgruppe.CopyFrom(result.ReisekostenStammReisezielgruppe.FirstOrDefault());
            }
            AktReisezielgruppe.CopyFrom(reisezielgruppe);
            CheckButtons();

        }

        public void SaveReisezielgruppe(DataReisekostenStammReisezielgruppe? reisezielgruppe)
        {
            // Saving requires a working copy whose running number is above 0. For example, after a
            // refresh cleared it, the save is skipped.
            if (reisezielgruppe == null || AktReisezielgruppe == null || AktReisezielgruppe.ReisekostenStammReisezielgruppeLfdNr < 1)
                return;

            // Copies the edits back into the grid row so the list shows them, then sends the
            // working copy itself to the server.
            reisezielgruppe.CopyFrom(AktReisezielgruppe);

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReisezielgruppe =  AktReisezielgruppe;
            WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReisezielgruppe, request);
        }

        public void LoescheReisezielgruppe(DataReisekostenStammReisezielgruppe? reisezielgruppe)
        {
            if (reisezielgruppe == null) return;
            if (!MyRadWindow.Confirm("GlobalHeader-ReisezielgruppeLoeschen")) return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReisezielgruppe = reisezielgruppe;
            WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReisezielgruppe, request);

            // The deleted group is not removed locally; the parent page reloads every table.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Property pattern: true only for a non-null copy with a running number above 0. For
            // example, 7 enables editing and 0 disables it.
            IsEditEnabled = AktReisezielgruppe is {ReisekostenStammReisezielgruppeLfdNr: > 0} ;
        }

        public void OnPageExit()
        {
            // Saves through the working copy into whatever row is selected when the page is left.
            SaveReisezielgruppe(Parent.GridGruppen.SelectedItem as DataReisekostenStammReisezielgruppe);
        }
    }

}
