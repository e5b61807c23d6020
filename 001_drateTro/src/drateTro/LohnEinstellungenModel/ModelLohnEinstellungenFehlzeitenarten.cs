/*
 * Edits absence types either for the current client or at firm level, chosen by
 * IsKanzleifehlzeitenarten, which is sent as IsKanzleidaten in every request. BeginRefresh fetches
 * the absence types, the DATEV absence keys and the access rights. EndRefresh fills the two tables
 * from that response and shows the firm-standard switch only if the matching right is granted.
 * Creating, loading, saving and deleting each send one request; deleting reloads the whole list,
 * and leaving the page saves the row selected in the grid.
 */
using drateTro.Global;
using Telerik.Windows.Data;
using privoRo.Global;
using drateTro.Session;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using System.Linq;
using drateTro.Lohn.Pages;
using privoRo.Lohn.Fehlzeiten;
using System;
using drateTro.TelerikExtensions;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenFehlzeitenarten : BindableBase
    {
        /// <summary>
        /// Chooses firm-level or client data; because every request reads it, a change applies to
        /// the next refresh and to every later command.
        /// </summary>
        private bool isKanzleifehlzeitenarten;
        private bool isKanzleifehlzeitenartenVisible;

        /// <summary>
        /// Re-initialised from each refresh response; EndRefresh asks it for the firm-standard
        /// right.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;

        public PageLohnEinstellungenFehlzeitenart Parent { get; set; }

        public bool IsKanzleifehlzeitenarten
        {
            get { return this.isKanzleifehlzeitenarten; }
            set { SetProperty(ref this.isKanzleifehlzeitenarten, value); }
        }

        public bool IsKanzleifehlzeitenartenVisible
        {
            get { return this.isKanzleifehlzeitenartenVisible; }
            set { SetProperty(ref this.isKanzleifehlzeitenartenVisible, value); }
        }

        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenarten { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselDatev> TableAusfallschluessel { get; set; }

        public ModelLohnEinstellungenFehlzeitenarten()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            TableFehlzeitenarten = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluesselDatev>();
            IsKanzleifehlzeitenarten = false;
            IsKanzleifehlzeitenartenVisible = false;
        }

        #region PageRefrehs

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so actions other than a child-page refresh leave no earlier response
            // behind.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleifehlzeitenarten;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammFehlzeitenarten, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableFehlzeitenarten.Clear();
                TableAusfallschluessel.Clear();

                // Each list is checked on its own; a missing list leaves only its own table empty.
                if (_result?.FehlzeitenStammFehlzeitenart != null)
                {
                    TableFehlzeitenarten.AddRange(_result.FehlzeitenStammFehlzeitenart);
                }

                if (_result?.FehlzeitenStammAusfallschluesselDatev != null)
                {
                    TableAusfallschluessel.AddRange(_result.FehlzeitenStammAusfallschluesselDatev);
                }

                // Recalculated on every child-page refresh from the rights loaded in BeginRefresh;
                // before the first refresh it stays false from the constructor.
                IsKanzleifehlzeitenartenVisible = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Fehlzeitenarten#Kanzleistandard");

                CheckButtons();
            }
        }

        #endregion

        #region Methoden

        public void NewFehlzeitenart()
        {
            var request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;

            request.FehlzeitenStammFehlzeitenart = new DataFehlzeitenStammFehlzeitenart();
            // Firm-level rows get client number 0, others get the current client, e.g. 12 while
            // working as client 12.
            request.FehlzeitenStammFehlzeitenart.FkMandantLfdNr = IsKanzleifehlzeitenarten ? 0 : MySession.AktMandant.MandantLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorFehlzeitenStammFehlzeitenart, request);
            // If the server returns no row, nothing is added to the table or selected.
            if (result?.FehlzeitenStammFehlzeitenart == null || result.FehlzeitenStammFehlzeitenart.Count < 1)
            {
                return;
            }

            var item = result.FehlzeitenStammFehlzeitenart.FirstOrDefault();
            TableFehlzeitenarten.Add(item);
            this.Parent.GridFehlzeitenarten.SelectedItem = item;
        }

        public void SelectFehlzeitenart(DataFehlzeitenStammFehlzeitenart fehlzeitenart)
        {
            var request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = fehlzeitenart;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammFehlzeitenart, request);
            // The server's copy overwrites the passed object in place; if nothing comes back, the
            // object keeps its current values.
            if (result?.FehlzeitenStammFehlzeitenart != null && result.FehlzeitenStammFehlzeitenart.Count > 0)
            {
                fehlzeitenart.CopyFrom(result.FehlzeitenStammFehlzeitenart.FirstOrDefault());
            }

            CheckButtons();
        }

        public void SaveFehlzeitenart(DataFehlzeitenStammFehlzeitenart fehlzeitenart)
        {
            // Null and unsaved rows are skipped: any running number below 1, such as 0, sends
            // nothing.
            if (fehlzeitenart == null || fehlzeitenart.FehlzeitenStammFehlzeitenartLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = fehlzeitenart;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorFehlzeitenStammFehlzeitenart, request);
        }

        public void LoescheFehlzeitenart(DataFehlzeitenStammFehlzeitenart fehlzeitenart)
        {
            // Nothing is sent when no row is given or the user declines the confirmation.
            if (fehlzeitenart == null || MyRadWindow.Confirm("GlobalHeader-FehlzeitenartLoeschen") == false)
            {
                return;
            }

            var request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = fehlzeitenart;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorFehlzeitenStammFehlzeitenart, request);
            // After the delete, the whole list is reloaded rather than removing the row locally.
            this.Parent.ParentPage.RefreshData( drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        public void CheckButtons()
        {      
        }

        #endregion

        #region PageExit

        public void OnPageExit()
        {
            // The cast gives null for an empty or differently typed selection, and
            // SaveFehlzeitenart ignores null.
            SaveFehlzeitenart(this.Parent.GridFehlzeitenarten.SelectedItem as DataFehlzeitenStammFehlzeitenart);        
        }

        #endregion
    }
}
