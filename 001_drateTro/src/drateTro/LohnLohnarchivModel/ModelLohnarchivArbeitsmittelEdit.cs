using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    /// <summary>
    /// ViewModel für Lohnarchiv / Arbeitsmittel bearbeiten
    /// </summary>
    public class ModelLohnarchivArbeitsmittelEdit : BindableBase, IMyModelBackgroundWorker
    {
        #region Variablen und Eigenschaften
        private bool _isReadOnly;
        private DataArbeitsmittelStammKategorie _selectedKategorie;
        private bool _isStatusArbeitsmittelEnabled;
        private LohnResult _result;
        private string _mitarbeiter;
        private MyZugriffsrechte _zugriffsrechte;
        private bool _canCreateTransaktion;

        /// <summary>
        /// Schreibzugriff?
        /// </summary>
        public bool IsReadWrite { get => !_isReadOnly; }
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }
        public DataArbeitsmittelStammArbeitsmittel AktArbeitsmittel { get; set; }
        public DataDmsDocumentBase AktDocument { get; set; }
        /// <summary>
        /// Enthält ggf. Zusatzinfos zu einem Arbeitsmittel (kein ToDbString)
        /// </summary>
        public DataArbeitsmittelStammArbeitsmittelZusatzinfo AktArbeitsmittelZusatzInfo { get; set; }
        /// <summary>
        /// dlg dialog als Aufrufer
        /// </summary>
        public DlgLohnarchivArbeitsmittelEdit ParentPage { get; set; }
        public RadObservableCollection<DataArbeitsmittelStammKategorie> TableKategorien { get; set; }
        /// <summary>
        /// Gewählte Kategorie ist immer dieselbe (aus der TableKategorien)
        /// </summary>
        public DataArbeitsmittelStammKategorie SelectedKategorie
        {
            get => _selectedKategorie;
            set
            {
                // SelectKategorie runs on every assignment, even with an unchanged value, and each
                // call makes a synchronous web request on the calling thread. Setting this from
                // EndRefresh therefore triggers one more request per refresh.
                SetProperty(ref _selectedKategorie, value);
                SelectKategorie(value);
            }
        }
        /// <summary>
        /// Darf der Status des Arbeitsmittels geändert werden?
        /// </summary>
        public bool IsStatusArbeitsmittelEnabled
        {
            get => _isStatusArbeitsmittelEnabled;
            set => SetProperty(ref _isStatusArbeitsmittelEnabled, value);
        }

        /// <summary>
        /// Name des Mitarbeiters, dem das Arbeitsmittel zugeordnet ist
        /// </summary>
        public string Mitarbeiter
        {
            get => _mitarbeiter;
            set => SetProperty(ref _mitarbeiter, value);
        }

        /// <summary>
        /// Zugriffsrechte
        /// </summary>
        public MyZugriffsrechte Zugriffsrechte
        {
            get => _zugriffsrechte;
            set => SetProperty(ref _zugriffsrechte, value);
        }

        /// <summary>
        /// Darf eine neue Transaktion angelegt werden?
        /// </summary>
        public bool CanCreateTransaktion
        {
            get => _canCreateTransaktion;
            set => SetProperty(ref _canCreateTransaktion, value);
        }
        #endregion


        #region Eigenschaften

        /// <summary>
        /// Die Kollektion der Dokumente
        /// </summary>
        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }

        /// <summary>
        /// Die Transaktionen (Ausgaben und Rückgaben) des Arbeitsmittels
        /// </summary>
        public RadObservableCollection<DataArbeitsmittelTransaktionClient> TableTransaktionen { get; set; }

        /// <summary>
        /// Mögliche Stati der Arbeitsmittel
        /// </summary>
        public RadObservableCollection<DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>> TableStatusArbeitsmittel { get; set; }

        /// <summary>
        /// Alle Zeitraeume des ausgewählten Arbeitsmittels
        /// </summary>
        private RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }

        #endregion Eigenschaften


        #region Konstruktoren
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ModelLohnarchivArbeitsmittelEdit(RadObservableCollection<DataArbeitsmittelStammKategorie> tableKategorien)
        {
            AktArbeitsmittel = new DataArbeitsmittelStammArbeitsmittel();
            AktDocument = new DataDmsDocumentBase();
            AktArbeitsmittelZusatzInfo = new DataArbeitsmittelStammArbeitsmittelZusatzinfo();
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            TableZeitraum = new RadObservableCollection<DataComboboxZeitraum>();
            TableStatusArbeitsmittel = new RadObservableCollection<DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>>(DataArbeitsmittelStammArbeitsmittel.TableStatusArbeitsmittel);

            TableKategorien = tableKategorien;
            TableTransaktionen = new RadObservableCollection<DataArbeitsmittelTransaktionClient>();
            Zugriffsrechte = new MyZugriffsrechte();
            _result = null;
        }
        #endregion Konstruktoren

        /// <summary>
        /// Kategorie wurde geaendert. Daten aktualisieren
        /// </summary>
        internal void SelectKategorie(DataArbeitsmittelStammKategorie kategorie)
        {
            if (kategorie == null)
            {
                return;
            }
            // Kategorie übernehmen und neu einlesen
            AktArbeitsmittel.FkArbeitsmittelStammKategorieLfdNr = kategorie.ArbeitsmittelStammKategorieLfdNr;
            var req = new LohnRequest();
            req.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
            req.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectArbeitsmittelStammArbeitsmittel, req);

            // ZusatzInfo lesen
            AktArbeitsmittelZusatzInfo.Clear();
            AktArbeitsmittelZusatzInfo.CopyFrom(result?.ArbeitsmittelStammArbeitsmittelZusatzInfo);
        }

        /// <summary>
        /// Dialog aktualisieren
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var req = new LohnRequest();
                req.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
                req.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
                // This runs in the background worker, so the result is only stored in _result. All
                // bound collections and properties are updated in EndRefresh, which runs on the UI
                // thread.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectArbeitsmittelStammArbeitsmittel, req);

                // Zugriffsrechte aktualisieren
                Zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
            {
                var req = new LohnRequest();
                // The document comes from AktDocument, which SelectDocument must have set
                // beforehand; if it is a different document type, the cast yields null.
                req.LohnPersonalakteDatei = AktDocument as DataDmsDocumentLohn;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelDokument, req);
            }
        }

        /// <summary>
        /// Ergebnis der Hintergrundaktion anzeigen bzw. das Fenster neu laden
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // UI-Anzeige aktualisieren
                AktArbeitsmittel.CopyFrom(_result?.ArbeitsmittelStammArbeitsmittel);
                AktArbeitsmittelZusatzInfo.CopyFrom(_result?.ArbeitsmittelStammArbeitsmittelZusatzInfo);
                TableDokumente.Replace(_result?.DmsDocuments);
                TableZeitraum.Replace(_result?.ListeZeitraum);
                TableTransaktionen.Replace(_result?.ArbeitsmittelTransaktionClient);
                // Falls der Status des neuen Arbeitsmittels nicht in der Auswahl enthalten ist, setze Status auf "nicht verfuegbar" - findet sonst keine Auswahl in der Combobox
                if (AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr < 1)//Neu?
                {
                    IsStatusArbeitsmittelEnabled = true;
                    if (TableStatusArbeitsmittel.Any(a => a.Wert == AktArbeitsmittel.StatusArbeitsmittel) == false)//Nicht vorhanden
                    {
                        AktArbeitsmittel.StatusArbeitsmittel = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.NichtVerfuegbar;
                    }
                }
                else
                {
                    // Unlike the branch for new items, there is no fallback here: if the stored
                    // status is not in TableStatusArbeitsmittel, SingleOrDefault returns null and
                    // reading Wert throws. Each status value must appear at most once in the list.
                    AktArbeitsmittel.StatusArbeitsmittel = TableStatusArbeitsmittel.SingleOrDefault(a => a.Wert == AktArbeitsmittel.StatusArbeitsmittel).Wert;
                }

                // Mitarbeiter aus globaler Tabelle anreichern, falls benötigt
                if (_result?.MitarbeiterlisteEnterprise != null)
                {
                    foreach (var mitarbeiter in _result?.MitarbeiterlisteEnterprise)
                    {
                        if (mitarbeiter.InternetMandantLohnMitarbeiterLfdNr == AktArbeitsmittel.FkInternetMandantMitarbeiterLfdNr)
                        {
                            Mitarbeiter = mitarbeiter.Kurzname2;
                            break;
                        }
                    }
                }
                // Kategorien nur beim ersten Mal einmalig aktualisieren
                if (TableKategorien.Count == 0)
                {
                    TableKategorien.Replace(_result?.ArbeitsmittelStammKategorie);
                }
                // jetzt die aktuell ausgewählte Kategorie raussuchen
                var kategorie = TableKategorien.SingleOrDefault(x => x.ArbeitsmittelStammKategorieLfdNr.Equals(AktArbeitsmittel.FkArbeitsmittelStammKategorieLfdNr));
                // A null category is allowed here: SelectKategorie returns immediately on null and
                // no request is sent.
                SelectedKategorie = kategorie == null ? null : kategorie;
                // Buttons aktualisieren
                CheckButtons();
            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
            {
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
        }

        /// <summary>
        /// Dokument entfernen. Die Akte wird im Hintergrund neu geladen
        /// </summary>
        internal void DeleteDocument(object itemToDelete)
        {
            var req = new LohnRequest();
            // Unlike the DeleteDocument background action, this removes synchronously on the
            // calling thread and then starts a refresh.
            req.LohnPersonalakteDatei = itemToDelete as DataDmsDocumentLohn;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelDokument, req);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        ///  Prüft Schreibzugriff und ob eine Transaktion angelegt werden darf
        /// </summary>
        public void CheckButtons()
        {
            // The rights string must exactly match the key the server returns in the access
            // rights.
            IsReadOnly = !Zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Arbeitsmittel#Schreiben");
            // New transactions are allowed only for a saved item (key > 0) that is not marked as a
            // disposal (IsAbgang) and only with write access.
            CanCreateTransaktion = !AktArbeitsmittelZusatzInfo.IsAbgang && !IsReadOnly && AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0;
        }

        /// <summary>
        /// Starte den Dialog "Dokument bearbeiten"
        /// </summary>
        internal void CreateDocument()
        {
            var model = new ModelLohnarchivArbeitsmittelDokumentEdit(TableZeitraum);
            model.SelectArbeitsmittel(AktArbeitsmittel);
            new DlgLohnarchivArbeitsmittelEditDocument(model) { Owner = System.Windows.Application.Current.MainWindow }.ShowDialog();
            // Wurde ein neues Dokument angelegt und das Arbeitsmittel ist noch ungespeichert, dann sichere das Arbeitsmittel, denn
            // das Dokument hat bereits ein Arbeitsmittel gespeichert, aber das lokale Objekt und dessen FK zum Arbeitsmittel fehlt noch.
            if (model.Document.Id != System.Guid.Empty)
            {
                if (AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr < 1)
                {
                    // Save already copies the insert result into AktArbeitsmittel for new items,
                    // so the following CopyFrom repeats it with the same data; it only matters
                    // that both run before UpdateProperties reads the new key.
                    var res = Save();
                    AktArbeitsmittel.CopyFrom(res?.ArbeitsmittelStammArbeitsmittel);
                    // Das DMS-Dokument muss auch mit dem aktuellen und damit erweiterten DataArbeitsmittelStammArbeitsmittel aktualisiert werden.
                    model.UpdateProperties();
                }
            }
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Dokument ausgewaehlt
        /// </summary>
        internal void SelectDocument(DataDmsDocumentBase doc)
        {
            AktDocument = doc;
        }

        /// <summary>
        /// Dokument - Metadaten bearbeiten
        /// </summary>
        /// <param name="data"></param>
        internal void EditDocument(DataDmsDocumentLohn data )
        {
            var model = new ModelLohnarchivArbeitsmittelDokumentEdit(TableZeitraum);
            model.SelectDocument(data);
            model.SelectArbeitsmittel(AktArbeitsmittel);
            new DlgLohnarchivArbeitsmittelEditDocument(model) { Owner = System.Windows.Application.Current.MainWindow }.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Starte den Dialog "Transaktion anlegen"
        /// </summary>
        internal void CreateTransaktion()
        {
            // den Dialog starten
            var model = new ModelLohnarchivArbeitsmittelTransaktionEdit(AktArbeitsmittel);
            var dlg = new DlgLohnarchivArbeitsmittelEditTransaktion(model);
            // Wenn bereits Transaktionen eingetragen sind, hol das letzte Datum aus der Transaktionstabelle...
            // Das letzte Datum kann nicht als Minimum eingetragen werden, da ggf. vor dem letzten Transaktionsdatum
            // noch Transaktionen eingetragen werden dürfen/sollten
            model.LastTransaktionDatum = DateTime.MinValue;
            if (TableTransaktionen.Count > 0)
            {
                // ... und beruecksichtige dieses letzte Transaktionsdatum bei der Validierung des AKTUELLEN Transaktionsdatums
                model.LastTransaktionDatum = TableTransaktionen.First().Datum;
            }
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Eine der Transaktionen wurde gewählt. Die muss aus dem Tree gelöscht werden
        /// </summary>
        /// <param name="itemToDelete">Die Transaktion</param>
        internal void RemoveTransaktion(object itemToDelete)
        {
            var req = new LohnRequest();
            req.ArbeitsmittelTransaktion = itemToDelete as DataArbeitsmittelTransaktionClient;
            // A row that is not a DataArbeitsmittelTransaktionClient gives null from the cast, and
            // setting the field on it throws.
            req.ArbeitsmittelTransaktion.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            req.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelTransaktion, req);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Sichere das akt. Arbeitsmittel (ohne Anzeige einer MessageBox)
        /// </summary>
        /// <returns>Das Ergebnis des UPDATE bzw. INSERT</returns>
        internal LohnResult Save()
        {
            var req = new LohnRequest();
            req.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
            req.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // The key decides the command: a key greater than 0 means an update, otherwise an
            // insert.
            if (AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0)
            {
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateArbeitsmittelStammArbeitsmittel, req);
            }
            else
            {

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertArbeitsmittelStammArbeitsmittel, req);
                // After an insert the object receives its new key from the result, so later calls
                // take the update path. Without a result the object is cleared and null is
                // returned to the caller.
                AktArbeitsmittel.CopyFrom(result?.ArbeitsmittelStammArbeitsmittel);
                return result;
            }
        }

        /// <summary>
        /// Ein Arbeitsmittel wurde in der Liste der Arbeitsmittel ausgewählt.
        /// Die ViewModel wird befüllt
        /// </summary>
        /// <param name="data"></param>
        public void Select(DataArbeitsmittelStammArbeitsmittel data)
        {
            // The data is copied into the existing instance, not replaced, so bindings to
            // AktArbeitsmittel stay valid. BeginRefresh then uses its key to load the full record.
            AktArbeitsmittel.CopyFrom(data);
        }
    }
}
