/*
 * Backs a page that lists an employee's master-data change requests and shows the employee's
 * current address, bank, nationality and health-insurance details next to them. Loading runs in
 * two steps keyed on BackgroundAction: BeginRefresh fetches everything from the Lohn web API into
 * _result and reloads the access rights, and EndRefresh copies that result into the bound objects,
 * turns lookup numbers into display names and re-evaluates the edit commands. Create, Edit, Remove
 * and the five edit commands all open a modal dialog or send an API call, gated by the same
 * access-right keys. Create, Edit and a confirmed Remove then ask ParentPage to run the same
 * refresh again. A second class holds a snapshot of one approved or rejected request and its
 * changed fields for a read-only audit dialog.
 */
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Personalstammdaten;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using privoRo.WorkflowsShared;
using drateTro.WebApi;
using drateTro.GlobalPages;

namespace drateTro.LohnMitarbeiterportalModel
{
    /// <summary>
    /// BackgroundAction must be set before BeginRefresh and EndRefresh run; both methods do nothing
    /// unless it equals RefreshMitarbeiter. ParentPage must be set before Create, Edit or Remove,
    /// because each of them calls ParentPage.RefreshData.
    /// </summary>
    public class ModelMitarbeiterportalStammdatenAendern : BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// Gates both the opening of each edit dialog and the enabled state of the edit commands.
        /// BeginRefresh re-initialises it from each fetched result, so rights and data come from
        /// the same response.
        /// </summary>
        private readonly MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Hands data from BeginRefresh to EndRefresh. It is cleared at the start of BeginRefresh,
        /// so a skipped fetch leaves it null, and EndRefresh then passes null into Replace and each
        /// CopyFrom through the null-conditional reads.
        /// </summary>
        private LohnResult _result;

        private bool _isReadOnly;

        private string _staatsangehoerigkeit;

        private string _land;

        private string _geburtsland;

        private DelegateCommand _commandEditBankverbindung;

        private DelegateCommand _commandEditAdresse;

        private DelegateCommand _commandEditNotfallkontakt;

        private DelegateCommand _commandEditKrankenkasse;

        private DelegateCommand _commandEditA1Stammdaten;

        /// <summary>
        /// These three fields hold insurer display names looked up from ListeKrankenkasse, not the
        /// numbers themselves, and they are null when no list entry matches.
        /// </summary>
        private string _krankenkasseBetriebsnummer;

        private string _krankenkasseHauptversicherungBetriebsnummer;

        private string _krankenkasseA1Betriebsnummer;

        /// <summary>
        /// Display name of the bank whose list value equals the employee's BIC; null when no entry
        /// matches.
        /// </summary>
        private string _bankname;

        private DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo _mitarbeiterportalMitarbeiterstammdatenZusatzinfo;

        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo MitarbeiterportalMitarbeiterstammdatenZusatzinfo
        {
            get
            {
                return _mitarbeiterportalMitarbeiterstammdatenZusatzinfo;
            }
            set
            {
                SetProperty(ref _mitarbeiterportalMitarbeiterstammdatenZusatzinfo, value, "MitarbeiterportalMitarbeiterstammdatenZusatzinfo");
            }
        }

        public string Bankname
        {
            get
            {
                return _bankname;
            }
            set
            {
                SetProperty(ref _bankname, value, "Bankname");
            }
        }

        public PageLohnMitarbeiterportalStammdatenAendern ParentPage { get; set; }

        public DataLohnMandantMitarbeiterStamm MandantMitarbeiterStamm { get; set; }

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

        public RadObservableCollection<DataMitarbeiterportalMitarbeiterstammdaten> ListMitarbeiterportalMitarbeiterstammdaten { get; set; }

        public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev { get; set; }

        /// <summary>
        /// All bound objects are created here once. EndRefresh then fills these same instances
        /// through CopyFrom and Replace instead of replacing them, so the page keeps binding to the
        /// same references.
        /// </summary>
        public ModelMitarbeiterportalStammdatenAendern()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm();
            ListMitarbeiterportalMitarbeiterstammdaten = new RadObservableCollection<DataMitarbeiterportalMitarbeiterstammdaten>();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            MandantMitarbeiterStamm = new DataLohnMandantMitarbeiterStamm();
            MitarbeiterportalMitarbeiterstammdatenZusatzinfo = new DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo();
        }

        /// <summary>
        /// Sends an empty request, so the server decides whose change requests and master data come
        /// back.
        /// </summary>
        public void BeginRefresh()
        {
            _result = null;
            LohnRequest obj = new LohnRequest();
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                _result = drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterstammdatenAenderungen, obj);
                // Rights are reloaded after every fetch; EndRefresh later invalidates the commands
                // so their CanExecute sees the new rights.
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Runs after BeginRefresh and copies _result into the bound objects. The lookups must come
        /// after the CopyFrom calls, because they read the freshly copied
        /// MandantMitarbeiterStammDatev and MandantMitarbeiterStamm values.
        /// </summary>
        public void EndRefresh()
        {
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                // Replaces the list contents in place, so the grid keeps its bound collection.
                RadObservableCollectionExtension.Replace(ListMitarbeiterportalMitarbeiterstammdaten, _result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                MandantMitarbeiterStamm.CopyFrom(_result?.MandantMitarbeiterStamm);
                MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
                // Each lookup finds the single list entry whose Wert equals the stored number and
                // shows its Bezeichnung. For example, if StaatsangehoerigkeitLfdNr is 5 and the
                // list has one entry with Wert 5, that entry's name is shown. No match gives null,
                // and SingleOrDefault throws if two entries share the value.
                Staatsangehoerigkeit = MandantMitarbeiterStammClient?.ListeStaatsangehoerigkeit.SingleOrDefault((DataComboboxAuswahl<int> a) => a.Wert == MandantMitarbeiterStammDatev.StaatsangehoerigkeitLfdNr)?.Bezeichnung;
                Land = MandantMitarbeiterStammClient?.ListeStaatsnameWohnort.SingleOrDefault((DataComboboxAuswahl<int> a) => a.Wert == MandantMitarbeiterStammDatev.WohnortLandLfdNr)?.Bezeichnung;
                Geburtsland = MandantMitarbeiterStammClient?.ListeStaatsname2.SingleOrDefault((DataComboboxAuswahl<int> a) => a.Wert == MandantMitarbeiterStammDatev.GeburtslandLfdNr)?.Bezeichnung;
                KrankenkasseBetriebsnummer = MandantMitarbeiterStammClient?.ListeKrankenkasse?.SingleOrDefault((DataComboboxAuswahl<int> a) => a.Wert == MandantMitarbeiterStammDatev.KrankenkasseBetriebsnummer)?.Bezeichnung;
                KrankenkasseHauptversicherungBetriebsnummer = MandantMitarbeiterStammClient?.ListeKrankenkasse?.SingleOrDefault((DataComboboxAuswahl<int> a) => a.Wert == MandantMitarbeiterStammDatev.KrankenkasseHauptversicherungBetriebsnummer)?.Bezeichnung;
                // Unlike the two lookups above, the A1 insurer number comes from
                // MandantMitarbeiterStamm, not from the Datev record.
                KrankenkasseA1Betriebsnummer = MandantMitarbeiterStammClient?.ListeKrankenkasse?.SingleOrDefault((DataComboboxAuswahl<int> a) => a.Wert == MandantMitarbeiterStamm.BetriebsnummerKrankenkasseA1Abweichend)?.Bezeichnung;
                MitarbeiterportalMitarbeiterstammdatenZusatzinfo.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdatenZusatzinfo);
                // Banks are keyed by string rather than int, and the BIC is matched with string
                // Equals, which is an exact, case-sensitive comparison.
                Bankname = MandantMitarbeiterStammClient?.ListeBanken?.SingleOrDefault((DataComboboxAuswahl<String> a) => a.Wert.Equals(MandantMitarbeiterStammDatev.BankverbindungBic))?.Bezeichnung;
                // Forces the buttons to ask CanExecute again, because _zugriffsrechte was just
                // re-initialised. The first access to each command property also creates that
                // command.
                CommandEditAdresse.InvalidateCanExecute();
                CommandEditBankverbindung.InvalidateCanExecute();
                CommandEditNotfallkontakt.InvalidateCanExecute();
                CommandEditA1Stammdaten.InvalidateCanExecute();
                CommandEditKrankenkasse.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// The type picker is modal, and a null Auswahl means nothing was chosen, so no edit dialog
        /// opens. The list is refreshed in either case.
        /// </summary>
        public void Create()
        {
            DlgLohnMitarbeiterportalStammdatenAendernTyp dlgLohnMitarbeiterportalStammdatenAendernTyp = new DlgLohnMitarbeiterportalStammdatenAendernTyp();
            dlgLohnMitarbeiterportalStammdatenAendernTyp.ShowDialog();
            DataCombobox<DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung> auswahl = dlgLohnMitarbeiterportalStammdatenAendernTyp.Auswahl;
            if (auswahl != null)
            {
                CallEditDialog(auswahl.Wert);
            }
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Rows that are null or have a serial number below 1 are ignored. Approved or rejected
        /// requests open only the read-only audit view. Any other status, including a missing
        /// Erledigt, opens the edit dialog for the row's change type. That dialog is created
        /// without the selected row. A refresh follows either way.
        /// </summary>
        public void Edit(DataMitarbeiterportalMitarbeiterstammdaten mitarbeiterStammdaten)
        {
            if (mitarbeiterStammdaten == null || mitarbeiterStammdaten.EmployeeSelfServiceMitarbeiterStammLfdNr < 1)
            {
                return;
            }
            if (mitarbeiterStammdaten.Erledigt?.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt || mitarbeiterStammdaten.Erledigt?.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt)
            {
                ModelMitarbeiterportalStammdatenAendernAudit audit = new ModelMitarbeiterportalStammdatenAendernAudit(mitarbeiterStammdaten);
                new DlgLohnMitarbeiterportalStammdatenAendernAudit(audit).ShowDialog();
            }
            else
            {
                CallEditDialog(mitarbeiterStammdaten.ArtAenderung);
            }
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Maps each change type to its access-right key and edit dialog. Without the right, or for
        /// a type not listed in the switch, nothing opens and no message is shown.
        /// Elterneigenschaft, Arbeitszeit and IndividuelleFelder have no command here, so they can
        /// only be reached through Create or Edit.
        /// </summary>
        public void CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung artAenderung)
        {
            switch (artAenderung)
            {
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.AdresseAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenAdresse"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenAdresseAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.BankverbindungAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenBankverbindung"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenBankverbindungAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.NotfallkontaktAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenNotfallkontakt"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenNotfallkontaktAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.ElterneigenschaftAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenKinder"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenElterneigenschaftAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KrankenkasseAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenKrankenkasse"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenKrankenkasseAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.ArbeitszeitAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenArbeitszeit"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.A1StammdatenAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenA1Bescheinigung"))
                    {
                        new DlgLohnMitarbeiterportalA1StammdatenAendernEdit().ShowDialog();
                    }
                    break;
                case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.IndividuelleFelderAendern:
                    if (_zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenBenutzerdefiniert"))
                    {
                        new DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit().ShowDialog();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only requests that are neither approved nor rejected can be removed. A null Erledigt
        /// counts as open, because null differs from both statuses. The user must confirm with the
        /// given text key, and the list is refreshed only after a confirmed removal request.
        /// </summary>
        public void Remove(DataMitarbeiterportalMitarbeiterstammdaten stammdaten)
        {
            if (stammdaten != null && stammdaten.Erledigt?.GenehmigungStatus != DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt && stammdaten.Erledigt?.GenehmigungStatus != DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt && MyRadWindow.Confirm("GlobalHeader-StammdatenaenderungLoeschen", false))
            {
                LohnRequest obj = new LohnRequest
                {
                    MitarbeiterportalMitarbeiterstammdaten = stammdaten
                };
                drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterstammdatenAenderung, obj);
                ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
            }
        }

        /// <summary>
        /// Each Execute/CanExecute pair must use the same access-right key as the matching case in
        /// CallEditDialog. If they differ, a button can be enabled while the dialog silently
        /// refuses to open.
        /// </summary>
        private void ExecuteEditBankverbindung(object obj)
        {
            CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.BankverbindungAendern);
        }

        private bool CanExecuteEditBankverbindung(object obj)
        {
            return _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenBankverbindung");
        }

        private void ExecuteEditNotfallkontakt(object obj)
        {
            CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.NotfallkontaktAendern);
        }

        private bool CanExecuteEditNotfallkontakt(object obj)
        {
            return _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenNotfallkontakt");
        }

        private void ExecuteEditKrankenkasse(object obj)
        {
            CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KrankenkasseAendern);
        }

        private bool CanExecuteEditKrankenkasse(object obj)
        {
            return _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenKrankenkasse");
        }

        private void ExecuteEditA1Stammdaten(object obj)
        {
            CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.A1StammdatenAendern);
        }

        private bool CanExecuteEditA1Stammdaten(object obj)
        {
            return _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenA1Bescheinigung");
        }

        private void ExecuteEditAdresse(object obj)
        {
            CallEditDialog(DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.AdresseAendern);
        }

        private bool CanExecuteEditAdresse(object obj)
        {
            return _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#StammdatenAdresse");
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }

        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                SetProperty(ref _isReadOnly, value, "IsReadOnly");
            }
        }

        public string Land
        {
            get
            {
                return _land;
            }
            set
            {
                SetProperty(ref _land, value, "Land");
            }
        }

        public string Staatsangehoerigkeit
        {
            get
            {
                return _staatsangehoerigkeit;
            }
            set
            {
                SetProperty(ref _staatsangehoerigkeit, value, "Staatsangehoerigkeit");
            }
        }

        public string KrankenkasseBetriebsnummer
        {
            get
            {
                return _krankenkasseBetriebsnummer;
            }
            set
            {
                SetProperty(ref _krankenkasseBetriebsnummer, value, "KrankenkasseBetriebsnummer");
            }
        }

        public string KrankenkasseHauptversicherungBetriebsnummer
        {
            get
            {
                return _krankenkasseHauptversicherungBetriebsnummer;
            }
            set
            {
                SetProperty(ref _krankenkasseHauptversicherungBetriebsnummer, value, "KrankenkasseHauptversicherungBetriebsnummer");
            }
        }

        public string KrankenkasseA1Betriebsnummer
        {
            get
            {
                return _krankenkasseA1Betriebsnummer;
            }
            set
            {
                SetProperty(ref _krankenkasseA1Betriebsnummer, value, "KrankenkasseA1Betriebsnummer");
            }
        }

        public string Geburtsland
        {
            get
            {
                return _geburtsland;
            }
            set
            {
                SetProperty(ref _geburtsland, value, "Geburtsland");
            }
        }

        /// <summary>
        /// Each command is created lazily, once, on first access, and later reads return the same
        /// instance that EndRefresh invalidates.
        /// </summary>
        public DelegateCommand CommandEditAdresse
        {
            get
            {
                return _commandEditAdresse ?? (_commandEditAdresse = new DelegateCommand(ExecuteEditAdresse, CanExecuteEditAdresse));
            }
        }

        public DelegateCommand CommandEditBankverbindung
        {
            get
            {
                return _commandEditBankverbindung ?? (_commandEditBankverbindung = new DelegateCommand(ExecuteEditBankverbindung, CanExecuteEditBankverbindung));
            }
        }

        public DelegateCommand CommandEditNotfallkontakt
        {
            get
            {
                return _commandEditNotfallkontakt ?? (_commandEditNotfallkontakt = new DelegateCommand(ExecuteEditNotfallkontakt, CanExecuteEditNotfallkontakt));
            }
        }

        public DelegateCommand CommandEditKrankenkasse
        {
            get
            {
                return _commandEditKrankenkasse ?? (_commandEditKrankenkasse = new DelegateCommand(ExecuteEditKrankenkasse, CanExecuteEditKrankenkasse));
            }
        }

        public DelegateCommand CommandEditA1Stammdaten
        {
            get
            {
                return _commandEditA1Stammdaten ?? (_commandEditA1Stammdaten = new DelegateCommand(ExecuteEditA1Stammdaten, CanExecuteEditA1Stammdaten));
            }
        }
    }
    /// <summary>
    /// Snapshot model for the audit dialog of an approved or rejected request; it never loads
    /// anything itself.
    /// </summary>
    public class ModelMitarbeiterportalStammdatenAendernAudit : BindableBase, IMyModelBackgroundWorker
    {
        private DataComboboxAuswahl<int> _selectedNationNummerWohnort;

        public DlgLohnMitarbeiterportalStammdatenAendernAudit ParentPage { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }

        public RadObservableCollection<DataPersonalakteFeld> TableAenderungen { get; set; }

        public DataComboboxAuswahl<int> SelectedNationNummerWohnort
        {
            get
            {
                return _selectedNationNummerWohnort;
            }
            set
            {
                SetProperty(ref _selectedNationNummerWohnort, value, "SelectedNationNummerWohnort");
            }
        }

        /// <summary>
        /// The dialog gets a fresh instance filled by CopyFrom rather than the list row itself. The
        /// argument must not be null, because its ListFelderGeaendert is read directly to fill
        /// TableAenderungen.
        /// </summary>
        public ModelMitarbeiterportalStammdatenAendernAudit(DataMitarbeiterportalMitarbeiterstammdaten mitarbeiterportalMitarbeiterstammdaten)
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MitarbeiterportalMitarbeiterstammdaten.CopyFrom(mitarbeiterportalMitarbeiterstammdaten);
            TableAenderungen = new RadObservableCollection<DataPersonalakteFeld>();
            TableAenderungen.AddRange(mitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert);
        }

        /// <summary>
        /// Both refresh hooks are empty, so the audit view shows only what the constructor
        /// captured.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
    }
}
