/*
 * Edits the wage development part of the shared evaluation settings record: one aggregation, one
 * aggregation category for the hourly wage and one absence category. BeginRefresh fetches the
 * lookup lists into _result. EndRefresh fills the three bound tables, reloads AktEinstellungen
 * through the ModelStammdaten helper and turns each stored number into the matching current row.
 * The three Select methods only change the settings and current rows in memory. Nothing is sent to
 * the server until OnPageExit hands AktEinstellungen to the helper's Update.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;


namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenAuswertungLohnentwicklung : BindableBase
    {
        #region constructor
        public ModelLohnEinstellungenAuswertungLohnentwicklung()
        {
            AktEinstellungen= new DataLohnAuswertungEinstellungen();
            // Lohnentwicklung is created here so that the Select methods can write its numbers
            // even before any refresh has run.
            AktEinstellungen.Lohnentwicklung = new DataLohnAuswertungEinstellungen.DataEinstellungenLohnentwicklung();
            AktLohnAggregation = new DataLohnAggregation();
            AktLohnAggregationKategorieStundenlohn = new DataLohnAggregationKategorie();
            AktLohnFehlzeitenKategorie = new DataLohnFehlzeitenKategorie();
            // The helper is built with null. Its RefreshRow and Update calls are how this model
            // reads and writes the settings record.
            _lohnAuswertungEinstellungen = new ModelStammdaten<DataLohnAuswertungEinstellungen>(null);

            TableLohnAggregation = new Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation>();
            TableLohnFehlzeitenKategorie = new Telerik.Windows.Data.RadObservableCollection<DataLohnFehlzeitenKategorie>();
            TableLohnAggregationKategorieStundenlohn = new Telerik.Windows.Data.RadObservableCollection<DataLohnAggregationKategorie>();
        }
        #endregion
        #region properties
        public DataLohnAggregation AktLohnAggregation { get; set; }
        public DataLohnAggregationKategorie AktLohnAggregationKategorieStundenlohn { get; set; }
        public DataLohnFehlzeitenKategorie AktLohnFehlzeitenKategorie { get; set; }
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnAggregationKategorie> TableLohnAggregationKategorieStundenlohn { get; set; }
        public PageLohnEinstellungenAuswertungLohnentwicklung Parent { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnFehlzeitenKategorie> TableLohnFehlzeitenKategorie { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }

        #endregion

        #region refresh
        /// <summary>
        /// Carries the server response from BeginRefresh to EndRefresh; it is null after any action
        /// other than RefreshChildPage.
        /// </summary>
        private LohnResult _result;
        private ModelStammdaten<DataLohnAuswertungEinstellungen> _lohnAuswertungEinstellungen;

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset for every action, so EndRefresh never works with a response from an earlier
            // run.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {

                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnAuswertungEinstellungenOld, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableLohnAggregation.Clear();
                TableLohnAggregationKategorieStundenlohn.Clear();
                TableLohnFehlzeitenKategorie.Clear();

                // The null-conditional checks let a missing response or a missing list leave the
                // matching table empty instead of throwing.
                if (_result?.LohnAggregation != null)
                {
                    TableLohnAggregation.AddRange(_result.LohnAggregation);
                }

                if (_result?.LohnFehlzeitenKategorie != null)
                {
                    TableLohnFehlzeitenKategorie.AddRange(_result.LohnFehlzeitenKategorie);
                }

                if (_result?.LohnAggregationKategorie != null)
                {
                    TableLohnAggregationKategorieStundenlohn.AddRange(_result.LohnAggregationKategorie);
                }


                // The settings are reloaded before the three lookups below, because each lookup
                // compares against numbers in AktEinstellungen.Lohnentwicklung.
                _lohnAuswertungEinstellungen.RefreshRow(AktEinstellungen);
                // Each current row is cleared and then filled from the last table row whose number
                // matches. With no match, for example a stored 0 and no row numbered 0, it stays
                // empty.
                AktLohnAggregation.Clear();
                foreach (DataLohnAggregation zeile in TableLohnAggregation)
                {
                    if (zeile.DatevLohnAggregationLfdNr == AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr)
                    {
                        AktLohnAggregation.CopyFrom(zeile);
                    }
                }

                // The hourly wage category is resolved against its own table using
                // LohnStundenlohnAggregationKategorieLfdNr, separately from the aggregation above.
                AktLohnAggregationKategorieStundenlohn.Clear();
                foreach (DataLohnAggregationKategorie zeile in TableLohnAggregationKategorieStundenlohn)
                {
                    if (zeile.DatevLohnAggregationKategorieLfdNr == AktEinstellungen.Lohnentwicklung.LohnStundenlohnAggregationKategorieLfdNr)
                    {
                        AktLohnAggregationKategorieStundenlohn.CopyFrom(zeile);
                    }
                }

                AktLohnFehlzeitenKategorie.Clear();
                foreach (DataLohnFehlzeitenKategorie zeile in TableLohnFehlzeitenKategorie)
                {
                    if (zeile.DatevLohnFehlzeitenKategorieLfdNr == AktEinstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr)
                    {
                        AktLohnFehlzeitenKategorie.CopyFrom(zeile);
                    }
                }
            }

        }
        #endregion

        #region aktionen
        /// <summary>
        /// None of the three Select methods saves or refreshes; the choices reach the server only
        /// when OnPageExit runs.
        /// </summary>
        public void SelectAggregation()
        {
            DlgLohnAggregationAuswaehlen dlg = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
            dlg.ShowDialog();
            // A null selection clears the current aggregation and stores 0, which later matches
            // only a row numbered 0.
            if (dlg.Auswahl != null)
            {

                AktLohnAggregation.CopyFrom(dlg.Auswahl);
                AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr = AktLohnAggregation.DatevLohnAggregationLfdNr;

            }
            else
            {
                AktLohnAggregation.Clear();
                AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr = 0;

            }
        }
        public void SelectAggregationStundenlohn()
        {
            DlgLohnAggregationKategorieAuswaehlen dlg = new DlgLohnAggregationKategorieAuswaehlen(TableLohnAggregationKategorieStundenlohn, AktLohnAggregationKategorieStundenlohn);
            dlg.ShowDialog();
            DataLohnAggregationKategorie aktKategorie = dlg.Auswahl;
            if (aktKategorie != null)
            {
                AktLohnAggregationKategorieStundenlohn.CopyFrom(aktKategorie);
                // Storing the chosen category's number lets the next EndRefresh find the same row
                // again in TableLohnAggregationKategorieStundenlohn.
                AktEinstellungen.Lohnentwicklung.LohnStundenlohnAggregationKategorieLfdNr = AktLohnAggregationKategorieStundenlohn.DatevLohnAggregationKategorieLfdNr;


            }
            else
            {
                AktLohnAggregationKategorieStundenlohn.Clear();
                AktEinstellungen.Lohnentwicklung.LohnStundenlohnAggregationKategorieLfdNr = 0;

            }
        }
        public void SelectFehlzeiten()
        {
            DlgLohnFehlzeitenAuswaehlen dlg = new DlgLohnFehlzeitenAuswaehlen(TableLohnFehlzeitenKategorie, AktLohnFehlzeitenKategorie);
            dlg.ShowDialog();
            // The type test treats both null and any object that is not a
            // DataLohnFehlzeitenKategorie as no selection, which clears the category and stores 0.
            if (dlg.Auswahl is DataLohnFehlzeitenKategorie)
            {

                AktLohnFehlzeitenKategorie.CopyFrom(dlg.Auswahl as DataLohnFehlzeitenKategorie);
                AktEinstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr = AktLohnFehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr;


            }
            else
            {
                AktLohnFehlzeitenKategorie.Clear();
                AktEinstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr = 0;

            }
        }
        #endregion
        #region OnPageExit
        public void OnPageExit()
        {
            // The whole record, including all three choices made on this page, is handed to Update
            // with saveDatabase set to false.
            _lohnAuswertungEinstellungen.Update(AktEinstellungen, saveDatabase: false);
        }
        #endregion
    }
}
