/*
 * Keeps a grid of travel-type records (DataReisekostenStammReiseart) for the current mandant in
 * step with the server through WebApiLohn commands, with a separate editing copy in AktReiseart.
 * BeginRefresh loads every record into a private buffer and sets the access rights from the
 * result. EndRefresh then empties the bound table and the editing copy and fills the table from
 * that buffer, so EndRefresh has to follow BeginRefresh for the same action. Selecting a row
 * fetches it again from the server into both the row and AktReiseart. Saving copies AktReiseart
 * back into the row and sends an update, and deleting ends with a parent-page refresh that runs
 * the Begin/End cycle again.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using drateTro.Session;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisearten : BindableBase
    {
        /// <summary>
        /// Filled from the list result in BeginRefresh, including when that result is null.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();

        /// <summary>
        /// Buffer that BeginRefresh fills and EndRefresh reads, kept apart from the bound
        /// TableReisearten.
        /// </summary>
        private List<DataReisekostenStammReiseart> _tableReisearten = new List<DataReisekostenStammReiseart>();

        /// <summary>
        /// Starts with an empty editing record so bindings have a target, and editing stays enabled
        /// until the first CheckButtons call.
        /// </summary>
        public ModelLohnEinstellungenReisearten()
        {
            AktReiseart = new DataReisekostenStammReiseart();
            TableReisearten = new Telerik.Windows.Data.RadObservableCollection<DataReisekostenStammReiseart>();
            IsEditEnabled = true;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            //---------------------------------------------------
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared first, so a failed or empty load leaves an empty list instead of rows
                // from the previous load.
                _tableReisearten.Clear();
                LohnRequest request = new();
                LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenReiseart, request);
                if(result?.ReisekostenStammReiseart != null)
                {
                    _tableReisearten.AddRange(result.ReisekostenStammReiseart);
                }

                _zugriffsrechte.Init(result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            //---------------------------------------------------
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableReisearten.Clear();
                // The editing copy is reset because no row is selected after a reload.
                AktReiseart.Clear();
                TableReisearten.AddRange(_tableReisearten);
                CheckButtons();
            }
        }

        public void NewReiseart()
        {
            LohnRequest request = new()
            {
                ReisekostenStammReiseart = new DataReisekostenStammReiseart()
            };
            request.ReisekostenStammReiseart.FkMandantLfdNr = MySession.AktMandant!.MandantLfdNr;
            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenReiseart, request);

            // With a null result or no returned row, nothing is added to the grid.
            if(result?.ReisekostenStammReiseart == null || result.ReisekostenStammReiseart.Count < 1)
            {
                return;
            }

            DataReisekostenStammReiseart dataReiseart = result.ReisekostenStammReiseart.FirstOrDefault()!;
            TableReisearten.Add(dataReiseart);
            // The new server row becomes the grid's selected item; Parent must be set by this
            // point.
            Parent!.GridReisearten.SelectedItem = dataReiseart;
        }

        /// <summary>
        /// With null, only the editing copy is cleared. Otherwise the server copy overwrites the
        /// grid row and is then copied into AktReiseart. If the server returns no row, the row's
        /// current values are used as they are.
        /// </summary>
        public void SelectReiseart(DataReisekostenStammReiseart reiseart)
        {
            if(reiseart == null)
            {
                AktReiseart.Clear();
                CheckButtons();
                return;
            }

            LohnRequest request = new()
            {
                ReisekostenStammReiseart = reiseart
            };
            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenReiseart, request);
            if (result?.ReisekostenStammReiseart != null && result.ReisekostenStammReiseart.Count > 0)
            {
                reiseart.CopyFrom(result.ReisekostenStammReiseart.FirstOrDefault());
            }
            AktReiseart.CopyFrom(reiseart);
            CheckButtons();
        }

        public void SaveReiseart(DataReisekostenStammReiseart reiseart)
        {
            // Skips a record that has no positive number, for example right after the editing copy
            // was cleared.
            if(reiseart == null || AktReiseart == null || AktReiseart.ReisekostenStammReiseartLfdNr < 1)
            {
                return;
            }

            // The grid row takes the edits before the update is sent, so the grid shows them
            // whatever the server answers. The code does not check that reiseart is the row
            // AktReiseart came from.
            reiseart.CopyFrom(AktReiseart);

            LohnRequest request = new()
            {
                ReisekostenStammReiseart = AktReiseart
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenReiseart, request);
        }

        public void LoescheReiseart(DataReisekostenStammReiseart reiseart)
        {
            if (reiseart == null || !MyRadWindow.Confirm("GlobalHeader-ReiseartLoeschen"))
            {
                return;
            }

            LohnRequest request = new()
            {
                ReisekostenStammReiseart = reiseart
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenReiseart, request);

            // After the delete, the whole list is reloaded rather than the row being removed
            // locally.
            Parent!.ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Editing is allowed only for a record whose number is greater than 0.
            IsEditEnabled = AktReiseart != null && AktReiseart.ReisekostenStammReiseartLfdNr > 0;
        }

        //-----------------------------------------------------------
        // Bringt die Seite in einen ordentlichen Exit-Zustand
        //-----------------------------------------------------------
        public void OnPageExit()
        {
            // The as-cast gives null when nothing is selected, and SaveReiseart then does nothing.
            SaveReiseart(Parent!.GridReisearten.SelectedItem as DataReisekostenStammReiseart);
        }

        private bool isEditEnabled;

        public bool IsEditEnabled
        {
            get { return isEditEnabled; }
            set { SetProperty(ref isEditEnabled, value); }
        }

        public DataReisekostenStammReiseart AktReiseart
        {
            get;
            set;
        }

        public Telerik.Windows.Data.RadObservableCollection<DataReisekostenStammReiseart> TableReisearten
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the page; NewReiseart, LoescheReiseart and OnPageExit dereference it without
        /// checking.
        /// </summary>
        public PageLohnEinstellungenReisearten? Parent
        {
            get;
            set;
        }
    }
}
