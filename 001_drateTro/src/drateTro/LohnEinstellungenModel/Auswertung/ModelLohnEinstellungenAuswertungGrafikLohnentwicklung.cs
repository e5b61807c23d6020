/*
 * Loads the Grafik-Lohnentwicklung evaluation settings and the list of wage aggregations, staging
 * both in private fields during BeginRefresh and publishing them to the bound tables in
 * EndRefresh. The stored aggregation number is resolved to a DataLohnAggregation that is copied
 * into AktLohnAggregation for display. SelectAggregation opens a picker, stores the choice or 0,
 * saves at once and asks the parent page to reload. OnPageExit saves again, but only after a load
 * that returned an aggregation list. Save always writes the category table back into the settings
 * before sending them.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using System.Collections.Generic;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    /// <summary>
    /// Each refresh is split into a fetch into private fields and a later copy into the bound
    /// objects, so the bound objects change only in EndRefresh.
    /// </summary>
    public class ModelLohnEinstellungenAuswertungGrafikLohnentwicklung
    {
        #region Attribute

        /// <summary>
        /// Staging list filled by BeginRefresh and copied into TableLohnAggregation by EndRefresh.
        /// </summary>
        private List<DataLohnAggregation> _tableLohnAggregation;
        /// <summary>
        /// Staged settings from the last select; stays null when the answer carried none and is
        /// handed to CopyFrom as it is.
        /// </summary>
        private DataLohnAuswertungEinstellungenGrafikLohnentwicklung _aktEinstellungen;
        /// <summary>
        /// Set by BeginRefresh; OnPageExit saves only while it is true.
        /// </summary>
        private bool _geladen;

        #endregion

        #region Konstruktoren

        public ModelLohnEinstellungenAuswertungGrafikLohnentwicklung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungenGrafikLohnentwicklung();
            AktLohnAggregation = new DataLohnAggregation();
            _tableLohnAggregation = new List<DataLohnAggregation>();
            _aktEinstellungen = null;

            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableKategorien = new RadObservableCollection<DataLohnAuswertungEinstellungenGrafikLohnentwicklung.DataKategorie>();
        }
        #endregion

        #region Daten lesen und schreiben

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Staging is emptied before the call, so a part missing from the answer leaves it
                // empty instead of keeping the earlier load.
                _aktEinstellungen = null;
                _tableLohnAggregation.Clear();

                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenGrafikLohnentwicklung, request);
                if (result.LohnAuswertungEinstellungenGrafikLohnentwicklung != null)
                {
                    _aktEinstellungen = result.LohnAuswertungEinstellungenGrafikLohnentwicklung;
                }

                // Every answer carries the aggregation list; a failed call carries none.
                _geladen = result.LohnAggregation != null;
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
                // Contents are replaced, not the collections, so the view keeps the same
                // instances.
                TableLohnAggregation.Clear();
                TableKategorien.Clear();

                TableLohnAggregation.AddRange(_tableLohnAggregation);
                AktEinstellungen.CopyFrom(_aktEinstellungen);

                // Must follow CopyFrom because the table is filled from the settings just copied;
                // Save later copies it back the other way.
                TableKategorien.AddRange(AktEinstellungen.Kategorien);

                AktLohnAggregation.Clear();
                // With no matching number AktLohnAggregation stays cleared; with several matches
                // the last wins. Example: stored number 3 and entries 1 and 3 copy entry 3.
                foreach (var item in _tableLohnAggregation)
                {
                    if (item.DatevLohnAggregationLfdNr == AktEinstellungen.LohnAggregationLfdNr)
                    {
                        AktLohnAggregation.CopyFrom(item);
                    }
                }
            }
        }



        /// <summary>
        /// An empty choice clears the current aggregation and stores 0 as its number.
        /// </summary>
        public void SelectAggregation()
        {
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
            // Saves before the reload so the refresh that follows reads back the aggregation
            // number just written.
            Save();
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void Save()
        {
            AktEinstellungen.Kategorien.Clear();
            // The settings' own category list is replaced by the bound table, so the sent object
            // carries the current table contents.
            AktEinstellungen.Kategorien.AddRange(TableKategorien);

            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungenGrafikLohnentwicklung = AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenGrafikLohnentwicklung, request);

        }

        #endregion

        #region MVVM

        public void OnPageExit()
        {
            if (_geladen == true)
            {
                Save();
            }
        }

        /// <summary>
        /// Rebuilt from the staging list on each EndRefresh; also the list offered by the picker
        /// dialog.
        /// </summary>
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public RadObservableCollection<DataLohnAuswertungEinstellungenGrafikLohnentwicklung.DataKategorie> TableKategorien { get; set; }

        public DataLohnAuswertungEinstellungenGrafikLohnentwicklung AktEinstellungen { get; set; }
        public DataLohnAggregation AktLohnAggregation { get; set; }

        // Parent
        public PageLohnEinstellungenAuswertungGrafikLohnentwicklung Parent { get; set; }



        #endregion


    }
}
