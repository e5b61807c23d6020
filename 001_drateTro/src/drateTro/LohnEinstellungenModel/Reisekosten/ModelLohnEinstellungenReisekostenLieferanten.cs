/*
 * Manages the supplier accounts (kreditors) of the travel-expense settings, together with the
 * TableReiselaender list returned by the same request. BeginRefresh fills the private lists from
 * one SelectAllReisekostenKreditoren call, and EndRefresh must run afterwards to move them into
 * the bound collections and reset the buffer. Choosing a kreditor reloads it into AktKreditor.
 * SaveKreditor copies the buffer into the row and sends an update. New, delete and page-exit
 * handling go through Parent, so Parent must be assigned before those methods are used.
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
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenLieferanten : BindableBase
    {
        private bool isEditEnabled;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Staging lists so the bound collections are touched only in EndRefresh.
        /// </summary>
        private List<DataReisekostenStammFibukonto> _tableKreditoren;
        private List<DataReisekostenStammOrt> _tableReiselaender;

        public ModelLohnEinstellungenReisekostenLieferanten()
        {
            this._tableKreditoren   = new List<DataReisekostenStammFibukonto>();
            this._tableReiselaender = new List<DataReisekostenStammOrt>();
            this._zugriffsrechte    = new MyZugriffsrechte();

            // The edit buffer starts as an empty record, so CheckButtons can read it before any
            // selection.
            this.AktKreditor        = new DataReisekostenStammFibukonto();
            this.TableKreditoren    = new RadObservableCollection<DataReisekostenStammFibukonto>();
            this.TableReiselaender  = new RadObservableCollection<DataReisekostenStammOrt>();

            this.IsEditEnabled = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Only RefreshChildPage loads data; any other action leaves the lists as they are.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this._tableKreditoren.Clear();
                this._tableReiselaender.Clear();

                LohnRequest request         = new LohnRequest();
                LohnResult result           = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenKreditoren, request);
                // A missing result or list leaves that staging list empty instead of failing.
                if (result?.ReisekostenStammKreditoren  != null)    this._tableKreditoren.AddRange(result.ReisekostenStammKreditoren);
                if (result?.ReisekostenStammOrt         != null)    this._tableReiselaender.AddRange(result.ReisekostenStammOrt);

                this._zugriffsrechte.Init(result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this.TableKreditoren.Clear();
                this.TableReiselaender.Clear();
                // The old selection's buffer is cleared, so edits from before the reload are
                // dropped.
                this.AktKreditor.Clear();

                this.TableKreditoren.AddRange(this._tableKreditoren);
                this.TableReiselaender.AddRange(this._tableReiselaender);
                this.CheckButtons();
            }
        }

        public void NewKreditor()
        {
            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammKreditor        = new DataReisekostenStammFibukonto();
            // The insert sends only the client number; the stored record returned by the server is
            // the one added to the table.
            request.ReisekostenStammKreditor.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

            DataReisekostenStammFibukonto aktKreditor;
            LohnResult result                       = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenKreditor, request);
            if ((result?.ReisekostenStammKreditoren != null) && (result.ReisekostenStammKreditoren.Count >= 1))
            {
                aktKreditor = result.ReisekostenStammKreditoren.FirstOrDefault();
                this.TableKreditoren.Add(aktKreditor);
                // Selecting the new row in the grid makes it the current item.
                this.Parent.GridKreditoren.SelectedItem = aktKreditor;
            }
        }

        public void SelectKreditor(DataReisekostenStammFibukonto kreditor)
        {
            // A null kreditor clears the buffer and recomputes IsEditEnabled with no request.
            if (kreditor == null) { this.AktKreditor.Clear(); this.CheckButtons(); return; }

            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammKreditor        = kreditor;

            LohnResult result                       = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenKreditor, request);
            if ((result?.ReisekostenStammKreditoren != null) && (result.ReisekostenStammKreditoren.Count > 0))
            {
                // The server copy overwrites the row, and the buffer is then filled from the row,
                // so both hold the same values.
                kreditor.CopyFrom(result.ReisekostenStammKreditoren.FirstOrDefault());
            }

            this.AktKreditor.CopyFrom(kreditor);
            this.CheckButtons();
        }

        public void SaveKreditor(DataReisekostenStammFibukonto kreditor)
        {
            // The update needs a stored record: buffer number 0 or less returns at once.
            if ((kreditor == null) || (this.AktKreditor == null) || (this.AktKreditor.ReisekostenStammFibukontoLfdNr < 1)) return; 

            // The row gets the edited values before the update request carries the buffer.
            kreditor.CopyFrom(this.AktKreditor);

            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammKreditor        = AktKreditor;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenKreditor, request);
        }

        public void LoescheKreditor(DataReisekostenStammFibukonto kreditor)
        {
            if ((kreditor == null) || (!MyRadWindow.Confirm("GlobalHeader-KreditorLoeschen")))return;

            LohnRequest request         = new LohnRequest();
            request.ReisekostenStammKreditor = kreditor;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenKreditor, request);

            // After removal, the parent page's refresh runs BeginRefresh and EndRefresh again with
            // RefreshChildPage.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Editing is allowed only when the buffer holds a record number above 0.
            this.IsEditEnabled = this.AktKreditor != null && this.AktKreditor.ReisekostenStammFibukontoLfdNr > 0;
        }

        public void OnPageExit()
        {
            // Sends the selected row's pending edits on exit; a null selection makes SaveKreditor
            // return.
            this.SaveKreditor(this.Parent.GridKreditoren.SelectedItem as DataReisekostenStammFibukonto);
        }

        public bool IsEditEnabled { get => this.isEditEnabled; set => SetProperty(ref this.isEditEnabled, value, "IsEditEnabled"); }
        public DataReisekostenStammFibukonto AktKreditor { get; set; }
        public RadObservableCollection<DataReisekostenStammFibukonto> TableKreditoren { get; set; }
        public RadObservableCollection<DataReisekostenStammOrt> TableReiselaender { get; set; }

        public PageLohnEinstellungenReisekostenLieferanten Parent { get; set; }
    }
}
