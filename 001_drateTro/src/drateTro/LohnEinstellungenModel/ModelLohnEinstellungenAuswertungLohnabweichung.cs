/*
 * Loads and saves the settings for the wage deviation evaluation and the wage aggregations they
 * can point to. BeginRefresh fetches settings and aggregations from the server into private
 * fields. EndRefresh refills the bound tables, copies the settings into AktEinstellungen and looks
 * up the aggregation whose number is stored there. SelectAggregation and OnPageExit both call
 * Save, which first copies the edited deviation categories back into the settings. After a
 * selection, Save is followed by a reload through the parent page.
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
    public class ModelLohnEinstellungenAuswertungLohnabweichung
    {
        #region constructor
        public ModelLohnEinstellungenAuswertungLohnabweichung()
        {
            // These objects are built once and only refilled by CopyFrom or Clear later, so
            // bindings to them keep working after each refresh.
            AktEinstellungen = new DataLohnAuswertungEinstellungenLohnabweichung();
            AktLohnAggregation = new DataLohnAggregation();

            _tableLohnAggregation = new List<DataLohnAggregation>();
            _aktEinstellungen = null;

            TableLohnAggregation = new Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation>();
            TableKategorien = new Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungenLohnabweichung.DataKategorieAbweichung>();

        }
        #endregion

        #region refresh
        /// <summary>
        /// Nothing happens unless the action is RefreshChildPage.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing first means a response with no settings or no aggregations leaves null
                // or an empty list, not the data from the previous load.
                _aktEinstellungen = null;
                _tableLohnAggregation.Clear();

                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnabweichung, request);
                if (result.LohnAuswertungEinstellungenLohnabweichung != null)
                {
                    _aktEinstellungen = result.LohnAuswertungEinstellungenLohnabweichung;
                }

                if (result.LohnAggregation != null)
                {
                    _tableLohnAggregation.AddRange(result.LohnAggregation);
                }
            }
        }
        /// <summary>
        /// Must follow BeginRefresh for the same action, since it reads only what BeginRefresh
        /// staged.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableLohnAggregation.Clear();
                TableKategorien.Clear();

                TableLohnAggregation.AddRange(_tableLohnAggregation);
                AktEinstellungen.CopyFrom(_aktEinstellungen);
                // The category table is filled from AktEinstellungen after CopyFrom, so it shows
                // the categories of the settings just loaded.
                TableKategorien.AddRange(AktEinstellungen.Kategorien);

                // Cleared before the search: with no matching number the aggregation stays empty,
                // and with several matches the last copied row remains.
                AktLohnAggregation.Clear();
                foreach (DataLohnAggregation zeile in _tableLohnAggregation)
                {
                    if (zeile.DatevLohnAggregationLfdNr == AktEinstellungen.LohnAggregationLfdNr)
                    {
                        AktLohnAggregation.CopyFrom(zeile);
                    }

                }

            }
        }

        #endregion
        #region fields
        /// <summary>
        /// Staging buffers filled in BeginRefresh and read in EndRefresh; the public properties are
        /// never changed in BeginRefresh.
        /// </summary>
        private List<DataLohnAggregation> _tableLohnAggregation;
        private DataLohnAuswertungEinstellungenLohnabweichung _aktEinstellungen;
        #endregion

        #region properties
        public Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungenLohnabweichung.DataKategorieAbweichung> TableKategorien { get; set; }
        public DataLohnAuswertungEinstellungenLohnabweichung AktEinstellungen { get; set; }

        public DataLohnAggregation AktLohnAggregation { get; set; }

        /// <summary>
        /// SelectAggregation dereferences Parent.ParentPage, so this has to be assigned before that
        /// method runs.
        /// </summary>
        public PageLohnEinstellungenAuswertungLohnabweichung Parent { get; set; }
        #endregion

        #region AktionenAggregation
        public void SelectAggregation()
        {
            DlgLohnAggregationAuswaehlen dlg = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
            dlg.ShowDialog();
            // A null Auswahl, such as after closing the dialog without a choice, clears the
            // aggregation and stores 0.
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
            // The settings are sent before the reload is requested, so the refresh happens after
            // the new number has been sent.
            Save();
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        private void Save()
        {
            // The bound category table is written back into the settings here, so edits made in
            // the grid go out with the request.
            AktEinstellungen.Kategorien.Clear();
            AktEinstellungen.Kategorien.AddRange(TableKategorien);

            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungenLohnabweichung = AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLohnabweichung, request);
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
