/*
 * Loads and saves the settings for the per-employee wage development evaluation, which refer to
 * one wage aggregation and one absence category. BeginRefresh stores the server response in
 * _result. EndRefresh copies the settings, refills both lookup tables and resolves the two stored
 * numbers into AktLohnAggregation and AktLohnFehlzeitenKategorie. Choosing an aggregation saves at
 * once and triggers a reload through the parent page. Choosing an absence category only changes
 * memory and is sent by the next Save.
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


namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenAuswertungMitarbeiterLohnentwicklung : BindableBase
    {
        #region constructor
        public ModelLohnEinstellungenAuswertungMitarbeiterLohnentwicklung()
        {
            // These three objects are kept for the model's lifetime and refilled in place, so
            // controls bound to them need no rebinding.
            AktEinstellungen = new DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung();
            AktLohnAggregation = new DataLohnAggregation();
            AktLohnFehlzeitenKategorie = new DataLohnFehlzeitenKategorie();

            TableLohnAggregation = new Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation>();
            TableLohnFehlzeiten = new Telerik.Windows.Data.RadObservableCollection<DataLohnFehlzeitenKategorie>();
        }
        #endregion
        #region properties
        public Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnFehlzeitenKategorie> TableLohnFehlzeiten { get; set; }

        public DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung AktEinstellungen { get; set; }

        public DataLohnFehlzeitenKategorie AktLohnFehlzeitenKategorie { get; set; }
        public DataLohnAggregation AktLohnAggregation { get; set; }
        public PageLohnEinstellungenAuswertungMitarbeiterLohnentwicklung Parent { get; set; }
        #endregion

        #region refresh
        /// <summary>
        /// Reset to null on every BeginRefresh and filled only for RefreshChildPage, so EndRefresh
        /// sees only the latest response.
        /// </summary>
        private LohnResult _result;
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {

                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenPersonalakteLohnentwicklung, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The settings are cleared before the new response is copied in, so old values are
                // removed first.
                AktEinstellungen.Clear();
                AktEinstellungen.CopyFrom(_result?.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung);
                TableLohnAggregation.Clear();
                TableLohnFehlzeiten.Clear();

                // A missing response or list leaves the corresponding table empty after the Clear
                // calls above.
                if (_result?.LohnAggregation != null)
                {
                    TableLohnAggregation.AddRange(_result.LohnAggregation);
                }

                if (_result?.LohnFehlzeitenKategorie != null)
                {
                    TableLohnFehlzeiten.AddRange(_result.LohnFehlzeitenKategorie);
                }

                // The last table row with the stored aggregation number becomes current. If none
                // has it, the current aggregation stays cleared.
                AktLohnAggregation.Clear();
                foreach (DataLohnAggregation zeile in TableLohnAggregation)
                {
                    if (zeile.DatevLohnAggregationLfdNr == AktEinstellungen.LohnAggregationLfdNr)
                    {
                        AktLohnAggregation.CopyFrom(zeile);
                    }
                }

                // Same rule for absences: cleared first, then filled from the last row whose
                // number equals LohnFehlzeitenKategorieLfdNr.
                AktLohnFehlzeitenKategorie.Clear();
                foreach (DataLohnFehlzeitenKategorie zeile in TableLohnFehlzeiten)
                {
                    if (zeile.DatevLohnFehlzeitenKategorieLfdNr == AktEinstellungen.LohnFehlzeitenKategorieLfdNr)
                    {
                        AktLohnFehlzeitenKategorie.CopyFrom(zeile);
                    }
                }
            }

        }
        #endregion

        #region AktionenAggregation
        public void SelectAggregation()
        {
            DlgLohnAggregationAuswaehlen dlg = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
            dlg.ShowDialog();
            // Without a selection the aggregation is cleared and its number set to 0.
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
            // Save comes before the reload request, and Parent must already be set, because
            // Parent.ParentPage is dereferenced here.
            Save();
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        #endregion

        #region AktionenFehlzeiten
        /// <summary>
        /// Unlike SelectAggregation, this does not save or reload; the new number goes out with the
        /// next Save from SelectAggregation or OnPageExit.
        /// </summary>
        public void SelectFehlzeiten()
        {
            DlgLohnFehlzeitenAuswaehlen dlg = new DlgLohnFehlzeitenAuswaehlen(TableLohnFehlzeiten, AktLohnFehlzeitenKategorie);
            dlg.ShowDialog();
            // Any result that is not a DataLohnFehlzeitenKategorie, null included, counts as no
            // choice and resets the number to 0.
            if (dlg.Auswahl is DataLohnFehlzeitenKategorie)
            {

                AktLohnFehlzeitenKategorie.CopyFrom(dlg.Auswahl as DataLohnFehlzeitenKategorie);
                AktEinstellungen.LohnFehlzeitenKategorieLfdNr= AktLohnFehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr;


            }
            else
            {
                AktLohnFehlzeitenKategorie.Clear();
                AktEinstellungen.LohnFehlzeitenKategorieLfdNr= 0;

            }
        }
        #endregion

        #region save
        /// <summary>
        /// The whole AktEinstellungen object is sent as it stands; no table is merged into it
        /// first.
        /// </summary>
        private void Save()
        {
            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung = AktEinstellungen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenPersonalakteLohnentwicklung, request);

        }
        #endregion
        #region OnPageExit
        public void OnPageExit()
        {
            Save();
        }
        #endregion
    }
}
