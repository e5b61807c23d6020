/*
 * Holds the settings for the employee pay-development evaluation together with the aggregation and
 * absence-category lists they point to. BeginRefresh fetches the settings and both lists in one
 * web call into _result. EndRefresh, called with the same action, copies them into the bound
 * collections and turns the stored sequence numbers into the current aggregation and absence
 * category. SelectAggregation and SelectFehlzeiten let the user pick from the loaded lists through
 * dialogs and write the chosen number into the settings. OnPageExit stores the settings only after
 * a load that returned the aggregation list.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    public class ModelLohnEinstellungenAuswertungMitarbeiterLohnentwicklung : BindableBase
    {
        /// <summary>
        /// Answer from the last BeginRefresh. It is reset to null on every call, so it never
        /// outlives the refresh that fetched it.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Set in EndRefresh. OnPageExit checks it, so settings are written back only after a load
        /// delivered the aggregation list.
        /// </summary>
        private bool _loaded;

        public PageLohnEinstellungenAuswertungMitarbeiterLohnentwicklung Parent { get; set; }

        #region Speicher
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public RadObservableCollection<DataLohnFehlzeitenKategorie> TableLohnFehlzeiten { get; set; }
        #endregion

        #region Properties
        public DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung AktEinstellungen { get; set; }

        public DataLohnFehlzeitenKategorie AktLohnFehlzeitenKategorie { get; set; }
        public DataLohnAggregation AktLohnAggregation { get; set; }
        #endregion

        public ModelLohnEinstellungenAuswertungMitarbeiterLohnentwicklung()
        {
            this.AktEinstellungen = new DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung();
            this.AktLohnAggregation = new DataLohnAggregation();
            this.AktLohnFehlzeitenKategorie = new DataLohnFehlzeitenKategorie();
            this.TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            this.TableLohnFehlzeiten = new RadObservableCollection<DataLohnFehlzeitenKategorie>();
        }

        #region Seiten-Aktualisierung
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Only RefreshChildPage fetches, and the request goes out empty. Any other action
            // leaves _result null and EndRefresh ignores it.
            this._result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenPersonalakteLohnentwicklung, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing first means no values from an earlier load survive into this one.
                this.AktEinstellungen.Clear();
                this.AktEinstellungen.CopyFrom(this._result?.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung);
                // Every answer carries the aggregation list; a failed call carries none.
                this._loaded = this._result?.LohnAggregation != null;

                this.TableLohnAggregation.Clear();
                this.TableLohnFehlzeiten.Clear();
                if (this._result?.LohnAggregation != null)
                    this.TableLohnAggregation.AddRange(this._result.LohnAggregation);
                if (this._result?.LohnFehlzeitenKategorie != null)
                    this.TableLohnFehlzeiten.AddRange(this._result.LohnFehlzeitenKategorie);
                this.AktLohnAggregation.Clear();
                // Resolves the stored number to a row. With LohnAggregationLfdNr 3 and rows 1, 3
                // and 5, row 3 is copied. With no match the selection stays cleared, and with
                // duplicate numbers the last matching row wins.
                foreach (var item in this.TableLohnAggregation)
                {
                    if (item.DatevLohnAggregationLfdNr == this.AktEinstellungen.LohnAggregationLfdNr)
                        this.AktLohnAggregation.CopyFrom(item);
                }

                this.AktLohnFehlzeitenKategorie.Clear();
                foreach (var item in this.TableLohnFehlzeiten)
                {
                    if (item.DatevLohnFehlzeitenKategorieLfdNr == this.AktEinstellungen.LohnFehlzeitenKategorieLfdNr)
                        this.AktLohnFehlzeitenKategorie.CopyFrom(item);
                }
            }
        }
        #endregion

        #region Entity-Selektion
        public void SelectAggregation()
        {
            // The dialog gets the loaded list and the current selection, and reports the pick
            // through Auswahl.
            var dlg = new DlgLohnAggregationAuswaehlen(this.TableLohnAggregation, this.AktLohnAggregation);
            dlg.ShowDialog();
            // A null Auswahl resets the choice to number 0 rather than keeping the previous one.
            if (dlg.Auswahl != null)
            {
                this.AktLohnAggregation.CopyFrom(dlg.Auswahl);
                this.AktEinstellungen.LohnAggregationLfdNr = this.AktLohnAggregation.DatevLohnAggregationLfdNr;
            }
            else
            {
                this.AktLohnAggregation.Clear();
                this.AktEinstellungen.LohnAggregationLfdNr = 0;
            }
            // Saving must come before the refresh. EndRefresh replaces AktEinstellungen with the
            // server's stored values, so refreshing first would drop the new choice.
            this.Save();
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Unlike SelectAggregation, nothing is saved or reloaded here. The new number stays in
        /// AktEinstellungen until OnPageExit saves it, which happens only when _loaded is set.
        /// </summary>
        public void SelectFehlzeiten()
        {
            var dlg = new DlgLohnFehlzeitenAuswaehlen(this.TableLohnFehlzeiten, this.AktLohnFehlzeitenKategorie);
            dlg.ShowDialog();
            // Any Auswahl that is not a DataLohnFehlzeitenKategorie, including null, resets the
            // choice to 0.
            if (dlg.Auswahl is DataLohnFehlzeitenKategorie)
            {
                this.AktLohnFehlzeitenKategorie.CopyFrom(dlg.Auswahl as DataLohnFehlzeitenKategorie);
                this.AktEinstellungen.LohnFehlzeitenKategorieLfdNr = this.AktLohnFehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr;
            }
            else
            {
                this.AktLohnFehlzeitenKategorie.Clear();
                this.AktEinstellungen.LohnFehlzeitenKategorieLfdNr = 0;
            }
        }
        #endregion

        #region Persistierung
        /// <summary>
        /// Sends the whole current settings object. The answer is not read, so local values are not
        /// updated from it.
        /// </summary>
        private void Save()
        {
            var request = new LohnRequest();
            request.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung = this.AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenPersonalakteLohnentwicklung, request);
        }
        #endregion

        #region Method-Region
        public void OnPageExit()
        {
            if (this._loaded)
                this.Save();
        }
        #endregion
    }
}
