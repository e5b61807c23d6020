/*
 * View model for the list of data sources used in data matching. BeginRefresh loads every data
 * source on a child page refresh, and EndRefresh refills the bound table from that reply. New
 * inserts an empty source for the current client group and selects it in the parent page's grid.
 * Select reloads a row in place, Save updates it, and delete asks for confirmation and then
 * reloads the whole list. OnPageExit saves whichever grid row is selected, so Parent must be set
 * before NewDatenquelle, LoescheDatenquelle or OnPageExit are called.
 */
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using drateTro.Session;
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using Telerik.Windows.Data;
using drateTro.LohnEinstellungenPages;
using privoRo.Lohn.Datenabgleich;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;

namespace drateTro.LohnEinstellungenModel.Datenabgleich
{
    public class ModelLohnEinstellungenDatenabgleichDatenquelle : BindableBase
    {
        //-------------------------------------------------------->

        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Reply kept from BeginRefresh for EndRefresh and cleared at the start of every
        /// BeginRefresh.
        /// </summary>
        private LohnResult _result;

        //-------------------------------------------------------->

        public ModelLohnEinstellungenDatenabgleichDatenquelle()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            this.TableDatenquellen = new RadObservableCollection<DataLohnDatenabgleichDatenquelle>();
        }

        //-------------------------------------------------------->

        #region Refresh

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // Only the child page refresh loads this list; other actions leave the table
            // unchanged.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichStammDatenquelle, request);

                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The table is cleared before it is refilled, so a failed or empty reply leaves it
                // empty instead of duplicating rows.
                this.TableDatenquellen.Clear();
                if (_result?.LohnDatenabgleichDatenquelle != null)
                {
                    this.TableDatenquellen.AddRange(_result.LohnDatenabgleichDatenquelle);
                }

                this.CheckButtons();
            }
        }

        #endregion

        #region Verhalten

        public void NewDatenquelle()
        {
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDatenquelle = new DataLohnDatenabgleichDatenquelle();
            // The new source is tied to the client group of the current session.
            request.LohnDatenabgleichDatenquelle.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDatenabgleichStammDatenquelle, request);
            // If no row comes back, nothing is added and the grid selection stays as it was.
            if (result?.LohnDatenabgleichDatenquelle == null || result.LohnDatenabgleichDatenquelle.Count < 1)
            {
                return;
            }

            // The server-created row, with its assigned record number, is the one shown and
            // selected.
            DataLohnDatenabgleichDatenquelle datenquelle = result.LohnDatenabgleichDatenquelle.FirstOrDefault();

            this.TableDatenquellen.Add(datenquelle);

            // Making it the grid selection also makes it the row that OnPageExit saves.
            this.Parent.GridDatenquellen.SelectedItem = datenquelle;
        }

        public void SelectDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDatenquelle = datenquelle;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichStammDatenquelle, request);
            if (result?.LohnDatenabgleichDatenquelle != null && result.LohnDatenabgleichDatenquelle.Count > 0)
            {
                // Copies into the passed object rather than replacing it, so the grid row instance
                // shows the reloaded values.
                datenquelle.CopyFrom(result.LohnDatenabgleichDatenquelle.FirstOrDefault());
            }

            this.CheckButtons();
        }
        public void SaveDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            // Rows without a stored record number are skipped.
            if (datenquelle == null || datenquelle.BridalorDatenabgleichDatenquelleLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDatenquelle = datenquelle;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDatenabgleichStammDatenquelle, request);
        }

        public void LoescheDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            // The confirmation prompt comes last, so the user is not asked about a null or unsaved
            // row.
            if (datenquelle == null || datenquelle.BridalorDatenabgleichDatenquelleLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-DatenquelleLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDatenquelle = datenquelle;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDatenabgleichStammDatenquelle, request);

            // The list is reloaded from the server instead of having the row removed locally.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #endregion

        //-------------------------------------------------------->

        #region Members

        public RadObservableCollection<DataLohnDatenabgleichDatenquelle> TableDatenquellen { get; set; }

        #endregion

        //-------------------------------------------------------->

        #region Globale Funktionen

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // The as-cast gives null when nothing or another type is selected, and SaveDatenquelle
            // ignores null.
            this.SaveDatenquelle(this.Parent.GridDatenquellen.SelectedItem as DataLohnDatenabgleichDatenquelle);
        }

        #endregion

        //-------------------------------------------------------->

        #region Parent

        public PageLohnEinstellungenDatenabgleichDatenquelle Parent { get; set; }

        #endregion
    }
}
