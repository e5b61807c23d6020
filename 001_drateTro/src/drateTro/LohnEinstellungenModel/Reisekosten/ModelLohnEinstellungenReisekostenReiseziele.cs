/*
 * Loads travel destinations, destination groups and countries from the payroll web API and shows
 * them in three bound collections. BeginRefresh clears and fills three private lists, and
 * EndRefresh then copies them into the bound collections, so the web call and the collection
 * update happen in separate steps. The create, reload, save and delete methods each send one
 * LohnRequest carrying a single destination. Creating adds the returned row locally and selects
 * it, while deleting asks the parent page for a full refresh instead of removing the row.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Telerik.Windows.Controls.DragDrop;
using System.Collections.Concurrent;


namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenReiseziele : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte = null!;

        /// <summary>
        /// Buffers that BeginRefresh fills and EndRefresh reads. They are kept apart from the bound
        /// collections below.
        /// </summary>
        private List<DataReisekostenStammReiseziel> _tableReiseziele;
        private List<DataReisekostenStammOrt> _tableReiselaender;
        private List<DataReisekostenStammReisezielgruppe> _tableReisezielgruppen;

        /// <summary>
        /// Bound to the page; only EndRefresh refills them, and NewReiseziel appends to
        /// TableReiseziele.
        /// </summary>
        public RadObservableCollection<DataReisekostenStammOrt> TableReiselaender { get; set; }
        public RadObservableCollection<DataReisekostenStammReisezielgruppe> TableReisezielgruppen { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseziel> TableReiseziele { get; set; }

        /// <summary>
        /// Must be set by the page before NewReiseziel, LoescheReiseziel or OnPageExit runs,
        /// because each of them dereferences it.
        /// </summary>
        public PageLohnEinstellungenReisekostenReiseziele Parent { get; set; } = null!;

        public ModelLohnEinstellungenReisekostenReiseziele()
        {
            _tableReiseziele = [];
            _tableReisezielgruppen = [];
            _tableReiselaender = [];
            _zugriffsrechte = new MyZugriffsrechte();

            TableReiseziele = new RadObservableCollection<DataReisekostenStammReiseziel>();
            TableReisezielgruppen = new RadObservableCollection<DataReisekostenStammReisezielgruppe>();
            TableReiselaender = new RadObservableCollection<DataReisekostenStammOrt>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Only a RefreshChildPage action reloads anything; any other action leaves the buffers
            // as they are.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The buffers are cleared before the call, so a null result leaves them empty and
                // EndRefresh then shows empty tables rather than old data.
                _tableReiseziele.Clear();
                _tableReisezielgruppen.Clear();
                _tableReiselaender.Clear();

                LohnRequest request = new LohnRequest();
                // One command returns all three tables together.
                LohnResult? result = drateTro.WebApi.WebApiLohn.Execute(LohnRequest.eCommand.SelectAllReisekostenReiseziele,request);

                // Each table is checked on its own, so a result that lacks one table still fills
                // the others.
                if (result?.ReisekostenStammReiseziel != null)
                {
                    _tableReiseziele.AddRange(result.ReisekostenStammReiseziel);
                }

                if (result?.ReisekostenStammReisezielgruppe != null)
                {
                    _tableReisezielgruppen.AddRange(result.ReisekostenStammReisezielgruppe);
                }

                if (result?.ReisekostenStammOrt != null)
                {
                    _tableReiselaender.AddRange(result.ReisekostenStammOrt);
                }

                _zugriffsrechte.Init(result!);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Each collection is cleared before it is filled, so repeated refreshes never
                // duplicate rows.
                TableReiselaender.Clear();
                TableReiseziele.Clear();
                TableReisezielgruppen.Clear();

                TableReiseziele.AddRange(_tableReiseziele);
                TableReiselaender.AddRange(_tableReiselaender);
                TableReisezielgruppen.AddRange(_tableReisezielgruppen);

                CheckButtons();
            }
        }

        public void NewReiseziel()
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = new DataReisekostenStammReiseziel();
            request.ReisekostenStammReiseziel.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The server creates the record; the only local value sent is the current client's
            // number (Mandant).
            LohnResult? result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenReiseziel, request);
            // If the insert returns no row, the grid and selection stay unchanged.
            if (result?.ReisekostenStammReiseziel == null || result.ReisekostenStammReiseziel.Count < 1) 
                return;

            DataReisekostenStammReiseziel? reiseziel = result.ReisekostenStammReiseziel.FirstOrDefault();

            // The new row is appended locally instead of reloading everything, and is then made
            // the grid's current row.
            TableReiseziele.Add(reiseziel);

            Parent.GridReiseziele.SelectedItem = reiseziel;
        }

        public void SelectReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;
            LohnResult? result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReiseziel, request);
            if (result?.ReisekostenStammReiseziel != null && result.ReisekostenStammReiseziel.Count > 0)
            {
                // Copies the server's first row into the object that was passed in, so the
                // instance already held in TableReiseziele gets fresh values. With no row
                // returned, it keeps its current values.
                reiseziel.CopyFrom(result.ReisekostenStammReiseziel.FirstOrDefault());
            }
            CheckButtons();
        }

        public void SaveReiseziel(DataReisekostenStammReiseziel? reiseziel)
        {
            // Only rows that have a positive running number (LfdNr) are sent to the server. A row
            // with 0 is skipped.
            if (reiseziel == null || reiseziel.ReisekostenStammReisezielLfdNr < 1) return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;
            WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseziel, request);
        }

        public void LoescheReiseziel(DataReisekostenStammReiseziel? reiseziel)
        {
            if (reiseziel == null) return;
            // If the user declines the translated confirmation, no request is sent.
            if (!MyRadWindow.Confirm("GlobalHeader-ReisezielLoeschen")) return;
            
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;
            WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseziel, request);
            
            // The row is not removed locally. The parent page's RefreshData reloads every table
            // through BeginRefresh and EndRefresh.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // Saves the grid's current row when the page is left. If the selection is empty or of
            // another type, `as` yields null and the save is skipped.
            SaveReiseziel(Parent.GridReiseziele.SelectedItem as DataReisekostenStammReiseziel);
        }
    }
}
