/*
 * Loads, shows and saves an employee's absence master data through the payroll web API.
 * BeginRefresh sends the request and keeps the response in _result. EndRefresh then copies that
 * response into the observable tables and current-record objects, so the two must run in that
 * order for the same action. Validity periods are created or removed with their own requests,
 * followed by a RefreshZeitraum reload of the period table only. SaveAll writes the current
 * records back when the page is left, and CheckButtons recomputes the derived flags after every
 * change.
 */
using System;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Benutzereinstellungen;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Integrationen.Gfos;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Data;
using DlgFehlzeitenGueltigkeitAuswaehlen = drateTro.LohnPersonalaktePages.DlgFehlzeitenGueltigkeitAuswaehlen;

namespace drateTro.LohnPersonalakteModel {
    public class ModelPersonalakteStammdatenFehlzeiten : ModelPersonalakteBase {
        /// <summary>
        /// Must be set before EndRefresh runs a RefreshChildPage action, because EndRefresh fills
        /// the page's state combo box. CreateZeitraum and RemoveZeitraum also use it to trigger a
        /// reload.
        /// </summary>
        public PageLohnPersonalakteStammdatenFehlzeiten ParentPage;
        private bool _isGfosEinstellungenVisible;
        private bool _isReadWrite;
        private bool _isZeitraumAktiv;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the response from BeginRefresh to EndRefresh. It is reset to null at the start
        /// of each BeginRefresh, so an unhandled action leaves it null, and every read in
        /// EndRefresh is null-conditional.
        /// </summary>
        private LohnResult _result;
        private bool _isPersonalnummerKopiervorlageVisible;

        /// <summary>
        /// Every record and table is created up front, so bindings, CopyFrom and Replace always
        /// have a target before the first load. Write access stays off until permissions arrive.
        /// </summary>
        public ModelPersonalakteStammdatenFehlzeiten() {
            _result = null;
            _zugriffsrechte = new MyZugriffsrechte();
            AktEinstellungen = new DataFehlzeitenStammMitarbeitereinstellungen();
            AktEinstellungenMain = new DataFehlzeitenStammMitarbeitereinstellungenMain();
            AktMitarbeiter = new();
            AktMitarbeiterClient = new();
            AktMitarbeiterDatev = new();
            AktModelFelder = new();
            AktGfosMitarbeiterstammdaten = new();
            AktBenutzereinstellungen = new();
            // Starts as true; CheckButtons later derives it from
            // AktMitarbeiter.IsKeineZeiterfassung.
            IsPersonalnummerKopiervorlageVisible = true;

            TableAllgemeineEinstellungen = new();
            TableAusfallschluesselgruppe = new();
            TableUrlaubseinstellungen = new();
            TableMitarbeitereinstellungenZeitraum = new();
            TableWorkflowFehlzeit = new();
            TableWorkflowKrankmeldung = new();
            TableMitarbeitergruppen = new();
            TableGFOSEinstellungen = new();
            TableGfosMitarbeiterStammdaten = new();
            TableBenutzereinstellungenMonatskalender = new();
            TableBenutzereinstellungenStammdatenApp = new();
            IsReadWrite = false;
            IsZeitraumAktiv = false;


            // The write permission is checked each time the command runs, and it counts as absent
            // when no rights are loaded. The dialog receives the live history collection that
            // EndRefresh fills.
            CommandOpenHistorie = ReactiveCommand.Create(() => {
                {
                    var isAccess = _zugriffsrechte?.IsAccess("Lohn#Personalakte#StammdatenFehlzeiten#Gfos#Schreiben") ?? false;
                    new DlgGfosMitarbeiterHistorie(TableGfosMitarbeiterStammdaten, isAccess).ShowDialog();
                }

            });

            // WhenAnyValue also emits the current value on subscribe, so CheckButtons runs once
            // here in the constructor. That is why _zugriffsrechte and AktEinstellungen are
            // created above this line.
            this.WhenAnyValue(x => x.AktMitarbeiter.IsKeineZeiterfassung).Subscribe((_) => {
                CheckButtons();
            });
        }

        /// <summary>
        /// Only RefreshChildPage reinitialises the permissions and the field model. RefreshZeitraum
        /// and EditDetails send the same command with QueryParamBool1 set and keep the rights from
        /// the last full load.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
                {
                    var send = new LohnRequest();
                    send.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                    _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectPersonalakteFehlzeitenStammdaten, send);
                    _zugriffsrechte.Init(_result);
                  AktModelFelder.Init(_result);
                }
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum || action == MyPageBackgroundWorker.eAction.EditDetails) {
                {
                    var send = new LohnRequest();
                    send.QueryParamBool1 = true;
                    send.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                    _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectPersonalakteFehlzeitenStammdaten, send);
                }
            }
        }

        /// <summary>
        /// Each action applies only the parts of _result it needs. A null result makes Replace and
        /// CopyFrom receive null.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
                TableAllgemeineEinstellungen.Replace(_result?.FehlzeitenStammAllgemeineEinstellungen);
                TableAusfallschluesselgruppe.Replace(_result?.FehlzeitenStammAusfallschluesselgruppe);
                TableUrlaubseinstellungen.Replace(_result?.FehlzeitenStammUrlaubseinstellungen);
                TableMitarbeitereinstellungenZeitraum.Replace(_result?.FehlzeitenStammMitarbeitereinstellungen);
                TableMitarbeitergruppen.Replace(_result?.LohnBridalorMitarbeitergruppe);
                TableGFOSEinstellungen.Replace(_result?.BridalorIntegrationGfosEinstellungen);
                TableBenutzereinstellungenMonatskalender.Replace(_result?.BridalorBenutzereinstellungenMonatskalender);
                TableBenutzereinstellungenStammdatenApp.Replace(_result?.BridalorBenutzereinstellungenStammdatenApp);

                {

                    // Both lists are cleared first so that repeated loads don't add entries twice.
                    // A workflow with category None goes into both lists, and any other category
                    // outside the two named ones goes into neither. For example, workflows of
                    // category None, Fehlzeiten and Arbeitsunfaehigkeit give two entries in each
                    // table.
                    TableWorkflowKrankmeldung.Clear();
                    TableWorkflowFehlzeit.Clear();
                    if (_result?.Workflow != null) {
                        foreach (var w in _result.Workflow) {
                            if (w.Category == eWorkflowCategory.None || w.Category == eWorkflowCategory.Fehlzeiten) {
                                TableWorkflowFehlzeit.Add(w);
                            }

                            if (w.Category == eWorkflowCategory.None || w.Category == eWorkflowCategory.Arbeitsunfaehigkeit) {
                                TableWorkflowKrankmeldung.Add(w);
                            }
                        }
                    }

                    ParentPage.CbBundesland.Table.Replace(_result?.MandantMitarbeiterStammClient?.ListeBundesland);
                }

                // Set before CheckButtons runs below, so the CanEditUserSettings and
                // CanSelectMonatskalender notifications see the new access state.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenFehlzeiten#Schreiben");
                AktEinstellungen.CopyFrom(_result?.FehlzeitenStammMitarbeitereinstellungen);
                AktEinstellungenMain.CopyFrom(_result?.FehlzeitenStammMitarbeitereinstellungenMain);
                AktMitarbeiter.CopyFrom(_result?.MandantMitarbeiterStamm);
                AktMitarbeiterDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
                AktMitarbeiterClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                AktBenutzereinstellungen.CopyFrom(_result?.BridalorBenutzereinstellungenMitarbeiter);

                // When the response holds no Gfos data, the table and the current Gfos record keep
                // their earlier contents.
                if (_result?.GfosMitarbeiterStammdaten != null) {
                    TableGfosMitarbeiterStammdaten.Replace(_result?.GfosMitarbeiterStammdaten);
                    // Picks the entry with the latest GueltigAb that is not after today; an entry
                    // valid from today counts. With entries from 10 days ago, 3 days ago and
                    // tomorrow, the one from 3 days ago is chosen. When all entries lie in the
                    // future, null is copied.
                    var actStammdaten = TableGfosMitarbeiterStammdaten
                        .Where((a) => a.GueltigAb <= DateTime.Now.Date)
                        .OrderByDescending((a) => a.GueltigAb)
                        .FirstOrDefault();
                    AktGfosMitarbeiterstammdaten.CopyFrom(actStammdaten);
                }

                // Called only after every record has been copied from the response.
                AktModelFelder.OnLoaded();
                CheckButtons();
            }

                // After a period is added or removed, only the period table is reloaded and the
                // selection is dropped. CheckButtons then recomputes IsZeitraumAktiv from the
                // cleared record.
                if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum) {
                TableMitarbeitereinstellungenZeitraum.Replace(_result?.FehlzeitenStammMitarbeitereinstellungen);
                AktEinstellungen.Clear();
                CheckButtons();
            }

            // Like RefreshZeitraum, but then it opens a modal dialog that gets this model.
            // CheckButtons runs once ShowDialog returns, so the flags reflect whatever the dialog
            // selected.
            if (action == MyPageBackgroundWorker.eAction.EditDetails) {
                TableMitarbeitereinstellungenZeitraum.Replace(_result?.FehlzeitenStammMitarbeitereinstellungen);
                AktEinstellungen.Clear();
                {
                    var dlg = new DlgFehlzeitenGueltigkeitAuswaehlen(this);
                    dlg.ShowDialog();
                }
                CheckButtons();
            }
        }

        /// <summary>
        /// Nothing is sent while no main record is loaded (key below 1, such as the 0 of the
        /// constructor's empty object) or while write access is missing. The response is ignored,
        /// and AktMitarbeiterClient is not sent.
        /// </summary>
        void SaveAll() {
            if (AktEinstellungenMain.FehlzeitenStammInternetMandantMitarbeiterMainLfdNr < 1) {
                return;
            }

            if (!IsReadWrite) {
                return;
            }

            {
                var send = new LohnRequest();
                send.FehlzeitenStammMitarbeitereinstellungen = AktEinstellungen;
                send.FehlzeitenStammMitarbeitereinstellungenMain = AktEinstellungenMain;
                send.MandantMitarbeiterStamm = AktMitarbeiter;
                send.MandantMitarbeiterStammDatev = AktMitarbeiterDatev;

                // User settings are included only when they reference an employee record;
                // otherwise the request leaves them out.
                if (AktBenutzereinstellungen.FkInternetMandantLohnMitarbeiterLfdNr > 0) {
                    send.BridalorBenutzereinstellungenMitarbeiter = AktBenutzereinstellungen;
                }

                WebApiLohn.Execute(LohnRequest.eCommand.UpdatePersonalakteFehlzeitenStammdaten, send);
            }
        }

        /// <summary>
        /// Local only: the chosen period becomes the record that CheckButtons and SaveAll work on,
        /// and nothing is sent to the server.
        /// </summary>
        public void SelectZeitraum(DataFehlzeitenStammMitarbeitereinstellungen zeitraum) {
            AktEinstellungen.CopyFrom(zeitraum);
            CheckButtons();
        }

        /// <summary>
        /// Sends only the given period and does not reload, so the table keeps its local values.
        /// </summary>
        public void SaveZeitraum(DataFehlzeitenStammMitarbeitereinstellungen zeitraum) {
            if (zeitraum == null)
                return;

            if (!IsReadWrite) {
                return;
            }

            var send = new LohnRequest();
            send.FehlzeitenStammMitarbeitereinstellungen = zeitraum;
            WebApiLohn.Execute(LohnRequest.eCommand.UpdatePersonalakteFehlzeitenStammdatenZeitraum, send);
            CheckButtons();
        }

        /// <summary>
        /// The new period starts today and is linked to the loaded main record and employee. The
        /// RefreshZeitraum reload then brings it into the table and clears the selection.
        /// </summary>
        public void CreateZeitraum() {
            var zeitraum = new DataFehlzeitenStammMitarbeitereinstellungen();
            zeitraum.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            zeitraum.GueltigVon = DateTime.Now.Date;
            zeitraum.FkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr = AktEinstellungenMain.FehlzeitenStammInternetMandantMitarbeiterMainLfdNr;
            zeitraum.FkInternetMandantMitarbeiterLfdNr = AktEinstellungenMain.FkInternetMandantMitarbeiterLfdNr;
            
            var rq = new LohnRequest();
            rq.FehlzeitenStammMitarbeitereinstellungen = zeitraum;
            WebApiLohn.Execute(LohnRequest.eCommand.InsertPersonalakteFehlzeitenStammdatenZeitraum, rq);
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        /// <summary>
        /// Same guards as SaveZeitraum; after removal, the table is reloaded through
        /// RefreshZeitraum.
        /// </summary>
        public void RemoveZeitraum(DataFehlzeitenStammMitarbeitereinstellungen zeitraum) {
            if (zeitraum == null)
                return;

            if (!IsReadWrite) {
                return;
            }

            var send = new LohnRequest();
            send.FehlzeitenStammMitarbeitereinstellungen = zeitraum;
            WebApiLohn.Execute(LohnRequest.eCommand.RemovePersonalakteFehlzeitenStammdatenZeitraum, send);
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        /// <summary>
        /// CanEditUserSettings is computed and has no setter, so bindings must be told to re-read
        /// it after the calendar choice in AktBenutzereinstellungen changes.
        /// </summary>
        public void NotifyBenutzerEinstellungMonatskalenderChanged() {
            OnPropertyChanged(nameof(CanEditUserSettings));
        }

        /// <summary>
        /// A period counts as active when the selected record has a key above 0. The two computed
        /// properties are announced by hand because they have no backing field.
        /// </summary>
        public override void CheckButtons() {
            IsZeitraumAktiv = AktEinstellungen.FehlzeitenStammInternetMandantMitarbeiterLfdNr > 0;
            IsGfosEinstellungenVisible = _zugriffsrechte?.IsAccess("Lohn#Personalakte#StammdatenFehlzeiten#Gfos") ?? false;
            IsPersonalnummerKopiervorlageVisible = !AktMitarbeiter.IsKeineZeiterfassung;
            OnPropertyChanged(nameof(CanEditUserSettings));
            OnPropertyChanged(nameof(CanSelectMonatskalender));
            base.CheckButtons();
        }

        /// <summary>
        /// Saves before the base exit logic runs.
        /// </summary>
        public override void OnPageExit() {
            SaveAll();
            base.OnPageExit();
        }

        public bool IsZeitraumAktiv {
            get => _isZeitraumAktiv;
            set => this.SetProperty(ref _isZeitraumAktiv, value);
        }

        public bool IsReadWrite {
            get => _isReadWrite;
            // Passes nameof(IsReadOnly) so that the property derived from this one is announced
            // together with it.
            set => this.SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly));
        }

        public bool CanEditUserSettings {
            // True only with write access and a monthly-calendar key above 0 in the user settings.
            get => IsReadWrite && AktBenutzereinstellungen.FkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr > 0;
        }

        public bool CanSelectMonatskalender {
            // True only with write access and at least one monthly calendar loaded by EndRefresh.
            get => IsReadWrite && TableBenutzereinstellungenMonatskalender.Count > 0;
        }

        public bool IsReadOnly {
            get => !IsReadWrite;
        }

        public bool IsGfosEinstellungenVisible {
            get => _isGfosEinstellungenVisible;
            set => this.SetProperty(ref _isGfosEinstellungenVisible, value);
        }

        public bool IsPersonalnummerKopiervorlageVisible {
            get => _isPersonalnummerKopiervorlageVisible;
            set => this.SetProperty(ref _isPersonalnummerKopiervorlageVisible, value);
        }

        public DataFehlzeitenStammMitarbeitereinstellungen AktEinstellungen { get; set; }
        public DataFehlzeitenStammMitarbeitereinstellungenMain AktEinstellungenMain { get; set; }
        public DataLohnMandantMitarbeiterStamm AktMitarbeiter { get; set; }
        public DataLohnMandantMitarbeiterDatevStamm AktMitarbeiterDatev { get; set; }
        public DataLohnMandantMitarbeiterStammClient AktMitarbeiterClient { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowFehlzeit { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowKrankmeldung { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> TableAusfallschluesselgruppe { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAllgemeineEinstellungen> TableAllgemeineEinstellungen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen> TableUrlaubseinstellungen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammMitarbeitereinstellungen> TableMitarbeitereinstellungenZeitraum { get; set; }
        public RadObservableCollection<DataBridalorIntegrationGfosEinstellungen> TableGFOSEinstellungen { get; set; }
        public RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableMitarbeitergruppen { get; set; }
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, LohnResult> CommandSelectGfosZusatzinfo { get; }
        public ModelBridalorFelder AktModelFelder { get; set; }
        public DataGfosMitarbeiterStammdaten AktGfosMitarbeiterstammdaten { get; set; }
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandOpenHistorie { get; set; }
        public RadObservableCollection<DataGfosMitarbeiterStammdaten> TableGfosMitarbeiterStammdaten { get; set; }
        public DataBridalorBenutzereinstellungenMitarbeiter AktBenutzereinstellungen { get; set; }
        public RadObservableCollection<DataBridalorBenutzereinstellungenMonatskalender> TableBenutzereinstellungenMonatskalender { get; set; }
        public RadObservableCollection<DataBridalorBenutzereinstellungenStammdatenApp> TableBenutzereinstellungenStammdatenApp { get; set; }
    }
}
