/*
 * Loads and saves the settings for the wage development chart evaluation, together with the wage
 * aggregations the user can choose from. BeginRefresh fetches both from the server into private
 * fields. EndRefresh then moves them into the bound collections and into AktEinstellungen and
 * AktLohnAggregation, so the two must run in that order for the same action. SelectAggregation
 * lets the user pick an aggregation, stores its number, saves and asks the parent page to reload.
 * Save writes the category table back into the settings before sending them.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using System.Collections.Generic;
using System.Windows;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenAuswertungGrafikLohnentwicklung
    {
        #region constructor
        public ModelLohnEinstellungenAuswertungGrafikLohnentwicklung()
        {
            // AktEinstellungen and AktLohnAggregation are created once and later filled through
            // CopyFrom, so anything bound to these instances stays attached across refreshes.
            AktEinstellungen = new DataLohnAuswertungEinstellungenGrafikLohnentwicklung();
            AktLohnAggregation = new DataLohnAggregation();

            _tableLohnAggregation = new List<DataLohnAggregation>();
            _aktEinstellungen = null;

            TableLohnAggregation = new Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation>();
            TableKategorien = new Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungenGrafikLohnentwicklung.DataKategorie>();

        }
        #endregion

        #region refresh
        /// <summary>
        /// Only RefreshChildPage does any work; any other action leaves the staged data from the
        /// last run untouched.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The staging fields are reset first, so a response without settings or
                // aggregations leaves them null or empty instead of holding the previous load.
                _aktEinstellungen = null;
                _tableLohnAggregation.Clear();

                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenGrafikLohnentwicklung, request);
                if (result.LohnAuswertungEinstellungenGrafikLohnentwicklung != null)
                {
                    _aktEinstellungen = result.LohnAuswertungEinstellungenGrafikLohnentwicklung;
                }

                if (result.LohnAggregation != null)
                {
                    _tableLohnAggregation.AddRange(result.LohnAggregation);
                }
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The bound tables are cleared and refilled rather than replaced, so the view
                // keeps the same collection instances.
                TableLohnAggregation.Clear();
                TableKategorien.Clear();

                TableLohnAggregation.AddRange(_tableLohnAggregation);
                AktEinstellungen.CopyFrom(_aktEinstellungen);
                // The categories are read after CopyFrom, so they come from the freshly loaded
                // settings.
                TableKategorien.AddRange(AktEinstellungen.Kategorien);

                // The current aggregation is cleared before the search. If no row has the stored
                // number, for example LohnAggregationLfdNr 0 with no row numbered 0, it stays
                // empty. If several rows match, the last one copied wins.
                AktLohnAggregation.Clear();
                foreach (DataLohnAggregation zeile in _tableLohnAggregation)
                {
                    if (zeile.DatevLohnAggregationLfdNr == AktEinstellungen.LohnAggregationLfdNr)
                    {
                        AktLohnAggregation.CopyFrom(zeile);
                    }
                }



                return;

            }
        }

        #endregion
        #region fields
        /// <summary>
        /// These hold the server response between BeginRefresh and EndRefresh; only EndRefresh
        /// copies them into the public properties.
        /// </summary>
        private List<DataLohnAggregation> _tableLohnAggregation;
        private DataLohnAuswertungEinstellungenGrafikLohnentwicklung _aktEinstellungen;
        #endregion

        #region properties
        public Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungenGrafikLohnentwicklung.DataKategorie> TableKategorien { get; set; }
        public DataLohnAuswertungEinstellungenGrafikLohnentwicklung AktEinstellungen { get; set; }

        public DataLohnAggregation AktLohnAggregation { get; set; }

        /// <summary>
        /// Must be set before SelectAggregation is called, because that method goes through
        /// Parent.ParentPage to reload.
        /// </summary>
        public PageLohnEinstellungenAuswertungGrafikLohnentwicklung Parent { get; set; }
        #endregion

        #region AktionenAggregation
        public void SelectAggregation()
        {
            // The dialog receives the bound table and the current aggregation. A null Auswahl
            // after it closes removes the aggregation and stores 0 as its number.
            DlgLohnAggregationAuswaehlen dlg = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {

                AktLohnAggregation.CopyFrom(dlg.Auswahl);
                AktEinstellungen.LohnAggregationLfdNr = AktLohnAggregation.DatevLohnAggregationLfdNr;


            }
            else
            {
                AktLohnAggregation.Clear();
                AktEinstellungen.LohnAggregationLfdNr = 0;

            }
            // Save runs before the reload is requested, so the new aggregation number has already
            // been sent when the page refreshes.
            Save();
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        private void Save()
        {
            // Categories live in TableKategorien while the page is open and are copied back here,
            // so the request carries the user's edits.
            AktEinstellungen.Kategorien.Clear();
            AktEinstellungen.Kategorien.AddRange(TableKategorien);

            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungenGrafikLohnentwicklung = AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenGrafikLohnentwicklung, request);
        }
        #endregion
        #region Page
        public void OnPageExit()
        {
            Save();
        }
        #endregion
    }
}
