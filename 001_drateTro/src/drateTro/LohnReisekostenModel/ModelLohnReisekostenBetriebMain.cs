/*
 * Backs a travel-expense page that lists a client's employees, shows the trips of the selected
 * employee, and opens dialogs to create, edit or delete a trip. Work runs in two steps.
 * BeginRefresh matches the BackgroundWorker DoWork signature: it calls the web API for the current
 * Action and only fills private staging lists and result fields. EndRefresh then moves that data
 * into the bound collections or opens a dialog. Action must therefore stay unchanged between the
 * two calls. User actions update AktMitarbeiter or AktReise and pass the next Action to
 * Parent.RefreshData, which starts the cycle again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenModel
{
    public class ModelLohnReisekostenBetriebMain
    {
        /// <summary>
        /// Staging lists written by BeginRefresh. The bound Table collections are touched only in
        /// EndRefresh, so the server calls never change them directly.
        /// </summary>
        private List<privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste> _tableMitarbeiter { get; set; }
        private List<privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase> _tableReisen { get; set; }
        /// <summary>
        /// Results of the insert and read-trip calls. BeginRefresh resets both at its start, so
        /// EndRefresh never sees a result left over from an earlier pass.
        /// </summary>
        private privoRo.Lohn.LohnResult _resultReisekostenNew = null;
        private privoRo.Lohn.LohnResult _resultReisekostenEdit = null;
        /// <summary>
        /// Access rights, reinitialised from the result of each list request.
        /// </summary>
        private drateTro.Global.MyZugriffsrechte _zugriffsrechte = null;

        public privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste AktMitarbeiter { get; set; }
        public privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase AktReise { get; set; }

        /// <summary>
        /// Selects the branch that both BeginRefresh and EndRefresh take. Unknown matches no
        /// branch, so with it both methods do nothing.
        /// </summary>
        public enum eAction
        {
            Unknown = 0,
            RefreshMandant = 1,
            RefreshMitarbeiter = 2,
            ReiseNew = 3,
            ReiseEdit = 4
        }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste> TableMitarbeiter { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase> TableReisen { get; set; }

        public drateTro.LohnReisekostenPages.PageLohnReisekostenBetriebMain Parent { get; set; }
        public eAction Action { get; set; }

        public ModelLohnReisekostenBetriebMain()
        {
            this._tableMitarbeiter = new List<privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste>();
            this._tableReisen = new List<privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase>();
            this._zugriffsrechte = new Global.MyZugriffsrechte();

            this._resultReisekostenNew = null;
            this._resultReisekostenEdit = null;

            this.TableMitarbeiter = new RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste>();
            this.TableReisen = new RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase>();

            // The selection objects are created once and then changed in place through Clear and
            // CopyFrom, so the rest of the class never sees them as null.
            this.AktMitarbeiter = new privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste();
            this.AktReise = new privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase();
        }

        public void BeginRefresh(object sender, DoWorkEventArgs e)
        {
            this._resultReisekostenNew = null;
            this._resultReisekostenEdit = null;

            if (this.Action == eAction.RefreshMandant)
            {
                // Loading a new client clears the trips as well as the employees, because the old
                // trips belong to the previous client's employees.
                this._tableMitarbeiter.Clear();
                this._tableReisen.Clear();

                privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
                privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.Reisekosten_ReadMitarbeiterListe, request);

                // If the call returns no result or no list, the staging list stays empty and the
                // page shows no employees.
                if (result?.ReisekostenMitarbeiterliste != null)
                    this._tableMitarbeiter.AddRange(result.ReisekostenMitarbeiterliste);

                this._zugriffsrechte.Init(result);
            }

            if (this.Action == eAction.RefreshMitarbeiter)
            {
                this._tableReisen.Clear();

                privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
                // The employee number comes from AktMitarbeiter, which SelectMitarbeiter copied in
                // before it requested this refresh.
                request.InternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;

                privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.Reisekosten_ReadListReisen, request);

                if (result?.ReisekostenReisen != null)
                    this._tableReisen.AddRange(result.ReisekostenReisen);

                this._zugriffsrechte.Init(result);
            }

            if (this.Action == eAction.ReiseNew)
            {
                privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
                // Sends the trip basics that NewReise copied from its dialog, together with the
                // employee key it set.
                request.ReisekostenInsertReise = this.AktReise;
                this._resultReisekostenNew = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.Reisekosten_InsertReise, request);
            }

            if (this.Action == eAction.ReiseEdit)
            {
                privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
                // Reads the full trip by its key. EndRefresh expects the trip in the result's
                // ReisekostenInsertReise field.
                request.QueryParamKey1 = this.AktReise.ReisekostenReiseStammLfdNr;
                this._resultReisekostenEdit = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.Reisekosten_READ_Reise, request);
            }
        }

        public void EndRefresh()
        {
            if (this.Action == eAction.RefreshMandant)
            {
                this.TableMitarbeiter.Clear();
                this.TableReisen.Clear();

                // A new client invalidates both selections. TableReisen stays empty until an
                // employee is selected.
                this.AktMitarbeiter.Clear();
                this.AktReise.Clear();

                this.TableMitarbeiter.AddRange(this._tableMitarbeiter);
            }

            if (this.Action == eAction.RefreshMitarbeiter)
            {
                // The trip selection is cleared because the newly loaded trips may no longer
                // contain the trip that was selected before.
                this.AktReise.Clear();
                this.TableReisen.Clear();

                this.TableReisen.AddRange(this._tableReisen);
            }

            if (this.Action == eAction.ReiseNew)
            {
                // Returns without a dialog or reload when the insert returned no trip or a key
                // below 1, for example 0.
                if (this._resultReisekostenNew?.ReisekostenInsertReise == null || this._resultReisekostenNew.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                    return;

                ModelReise model1 = new ModelReise();
                model1.Init(this._resultReisekostenNew, true);

                LohnReisekostenPages.DlgReiseNeu dlg = new LohnReisekostenPages.DlgReiseNeu(model1);
                dlg.ShowDialog();

                // After the dialog closes, the trips of the current employee are loaded again so
                // the list shows the new trip.
                this.Parent.RefreshData(eAction.RefreshMitarbeiter);
            }

            if (this.Action == eAction.ReiseEdit)
            {
                // The same guard as for a new trip, applied to the result of the read call.
                if (this._resultReisekostenEdit?.ReisekostenInsertReise == null || this._resultReisekostenEdit.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                    return;

                ModelReise model1 = new ModelReise();
                model1.Init(this._resultReisekostenEdit, true);

                ModelReiseBearbeiten model2 = new ModelReiseBearbeiten(model1);
                model2.Init(this._resultReisekostenEdit);

                LohnReisekostenPages.DlgReiseBearbeiten dlg = new LohnReisekostenPages.DlgReiseBearbeiten(model1);
                dlg.ShowDialog();

                this.Parent.RefreshData(eAction.RefreshMitarbeiter);
            }
        }

        public void SelectMitarbeiter(privoRo.Lohn.Reisekosten.DataReisekostenMitarbeiterliste data)
        {
            // Clearing the selection does not trigger a reload, so TableReisen keeps the trips it
            // already shows.
            if (data == null)
            {
                this.AktMitarbeiter.Clear();
            }
            else
            {
                this.AktMitarbeiter.CopyFrom(data);
                this.Parent.RefreshData(eAction.RefreshMitarbeiter);
            }
        }

        public void NewReise()
        {
            // Returns when the selected employee's number is below 1, for example 0 after Clear,
            // so no trip is created without an employee.
            if (this.AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr < 1)
                return;

            LohnReisekostenPages.DlgReiseNeuBasisdaten dlg = new LohnReisekostenPages.DlgReiseNeuBasisdaten(this.AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr);
            dlg.ShowDialog();

            // A null AktReise from the dialog leads to an early return, and nothing is sent to the
            // server.
            if (dlg.AktReise == null)
                return;

            this.AktReise.CopyFrom(dlg.AktReise);
            // The foreign key is set after CopyFrom so that a value copied from the dialog cannot
            // replace the selected employee.
            this.AktReise.FkInternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
            this.Parent.RefreshData(eAction.ReiseNew);
        }

        public void RemoveReise(privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase aktReise)
        {
            if (aktReise == null || aktReise.ReisekostenReiseStammLfdNr < 1)
                return;

            // A trip marked as committed is not deleted. The user only sees an alert for the given
            // text key.
            if (aktReise.IsFestgeschrieben)
            {
                drateTro.TelerikExtensions.MyRadWindow.Alert("GlobalHeader-FehlerReiseFestgeschrieben", false);
                return;
            }

            if (!drateTro.TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-ReiseLoeschen", false))
                return;

            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.PrimaryKey = aktReise.ReisekostenReiseStammLfdNr;
            // The delete result is not checked. The trip list is reloaded whatever the server
            // returned.
            WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.Reisekosten_DELETE_Reise, request);

            this.Parent.RefreshData(eAction.RefreshMitarbeiter);
        }

        public void OnPageExit()
        {
        }
    }
}
