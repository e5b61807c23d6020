/*
 * Loads the Lohnentwicklung part of the evaluation settings together with three lookup lists:
 * aggregations, aggregation categories for Stundenlohn and Fehlzeiten categories. BeginRefresh
 * makes the select-all call; EndRefresh fills the three tables from it, then fetches the settings
 * themselves with a second call through RefreshRow and resolves each stored LfdNr to its entry in
 * the matching table. The three Select methods open picker dialogs and change only the settings in
 * memory. Nothing is sent until OnPageExit calls Update, which writes on every exit and copies the
 * settings from the answer back into the same object.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnModel;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    /// <summary>
    /// Derives from BindableBase, but its properties are plain auto-properties, so the code changes
    /// the existing objects and tables in place instead of replacing them.
    /// </summary>
    public class ModelLohnEinstellungenAuswertungLohnentwicklung : BindableBase
    {
        #region Attribute

        /// <summary>
        /// Answer of the select-all call, set by BeginRefresh and read by EndRefresh; null for any
        /// other action.
        /// </summary>
        private LohnResult _result;
        private DataLohnAuswertungEinstellungen _lohnAuswertungEinstellungen;

        #endregion Attribute

        #region Konstruktoren

        public ModelLohnEinstellungenAuswertungLohnentwicklung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            // Lohnentwicklung is created here because EndRefresh and the Select methods read and
            // write its LfdNr fields directly.
            AktEinstellungen.Lohnentwicklung = new DataLohnAuswertungEinstellungen.DataEinstellungenLohnentwicklung();
            AktLohnAggregation = new DataLohnAggregation();
            AktLohnAggregationKategorieStundenlohn = new DataLohnAggregationKategorie();
            AktLohnFehlzeitenKategorie = new DataLohnFehlzeitenKategorie();
            _lohnAuswertungEinstellungen = new DataLohnAuswertungEinstellungen();


            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableLohnFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>();
            TableLohnAggregationKategorieStundenlohn = new RadObservableCollection<DataLohnAggregationKategorie>();
        }

        #endregion Konstruktoren

        #region Daten lesen und schreiben

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset on every action so EndRefresh never reuses an older answer.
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

                // Each list is checked on its own; a missing one leaves only its own table empty.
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

                // A second, blocking web call inside EndRefresh refills AktEinstellungen; it must
                // come before the lookups below, which read its LfdNr values.
                RefreshRow(AktEinstellungen);

                AktLohnAggregation.Clear();
                // Each lookup scans its table; no match leaves the current entry cleared, and
                // several matches leave the last one. Example: stored LfdNr 7 with entries 5 and 7
                // copies entry 7.
                foreach (var item in TableLohnAggregation)
                {
                    if (item.DatevLohnAggregationLfdNr == AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr)
                    {
                        AktLohnAggregation.CopyFrom(item);
                    }
                }

                // Same lookup for the Stundenlohn category, keyed by
                // DatevLohnAggregationKategorieLfdNr.
                AktLohnAggregationKategorieStundenlohn.Clear();
                foreach (var item in TableLohnAggregationKategorieStundenlohn)
                {
                    if (item.DatevLohnAggregationKategorieLfdNr == AktEinstellungen.Lohnentwicklung.LohnStundenlohnAggregationKategorieLfdNr)
                    {
                        AktLohnAggregationKategorieStundenlohn.CopyFrom(item);
                    }
                }

                // Same lookup for the Fehlzeiten category, keyed by
                // DatevLohnFehlzeitenKategorieLfdNr.
                AktLohnFehlzeitenKategorie.Clear();
                foreach (var item in TableLohnFehlzeitenKategorie)
                {
                    if (item.DatevLohnFehlzeitenKategorieLfdNr == AktEinstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr)
                    {
                        AktLohnFehlzeitenKategorie.CopyFrom(item);
                    }

                }

            }

        }

        /// <summary>
        /// Sends the given object as the request and, when the answer carries settings, copies them
        /// into that same object; null input does nothing.
        /// </summary>
        private void RefreshRow(DataLohnAuswertungEinstellungen item)
        {
            if (item == null)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungen = item as DataLohnAuswertungEinstellungen;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungEinstellungen, request);
            if (result.LohnAuswertungEinstellungen != null)
            {
                item.CopyFrom(result?.LohnAuswertungEinstellungen);
            }
        }

        /// <summary>
        /// Writes the settings and copies the answer's settings back into data, so the caller's
        /// instance holds whatever the server returned; null input sends nothing.
        /// </summary>
        public void Update(DataLohnAuswertungEinstellungen data)
        {
            if (data == null)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungen = data as DataLohnAuswertungEinstellungen;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnAuswertungEinstellungen, request);
            if (result.LohnAuswertungEinstellungen != null)
            {
                data.CopyFrom(result?.LohnAuswertungEinstellungen);
            }

        }

        #endregion

        #region Events

        /// <summary>
        /// Only changes memory; the new number is written by OnPageExit.
        /// </summary>
        public void SelectAggregation()
        {
            DlgLohnAggregationAuswaehlen dlg = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
            dlg.ShowDialog();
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

        /// <summary>
        /// Same pattern for the Stundenlohn category: a choice sets its LfdNr, no choice stores 0.
        /// </summary>
        public void SelectAggregationStundenlohn()
        {
            DlgLohnAggregationKategorieAuswaehlen dlg = new DlgLohnAggregationKategorieAuswaehlen(TableLohnAggregationKategorieStundenlohn, AktLohnAggregationKategorieStundenlohn);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                AktLohnAggregationKategorieStundenlohn.CopyFrom(dlg.Auswahl);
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
            // A type test rather than a null check: anything that is not a
            // DataLohnFehlzeitenKategorie, null included, clears the entry and stores 0.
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

        #region MVVM

        /// <summary>
        /// Writes on every exit, with no check that a load happened; this is the only place the
        /// three selections reach the server.
        /// </summary>
        public void OnPageExit()
        {
            Update(AktEinstellungen);
        }

        public DataLohnAggregation AktLohnAggregation { get; set; }
        public DataLohnAggregationKategorie AktLohnAggregationKategorieStundenlohn { get; set; }
        public DataLohnFehlzeitenKategorie AktLohnFehlzeitenKategorie { get; set; }
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }
        public RadObservableCollection<DataLohnAggregationKategorie> TableLohnAggregationKategorieStundenlohn { get; set; }

        // Parent
        public PageLohnEinstellungenAuswertungLohnentwicklung Parent { get; set; }
        public RadObservableCollection<DataLohnFehlzeitenKategorie> TableLohnFehlzeitenKategorie { get; set; }
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }

        #endregion MVVM
    }
}
