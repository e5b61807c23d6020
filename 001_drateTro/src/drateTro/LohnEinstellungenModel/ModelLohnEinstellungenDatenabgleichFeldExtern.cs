/*
 * Keeps the list of external data fields for the chosen data source in step with the payroll web
 * API. Choosing a data source copies it into AktDatenquelle and asks the parent page to refresh.
 * The page then calls BeginRefresh, which fetches the fields and transfer tables into _result, and
 * afterwards EndRefresh, which moves them into the bound collections, so BeginRefresh must run
 * first. Inserting, reloading, saving and deleting a field each call the web API at once, and
 * leaving the page saves the field selected in the grid.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Datenabgleich;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenDatenabgleichFeldExtern : BindableBase
    {
        private bool isUeberleitungVisible;
        /// <summary>
        /// Access rights, set again from each result fetched in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Hand-over from BeginRefresh to EndRefresh; null before any refresh and after any action
        /// other than RefreshDetails.
        /// </summary>
        private LohnResult _result;

        public ModelLohnEinstellungenDatenabgleichFeldExtern()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;

            TableFelder = new RadObservableCollection<DataLohnDatenabgleichFeldExtern>();
            TableUeberleitungen = new RadObservableCollection<DataLohnDatenabgleichUeberleitungTabelle>();

            IsUeberleitungVisible = false;

            // Created once and later overwritten through CopyFrom, so this same instance is what
            // BeginRefresh reads.
            AktDatenquelle = new DataLohnDatenabgleichDatenquelle();
        }

        #region BackgroundWorker
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that nothing from an earlier refresh is left behind.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // Only fields of the current data source are asked for, keyed by its number.
                request.QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichFeldExtern, request);

                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Both tables are emptied before refilling, so a null result or a missing list
                // leaves them empty rather than stale.
                TableFelder.Clear();
                TableUeberleitungen.Clear();

                if (_result?.LohnDatenabgleichFeldExtern != null)
                {
                    TableFelder.AddRange(_result.LohnDatenabgleichFeldExtern);
                }
                if (_result?.LohnDatenabgleichUeberleitungTabelle != null)
                {
                    TableUeberleitungen.AddRange(_result.LohnDatenabgleichUeberleitungTabelle);
                }

                CheckButtons();
            }
        }
        #endregion

        #region Datenquelle
        public void SelectDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            // The field grid is enabled only while a data source is chosen; null disables it.
            Parent.GridFelder.IsEnabled = (datenquelle != null);

            AktDatenquelle.CopyFrom(datenquelle);

            // The reload goes through the parent page, which drives BeginRefresh and EndRefresh.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion

        #region Feld
        public void NewFeld()  // NEW
        {
            // The row is created on the server first, with the mandant group and current data
            // source as keys; the row the server returns is what gets added and selected.
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichFeldExtern = new DataLohnDatenabgleichFeldExtern();
            request.LohnDatenabgleichFeldExtern.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            request.LohnDatenabgleichFeldExtern.FkBridalorDatenabgleichDatenquelleLfdNr = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDatenabgleichFeldExtern, request);
            // Only the first returned row is used; a null or empty result adds and selects
            // nothing.
            if (result?.LohnDatenabgleichFeldExtern != null && result.LohnDatenabgleichFeldExtern.Count >= 1)
            {
                DataLohnDatenabgleichFeldExtern newEntry = result.LohnDatenabgleichFeldExtern.FirstOrDefault();

                TableFelder.Add(newEntry);
                Parent.GridFelder.SelectedItem = newEntry;
            }
        }

        /// <summary>
        /// Reloads the field from the server and copies the values into the same instance, so the
        /// grid keeps its row object and only its values change.
        /// </summary>
        public void SelectFeld(DataLohnDatenabgleichFeldExtern feld)
        {
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichFeldExtern = feld;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichFeldExtern, request);

            if (result?.LohnDatenabgleichFeldExtern != null && result.LohnDatenabgleichFeldExtern.Count > 0)
            {
                feld.CopyFrom(result.LohnDatenabgleichFeldExtern.FirstOrDefault());
            }

            CheckButtons();
        }

        public void SaveFeld(DataLohnDatenabgleichFeldExtern feld)
        {
            // Only rows the server has numbered are sent; for example, a row with number 0 returns
            // without any call.
            if (feld == null || feld.BridalorDatenabgleichFeldExternLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichFeldExtern = feld;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDatenabgleichFeldExtern, request);
        }

        public void LoescheFeld(DataLohnDatenabgleichFeldExtern feld)
        {
            if (feld == null)
            {
                return;
            }
            // Nothing is removed unless the user confirms.
            if (!MyRadWindow.Confirm("GlobalHeader-DatenfeldLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichFeldExtern = feld;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDatenabgleichFeldExtern, request);

            // After a delete the whole list is reloaded rather than the row being removed locally.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion

        public void CheckButtons()
        {
        }


        #region Page-Methodes
        public void OnPageExit()
        {
            // Sends edits to the selected field when the page is left; with no selection SaveFeld
            // returns at once.
            SaveFeld(Parent.GridFelder.SelectedItem as DataLohnDatenabgleichFeldExtern);
        }
        #endregion

        #region Properties
        public bool IsUeberleitungVisible
        {
            get => isUeberleitungVisible;
            set => SetProperty(ref isUeberleitungVisible, value);
        }

        public DataLohnDatenabgleichDatenquelle AktDatenquelle { get; set; }

        public RadObservableCollection<DataLohnDatenabgleichUeberleitungTabelle> TableUeberleitungen { get; set; }
        public RadObservableCollection<DataLohnDatenabgleichFeldExtern> TableFelder { get; set; }

        /// <summary>
        /// Page that holds the grids; it must be set before SelectDatenquelle, NewFeld, LoescheFeld
        /// or OnPageExit, because they use it directly.
        /// </summary>
        public LohnEinstellungenPages.PageLohnEinstellungenDatenabgleichFeldExtern Parent { get; set; }

        #endregion
    }
}
