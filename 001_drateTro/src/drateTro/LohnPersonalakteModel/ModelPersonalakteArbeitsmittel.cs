/*
 * Backs a page that lists the work items assigned to one employee. On RefreshChildPage,
 * BeginRefresh fetches the list in the background. EndRefresh then fills TableArbeitsmittel,
 * initialises access rights from the same response and derives CanCreate. Editing, new assignment,
 * transaction lookup and removal run directly on the calling thread, and two of them open modal
 * dialogs. Leaving the page asks the main page to refresh its employee data.
 */
using System;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnLohnarchivPages;
using drateTro.LohnPersonalaktePages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System.Windows;

namespace drateTro.LohnPersonalakteModel {
    public class ModelPersonalakteArbeitsmittel : ModelPersonalakteBase {
        /// <summary>
        /// Used only by OnPageExit to reach the main page; it may be null.
        /// </summary>
        public PageLohnPersonalakteArbeitsmittel ParentPage;
        /// <summary>
        /// Shared by the refresh cycle and ViewTransaktionen, so a transaction lookup overwrites
        /// the last list response.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Re-initialised from every response, so permissions always reflect the latest call.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        private bool _canCreate;

        public bool CanCreate {
            get { return _canCreate; }
            set { SetProperty(ref _canCreate, value); }
        }

        /// <summary>
        /// The collections are created once here and later refilled with Replace, so UI bindings
        /// keep the same instances.
        /// </summary>
        public ModelPersonalakteArbeitsmittel() {
            _zugriffsrechte = new MyZugriffsrechte();
            TableArbeitsmittel =
                new Telerik.Windows.Data.RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient>();
            TableKategorien =
                new Telerik.Windows.Data.RadObservableCollection<DataArbeitsmittelStammKategorie>();
            TableTransaktionen =
                new Telerik.Windows.Data.RadObservableCollection<DataArbeitsmittelTransaktionClient>();
        }

        /// <summary>
        /// The base refresh runs first; only RefreshChildPage sends this model's own request.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
            _result = null;
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
                var request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteArbeitsmittel, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
                // With _result null, the ?. passes null to Replace instead of throwing.
                TableArbeitsmittel.Replace(_result?.ArbeitsmittelStammArbeitsmittelClient);
                _zugriffsrechte.Init(_result);
                // CanCreate is true only when the response grants this write key.
                CanCreate = _zugriffsrechte.IsAccess("Lohn#Personalakte#Arbeitsmittel#Schreiben");
                
            }
        }

        /// <summary>
        /// The edit model receives the shared TableKategorien instance. The dialog is modal, with
        /// the main window as owner, and the list is not reloaded here afterwards.
        /// </summary>
        internal void EditArbeitsmittel(DataArbeitsmittelStammArbeitsmittelClient arbeitsmittel) {
            var model = new ModelLohnarchivArbeitsmittelEdit(TableKategorien);
            model.Select(arbeitsmittel);
            var dialog = new DlgLohnarchivArbeitsmittelEdit(model) { Owner = Application.Current.MainWindow };
            dialog.ShowDialog();
        }

        /// <summary>
        /// This blocking request bypasses the background worker and replaces both _result and the
        /// access rights with the transaction response.
        /// </summary>
        internal void ViewTransaktionen(DataArbeitsmittelStammArbeitsmittelClient arbeitsmittel) {
            var request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
            request.ArbeitsmittelStammArbeitsmittel = arbeitsmittel;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteArbeitsmittel, request);
            _zugriffsrechte.Init(_result);
            TableTransaktionen.Replace(_result?.ArbeitsmittelTransaktionClient);
        }

        /// <summary>
        /// Opens a modal dialog backed by a new, empty model.
        /// </summary>
        internal void ArbeitsmittelNeuZuordnung() {
            DlgPersonalakteArbeitsmittelNeuZuordnung dlg = new DlgPersonalakteArbeitsmittelNeuZuordnung(new ModelPersonalakteArbeitsmittelNeuZuordnung()) {  };
            dlg.ShowDialog();
        }

        /// <summary>
        /// Nothing happens on null data or when the user declines the confirmation. After removal
        /// only the transaction list is cleared; TableArbeitsmittel changes on the next
        /// RefreshChildPage.
        /// </summary>
        public void Remove(DataArbeitsmittelStammArbeitsmittel data) {
            if (data == null || !MyRadWindow.Confirm("GlobalHeader-ArbeitsmittelLoeschen"))
                return;
            LohnRequest request = new LohnRequest();
            request.ArbeitsmittelStammArbeitsmittel = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelStammArbeitsmittel, request);
            TableTransaktionen.Clear();
        }

        public override void OnPageExit() {
            base.OnPageExit();
            // If either the parent page or its main page is missing, no refresh is triggered.
            ParentPage?.MainPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }

        public Telerik.Windows.Data.RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient> TableArbeitsmittel { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataArbeitsmittelTransaktionClient> TableTransaktionen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataArbeitsmittelStammKategorie> TableKategorien { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

    }
}
