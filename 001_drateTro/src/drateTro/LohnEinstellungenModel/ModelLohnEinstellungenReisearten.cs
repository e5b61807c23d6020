/*
 * Backs the travel-type settings page. BeginRefresh loads all travel types over the web API into a
 * private list, and EndRefresh, run afterwards, copies them into the bound grid collection.
 * Selecting a row reloads it from the server and copies it into AktReiseart, the edit instance the
 * page works on. SaveReiseart copies those edits back into the grid row and sends them.
 * IsEditEnabled follows whether AktReiseart holds a saved record, and insert and delete go
 * straight to the server, with delete then reloading the whole page.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenReisearten : privoRo.Global.BindableBase
    {
        /// <summary>
        /// Initialised from the same result that delivers the travel types in BeginRefresh.
        /// </summary>
        Global.MyZugriffsrechte _zugriffsrechte = null;

        /// <summary>
        /// Staging list between BeginRefresh and EndRefresh.
        /// </summary>
        List<DataReisekostenStammReiseart> _tableReisearten = null;

        public ModelLohnEinstellungenReisearten()
        {
            _tableReisearten = new List<DataReisekostenStammReiseart>();
            _zugriffsrechte = new Global.MyZugriffsrechte();
            AktReiseart = new DataReisekostenStammReiseart();
            TableReisearten = new RadObservableCollection<DataReisekostenStammReiseart>();

            // Stays enabled until the first CheckButtons call sets it from AktReiseart.
            IsEditEnabled = true;

        }

        public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared before loading so a repeated refresh does not add duplicates.
                _tableReisearten.Clear();
                LohnRequest requ = new LohnRequest();
                LohnResult res = WebApi.WebApiLohn.Execute(
                    LohnRequestXamarin.eCommand.SelectAllReisekostenReiseart,
                    requ);
                if (res?.ReisekostenStammReiseart != null)
                {
                    _tableReisearten.AddRange(res.ReisekostenStammReiseart);
                }
                // Init is called even when the request returned nothing.
                _zugriffsrechte.Init(res);
            }
        }
        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableReisearten.Clear();
                // The edit instance is cleared together with the grid, and CheckButtons then
                // recomputes IsEditEnabled from it.
                AktReiseart.Clear();
                TableReisearten.AddRange(_tableReisearten);
                CheckButtons();
             }
        }

        /// <summary>
        /// Inserts an empty travel type for the current mandant, then adds the first returned
        /// record to the grid and selects it; if nothing comes back, the grid is unchanged.
        /// </summary>
        public void NewReiseart()
        {
            LohnRequest requ = new LohnRequest();
            requ.ReisekostenStammReiseart = new DataReisekostenStammReiseart();
            requ.ReisekostenStammReiseart.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            LohnResult res = WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.InsertReisekostenReiseart,
                requ);
            if (res?.ReisekostenStammReiseart != null && res.ReisekostenStammReiseart.Count >= 1)
            {
                DataReisekostenStammReiseart reiseart = res.ReisekostenStammReiseart.FirstOrDefault();
                TableReisearten.Add(reiseart);
                Parent.GridReisearten.SelectedItem = reiseart;
            }
        }
        /// <summary>
        /// A null selection clears AktReiseart and disables editing. Otherwise the grid row is
        /// refreshed in place from the server (keeping its old values if nothing is returned), and
        /// AktReiseart is then filled from it.
        /// </summary>
        public void SelectReiseart(DataReisekostenStammReiseart reiseart)
        {
            if (reiseart == null)
            {
                AktReiseart.Clear();
                CheckButtons();
                return;
            }
            LohnRequest requ = new LohnRequest();
            requ.ReisekostenStammReiseart = reiseart;
            LohnResult res = WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.SelectReisekostenReiseart,
                requ);
            if (res?.ReisekostenStammReiseart != null && res.ReisekostenStammReiseart.Count > 0)
            {
                reiseart.CopyFrom(res.ReisekostenStammReiseart.FirstOrDefault());
            }
            AktReiseart.CopyFrom(reiseart);
            CheckButtons();
        }
        /// <summary>
        /// Copies AktReiseart into the grid row and sends it as an update. Nothing is written if
        /// either is null or if AktReiseart has a number below 1, for example 0 after it was
        /// cleared.
        /// </summary>
        public void SaveReiseart(DataReisekostenStammReiseart reiseart)
        {
            if (reiseart == null)
            {
                return;
            }
            if (AktReiseart == null)
            {
                return;
            }
            if (AktReiseart.ReisekostenStammReiseartLfdNr < 1)
            {
                return;
            }
            reiseart.CopyFrom(AktReiseart);
            LohnRequest requ = new LohnRequest();
            requ.ReisekostenStammReiseart = AktReiseart;
            WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.UpdateReisekostenReiseart,
                requ);
        }
        public void LoescheReiseart(DataReisekostenStammReiseart reiseart)
        {
            if (reiseart == null)
            {
                return;
            }
            // Declining the confirmation leaves everything unchanged.
            if (!MyRadWindow.Confirm("GlobalHeader-ReiseartLoeschen"))
            {
                return;
            }
            LohnRequest requ = new LohnRequest();
            requ.ReisekostenStammReiseart = reiseart;
            WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.RemoveReisekostenReiseart,
                requ);
            // The grid is reloaded through the parent page rather than by removing the row
            // locally.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Enabled only when AktReiseart holds a record with a number above 0.
        /// </summary>
        public void CheckButtons()
        {
            IsEditEnabled =
                (AktReiseart != null &&
                AktReiseart.ReisekostenStammReiseartLfdNr > 0);
        }

        /// <summary>
        /// Passes the selected row, or null when there is none or it is not a travel type; in that
        /// case SaveReiseart does nothing.
        /// </summary>
        public void OnPageExit()
        {
            SaveReiseart(Parent.GridReisearten.SelectedItem as DataReisekostenStammReiseart);
        }

        private bool isEditEnabled;
        public bool IsEditEnabled
        {
            get { return isEditEnabled; }
            set { SetProperty(ref isEditEnabled, value); }
        }

        public DataReisekostenStammReiseart AktReiseart { get; set; }

        public RadObservableCollection<DataReisekostenStammReiseart> TableReisearten { get; set; }

        public drateTro.LohnEinstellungenPages.PageLohnEinstellungenReisearten Parent { get; set; }
    }
}
