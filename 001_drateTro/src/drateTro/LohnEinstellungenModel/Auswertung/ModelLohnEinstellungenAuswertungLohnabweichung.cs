/*
 * Loads the Lohnabweichung evaluation settings and the list of wage aggregations, keeps them in
 * private fields during BeginRefresh and copies them into the bound tables in EndRefresh. The
 * aggregation named by the stored number is copied into AktLohnAggregation so the page can show
 * it. SelectAggregation lets the user pick one in a dialog, writes the choice or 0, saves
 * immediately and has the parent page reload. On page exit the settings are saved once more,
 * provided the last load returned an aggregation list, and every save first writes the category
 * table back into the settings.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnModel;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using System.Collections.Generic;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    /// <summary>
    /// Bound objects are touched only in EndRefresh and SelectAggregation; BeginRefresh works on
    /// private fields alone.
    /// </summary>
    public class ModelLohnEinstellungenAuswertungLohnabweichung
    {
        #region Attribute

        /// <summary>
        /// Filled by BeginRefresh, then copied into TableLohnAggregation by EndRefresh.
        /// </summary>
        private List<DataLohnAggregation> _tableLohnAggregation;
        /// <summary>
        /// Settings from the last select, or null when the answer had none; EndRefresh passes it to
        /// CopyFrom unchanged.
        /// </summary>
        private DataLohnAuswertungEinstellungenLohnabweichung _aktEinstellungen;
        /// <summary>
        /// True only after a load whose answer held an aggregation list; OnPageExit saves only
        /// then.
        /// </summary>
        private bool _geladen;

        #endregion

        #region Konstruktoren

        public ModelLohnEinstellungenAuswertungLohnabweichung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungenLohnabweichung();
            AktLohnAggregation = new DataLohnAggregation();
            _tableLohnAggregation = new List<DataLohnAggregation>();
            _aktEinstellungen = null;

            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableKategorien = new RadObservableCollection<DataLohnAuswertungEinstellungenLohnabweichung.DataKategorieAbweichung>();
        }
        #endregion

        #region Daten lesen und schreiben

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both staging fields are cleared first so nothing from an earlier load survives a
                // partial answer.
                _aktEinstellungen = null;
                _tableLohnAggregation.Clear();

                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnabweichung, request);
                if (result.LohnAuswertungEinstellungenLohnabweichung != null)
                {
                    _aktEinstellungen = result.LohnAuswertungEinstellungenLohnabweichung;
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
                // Clears and refills the existing collections so the view keeps binding to the
                // same instances.
                TableLohnAggregation.Clear();
                TableKategorien.Clear();

                TableLohnAggregation.AddRange(_tableLohnAggregation);
                AktEinstellungen.CopyFrom(_aktEinstellungen);

                // Reads the categories from the settings copied one line earlier, so the order of
                // these two steps matters.
                TableKategorien.AddRange(AktEinstellungen.Kategorien);

                AktLohnAggregation.Clear();
                // No match leaves AktLohnAggregation cleared; several matches leave the last one.
                // Example: stored number 2 with entries 2 and 5 copies entry 2.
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
        /// Choosing nothing clears the current aggregation and writes 0 as the stored number.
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
            // The save comes first so the reload that follows picks up the new aggregation number.
            Save();
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void Save()
        {
            // Replaces the settings' categories with the bound table so the update carries what
            // the page currently shows.
            AktEinstellungen.Kategorien.Clear();
            AktEinstellungen.Kategorien.AddRange(TableKategorien);

            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungenLohnabweichung = AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLohnabweichung, request);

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
        /// Refilled on each EndRefresh and handed to the picker dialog as its choices.
        /// </summary>
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public RadObservableCollection<DataLohnAuswertungEinstellungenLohnabweichung.DataKategorieAbweichung> TableKategorien { get; set; }

        public DataLohnAuswertungEinstellungenLohnabweichung AktEinstellungen { get; set; }
        public DataLohnAggregation AktLohnAggregation { get; set; }

        // Parent
        public PageLohnEinstellungenAuswertungLohnabweichung Parent { get; set; }



        #endregion


    }
}
