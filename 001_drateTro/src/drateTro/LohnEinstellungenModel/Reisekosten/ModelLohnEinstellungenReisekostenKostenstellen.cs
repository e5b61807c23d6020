/*
 * Manages the cost-centre list of the travel-expense settings: it loads the records through
 * WebApiLohn, keeps the selected record in an edit buffer and writes changes back. Loading has two
 * steps. BeginRefresh fetches the records into a private list, and EndRefresh then moves that list
 * into the bound TableKostenstellen, so both must be called in that order with the same action.
 * Selecting a row reloads it from the server into AktKostenstelle, which the page edits, and
 * SaveKostenstelle copies the buffer back into the row and sends an update.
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
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenKostenstellen : BindableBase
    {
        private bool isEditEnabled;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the records between BeginRefresh and EndRefresh; it is not bound to the view.
        /// </summary>
        private List<DataReisekostenStammKost> _tableKostenstellen;

        public ModelLohnEinstellungenReisekostenKostenstellen()
        {
            this._tableKostenstellen = new List<DataReisekostenStammKost>();
            this._zugriffsrechte = new MyZugriffsrechte();

            // The edit buffer is a separate object, never a row of the table, and data moves
            // between the two only through CopyFrom.
            this.AktKostenstelle = new DataReisekostenStammKost();
            this.TableKostenstellen = new RadObservableCollection<DataReisekostenStammKost>();

            this.IsEditEnabled = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Any other action is ignored, here and in EndRefresh.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this._tableKostenstellen.Clear();

                LohnRequest request         = new LohnRequest();
                LohnResult result           = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenKost, request);
                // If the result or its list is null, the staging list stays empty, so the grid
                // shows no rows after EndRefresh.
                if (result?.ReisekostenStammKost != null)   this._tableKostenstellen.AddRange(result.ReisekostenStammKost);
                this._zugriffsrechte.Init(result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this.TableKostenstellen.Clear();
                this.AktKostenstelle.Clear();

                this.TableKostenstellen.AddRange(this._tableKostenstellen);
                this.CheckButtons();
            }
        }

        public void NewKostenstelle()
        {
            LohnRequest request                     = new LohnRequest();
            // The new record carries only the current client number and a fixed validity range;
            // the server creates it and returns the stored record.
            request.ReisekostenStammKost            = new DataReisekostenStammKost();
            request.ReisekostenStammKost.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.ReisekostenStammKost.GueltigVon     = new DateTime(2000, 1, 1);
            request.ReisekostenStammKost.GueltigBis     = new DateTime(2099, 12, 31);

            DataReisekostenStammKost aktKostenstelle;
            LohnResult result                       = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenKost, request);
            if ((result?.ReisekostenStammKost != null) && (result.ReisekostenStammKost.Count >= 1))
            {
                aktKostenstelle = result.ReisekostenStammKost.FirstOrDefault();
                this.TableKostenstellen.Add(aktKostenstelle);
                // Parent must be set here; the returned record becomes the grid's selection.
                this.Parent.GridKostenstellen.SelectedItem = aktKostenstelle;
            }
        }

        public void SelectKostenstelle(DataReisekostenStammKost kostenstelle)
        {
            // A null selection empties the buffer and updates IsEditEnabled without a server call.
            if (kostenstelle == null) { this.AktKostenstelle.Clear(); this.CheckButtons(); return; }

            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammKost            = kostenstelle;

            LohnResult result                       = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenKost, request);
            if ((result?.ReisekostenStammKost != null) && (result.ReisekostenStammKost.Count > 0))
            {
                // The row is updated with the server copy first, so the row and the buffer start
                // out equal; if nothing comes back, the buffer takes the row as it was.
                kostenstelle.CopyFrom(result.ReisekostenStammKost.FirstOrDefault());
            }

            this.AktKostenstelle.CopyFrom(kostenstelle);
            this.CheckButtons();
        }

        public void SaveKostenstelle(DataReisekostenStammKost kostenstelle)
        {
            // A number below 1, for example 0, means the buffer holds no stored record, so nothing
            // is sent.
            if ((kostenstelle == null) || (this.AktKostenstelle == null) || (this.AktKostenstelle.ReisekostenStammKostLfdNr < 1)) return; 

            // Edits are written into the grid row before the update, so the list shows them
            // without a reload.
            kostenstelle.CopyFrom(this.AktKostenstelle);

            LohnRequest request                     = new LohnRequest();
            request.ReisekostenStammKost            = AktKostenstelle;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenKost, request);
        }

        public void LoescheKostenstelle(DataReisekostenStammKost kostenstelle)
        {
            if ((kostenstelle == null) || (!MyRadWindow.Confirm("GlobalHeader-KostenstelleLoeschen"))) return;

            LohnRequest request         = new LohnRequest();
            request.ReisekostenStammKost = kostenstelle;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenKost, request);

            // The table is rebuilt from the server instead of removing the row locally.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void SyncKostenstellen()
        {
            // Declining the overwrite prompt returns before any request; the sync request carries
            // no record.
            if (!MyRadWindow.Confirm("GlobalHeader-KostenstellenUeberschreiben"))return;

            LohnRequest request         = new LohnRequest();
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.SyncReisekostenKost, request);

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            this.IsEditEnabled = this.AktKostenstelle != null && this.AktKostenstelle.ReisekostenStammKostLfdNr > 0;
        }

        public void OnPageExit()
        {
            // If nothing is selected, the cast yields null and SaveKostenstelle returns without
            // sending.
            this.SaveKostenstelle(this.Parent.GridKostenstellen.SelectedItem as DataReisekostenStammKost);
        }

        public bool IsEditEnabled { get => this.isEditEnabled; set => SetProperty(ref this.isEditEnabled, value, "IsEditEnabled"); }
        public DataReisekostenStammKost AktKostenstelle { get; set; }
        public RadObservableCollection<DataReisekostenStammKost> TableKostenstellen { get; set; }

        public PageLohnEinstellungenReisekostenKostenstellen Parent { get; set; }
    }
}
