/*
 * Maintains the list of absence types together with their lookup tables, which hold DATEV outage
 * keys, colour palettes and the absence hierarchy, through the Lohn web API. Every request carries
 * IsKanzleifehlzeitenarten as IsKanzleidaten, so the flag decides which data set is read and
 * written; a change to it only shows in the tables after the next refresh. BeginRefresh stores the
 * server reply in _result and initialises access rights from it. EndRefresh must come afterwards,
 * because it replaces every table from that reply and sets whether the Kanzlei switch is visible.
 * New, save on exit and delete all work through the parent page's absence type grid.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    public class ModelLohnEinstellungenFehlzeitenarten : BindableBase
    {
        private Global.MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        /// <summary>
        /// Sent with every request as IsKanzleidaten, so switching it changes which absence types
        /// are loaded and edited.
        /// </summary>
        private bool _isKanzleifehlzeitenarten;
        private bool _isKanzleifehlzeitenartenVisible;

        public ModelLohnEinstellungenFehlzeitenarten()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            _result = null;
            TableFehlzeitenarten = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluesselDatev>();
            TableFarbePalette = new RadObservableCollection<DataBridalorFarbePalette>();
            TableFarbePaletteMehrfach = new RadObservableCollection<DataBridalorFarbePalette>();
            TableFehlzeitenhierachie = new RadObservableCollection<DataFehlzeitenStammFehlzeitenhierachie>();
            IsKanzleifehlzeitenarten = false;
            IsKanzleifehlzeitenartenVisible = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Resetting here means an action other than RefreshChildPage leaves no stale reply for
            // EndRefresh.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleifehlzeitenarten;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammFehlzeitenarten, request);
                _zugriffsrechte.Init(_result);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableFehlzeitenarten.Replace(_result?.FehlzeitenStammFehlzeitenart);
                TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluesselDatev);
                TableFarbePalette.Replace(_result?.BridalorFarbePalette);
                TableFehlzeitenhierachie.Replace(_result?.FehlzeitenStammFehlzeitenhierachie);
                // This is derived from TableFarbePalette, so it has to run after that table has
                // been replaced above, or it would filter the previous palette.
                TableFarbePaletteMehrfach.Replace(TableFarbePalette.Where(a => a.IsMehrfachpalette));

                // Only users with the Kanzlei standard right get the switch between the normal and
                // the Kanzlei absence types.
                IsKanzleifehlzeitenartenVisible = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Fehlzeitenarten#Kanzleistandard");
                CheckButtons();
            }
        }

        public void NewFehlzeitenart()
        {
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = new DataFehlzeitenStammFehlzeitenart();

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorFehlzeitenStammFehlzeitenart, request);
            // When the server returns no record, nothing is added and the grid selection stays
            // unchanged.
            if (result?.FehlzeitenStammFehlzeitenart == null || result.FehlzeitenStammFehlzeitenart.Count < 1)
                return;

            DataFehlzeitenStammFehlzeitenart data = result.FehlzeitenStammFehlzeitenart.FirstOrDefault();
            TableFehlzeitenarten.Add(data);
            // Selecting the new row makes it the record that OnPageExit will save later.
            Parent.GridFehlzeitenarten.SelectedItem = data;
        }
        public void SelectFehlzeitenart(DataFehlzeitenStammFehlzeitenart fehlzeitenart)
        {
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = fehlzeitenart;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammFehlzeitenart, request);
            if (result?.FehlzeitenStammFehlzeitenart != null && result.FehlzeitenStammFehlzeitenart.Count > 0)
            {
                // The server's details are copied into the passed object itself, so the grid row
                // that holds it shows them without being replaced; on an empty reply it keeps its
                // values.
                fehlzeitenart.CopyFrom(result.FehlzeitenStammFehlzeitenart.FirstOrDefault());
            }

            CheckButtons();
        }
        public void SaveFehlzeitenart(DataFehlzeitenStammFehlzeitenart fehlzeitenart)
        {
            // Records with an LfdNr below 1 are not stored on the server yet and are skipped.
            if (fehlzeitenart == null || fehlzeitenart.FehlzeitenStammFehlzeitenartLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = fehlzeitenart;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorFehlzeitenStammFehlzeitenart, request);
        }
        public void LoescheFehlzeitenart(DataFehlzeitenStammFehlzeitenart fehlzeitenart)
        {
            // Nothing is deleted when the argument is null or the user declines the confirmation.
            if (fehlzeitenart == null || !MyRadWindow.Confirm("GlobalHeader-FehlzeitenartLoeschen"))
                return;

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleifehlzeitenarten;
            request.FehlzeitenStammFehlzeitenart = fehlzeitenart;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorFehlzeitenStammFehlzeitenart, request);
            // The whole page reloads afterwards, which drops the deleted row and refreshes every
            // lookup table from the server.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        public void CheckButtons()
        {
        }
        public void OnPageExit()
        {
            // The as cast gives null when nothing, or an item of another type, is selected, and
            // SaveFehlzeitenart then sends nothing.
            SaveFehlzeitenart(Parent.GridFehlzeitenarten.SelectedItem as DataFehlzeitenStammFehlzeitenart);
        }

        public bool IsKanzleifehlzeitenarten
        {
            get => _isKanzleifehlzeitenarten;
            set => this.SetProperty(ref _isKanzleifehlzeitenarten, value);
        }
        public bool IsKanzleifehlzeitenartenVisible
        {
            get => _isKanzleifehlzeitenartenVisible;
            set => this.SetProperty(ref _isKanzleifehlzeitenartenVisible, value);
        }

        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenarten { get; set; }
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenhierachie> TableFehlzeitenhierachie { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselDatev> TableAusfallschluessel { get; set; }
        public RadObservableCollection<DataBridalorFarbePalette> TableFarbePalette { get; set; }
        public RadObservableCollection<DataBridalorFarbePalette> TableFarbePaletteMehrfach { get; set; }

        public PageLohnEinstellungenFehlzeitenart Parent { get; set; }
    }
}
