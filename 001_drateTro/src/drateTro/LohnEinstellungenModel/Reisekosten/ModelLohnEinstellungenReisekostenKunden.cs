/*
 * Manages the customer accounts (debitors) of the travel-expense settings, together with a second
 * list, TableReiselaender, that comes from the same load. One SelectAll call in BeginRefresh fills
 * both private staging lists. EndRefresh then copies them into the bound collections, so
 * EndRefresh has to follow BeginRefresh. Selecting a debitor refreshes it from the server and
 * copies it into the AktDebitor buffer. Saving copies the buffer back into the grid row and sends
 * an update, and deleting asks for confirmation and then reloads everything through
 * Parent.ParentPage.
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
    public class ModelLohnEinstellungenReisekostenKunden : BindableBase
    {
        private bool isEditEnabled;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Staging lists written by BeginRefresh and read only by EndRefresh.
        /// </summary>
        private List<DataReisekostenStammFibukonto> _tableDebitoren;
        private List<DataReisekostenStammOrt> _tableReiselaender;

        public ModelLohnEinstellungenReisekostenKunden()
        {
            this._tableDebitoren    = new List<DataReisekostenStammFibukonto>();
            this._tableReiselaender = new List<DataReisekostenStammOrt>();
            this._zugriffsrechte    = new MyZugriffsrechte();

            // The buffer bound to the edit fields; it is filled by copying, so a grid row never
            // becomes the buffer itself.
            this.AktDebitor = new DataReisekostenStammFibukonto();
            this.TableDebitoren = new RadObservableCollection<DataReisekostenStammFibukonto>();
            this.TableReiselaender = new RadObservableCollection<DataReisekostenStammOrt>();

            this.IsEditEnabled = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this._tableDebitoren.Clear();
                this._tableReiselaender.Clear();

                LohnRequest request         = new LohnRequest();
                LohnResult result           = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenDebitoren, request);
                if (result?.ReisekostenStammDebitoren   != null)    this._tableDebitoren.AddRange(result.ReisekostenStammDebitoren);
                // Both lists come from one result, so either may be empty independently when the
                // server omits it.
                if (result?.ReisekostenStammOrt         != null)    this._tableReiselaender.AddRange(result.ReisekostenStammOrt);

                this._zugriffsrechte.Init(result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this.TableDebitoren.Clear();
                this.TableReiselaender.Clear();
                // The buffer is cleared together with the tables, and CheckButtons then derives
                // IsEditEnabled from the cleared buffer.
                this.AktDebitor.Clear();

                this.TableDebitoren.AddRange(this._tableDebitoren);
                this.TableReiselaender.AddRange(this._tableReiselaender);
                this.CheckButtons();
            }
        }

        public void NewDebitor()
        {
            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammDebitor         = new DataReisekostenStammFibukonto();
            // Only the client number is set; the server fills the remaining fields and returns the
            // new record.
            request.ReisekostenStammDebitor.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

            DataReisekostenStammFibukonto aktDebitor;
            LohnResult result                       = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenDebitor, request);
            // With an empty or null result, the table and the grid selection stay unchanged.
            if ((result?.ReisekostenStammDebitoren != null) && (result.ReisekostenStammDebitoren.Count >= 1))
            {
                aktDebitor = result.ReisekostenStammDebitoren.FirstOrDefault();
                this.TableDebitoren.Add(aktDebitor);
                this.Parent.GridDebitoren.SelectedItem = aktDebitor;
            }
        }

        public void SelectDebitor(DataReisekostenStammFibukonto debitor)
        {
            // With no selection, editing state is updated from the emptied buffer and the server
            // is not called.
            if (debitor == null) { this.AktDebitor.Clear(); this.CheckButtons(); return; }

            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammDebitor         = debitor;

            LohnResult result                       = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenDebitor, request);
            if ((result?.ReisekostenStammDebitoren != null) && (result.ReisekostenStammDebitoren.Count > 0))
            {
                // Keeps the grid row equal to the server copy; if none is returned, the row keeps
                // its current values.
                debitor.CopyFrom(result.ReisekostenStammDebitoren.FirstOrDefault());
            }

            this.AktDebitor.CopyFrom(debitor);
            this.CheckButtons();
        }

        public void SaveDebitor(DataReisekostenStammFibukonto debitor)
        {
            // A buffer number below 1 means no stored debitor is loaded, so the call does nothing.
            if ((debitor == null) || (this.AktDebitor == null) || (this.AktDebitor.ReisekostenStammFibukontoLfdNr < 1)) return; 

            // Copying into the row first makes the grid show the edits even though the update's
            // result is not read.
            debitor.CopyFrom(this.AktDebitor);

            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammDebitor         = AktDebitor;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenDebitor, request);
        }

        public void LoescheDebitor(DataReisekostenStammFibukonto debitor)
        {
            // The user must confirm before the remove request is sent.
            if ((debitor == null) || (!MyRadWindow.Confirm("GlobalHeader-DebitorLoeschen")))return;

            LohnRequest request         = new LohnRequest();
            request.ReisekostenStammDebitor = debitor;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenDebitor, request);

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Example: number 12 enables editing; number 0 disables it.
            this.IsEditEnabled = this.AktDebitor != null && this.AktDebitor.ReisekostenStammFibukontoLfdNr > 0;
        }

        public void OnPageExit()
        {
            // Called on leaving the page so that pending buffer edits are sent; with no selected
            // row, the cast gives null and nothing is saved.
            this.SaveDebitor(this.Parent.GridDebitoren.SelectedItem as DataReisekostenStammFibukonto);
        }

        public bool IsEditEnabled { get => this.isEditEnabled; set => SetProperty(ref this.isEditEnabled, value, "IsEditEnabled"); }
        public DataReisekostenStammFibukonto AktDebitor { get; set; }
        public RadObservableCollection<DataReisekostenStammFibukonto> TableDebitoren { get; set; }
        public RadObservableCollection<DataReisekostenStammOrt> TableReiselaender { get; set; }

        public PageLohnEinstellungenReisekostenKunden Parent { get; set; }
    }
}
