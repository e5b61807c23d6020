/*
 * Backs the dialog for editing one Arbeitsmittel record (AktArbeitsmittel): it loads the record,
 * validates two required fields and saves it through WebApiLohn. Loading is split in two halves.
 * BeginRefresh makes the server call and keeps the reply in _result; EndRefresh later copies that
 * reply into the bound objects and lists, so each EndRefresh must follow its matching
 * BeginRefresh. Choosing a category fetches that category's Zusatzinfo at once, outside this
 * worker cycle. Validation messages are kept per property and reported through
 * INotifyDataErrorInfo, and Save sends only when there are none.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteArbeitsmittelEdit : BindableBase, IMyModelBackgroundWorker, INotifyDataErrorInfo
    {
        private bool _isReadOnly;
        private DataArbeitsmittelStammKategorie _selectedKategorie;
        private bool _isStatusArbeitsmittelEnabled;
        private LohnResult? _result;
        private string? _mitarbeiter;
        private MyZugriffsrechte? _zugriffsrechte;
        private bool _canCreateTransaktion;
        private DateTime _gueltigVon;
        private string? _bezeichnungDeutsch;
        /// <summary>
        /// Holds error messages per bound property name. A key exists only while that property has
        /// at least one message, which is what HasErrors tests.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();
        public DataArbeitsmittelStammArbeitsmittel? AktArbeitsmittel { get; set; }
        public DataDmsDocumentBase? AktDocument { get; set; }
        public DataArbeitsmittelStammArbeitsmittelZusatzinfo AktArbeitsmittelZusatzInfo { get; set; }

        public DlgPersonalakteArbeitsmittelEdit? ParentPage { get; set; }
        public RadObservableCollection<DataArbeitsmittelStammKategorie>? TableKategorien { get; set; }
        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }
        public RadObservableCollection<DataArbeitsmittelTransaktionClient>? TableTransaktionen { get; set; }
        private RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
        public RadObservableCollection<DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>>? TableStatusArbeitsmittel { get; set; }

        /// <summary>
        /// The category list comes from the caller and is refilled from the server in EndRefresh
        /// only when it arrives empty. The status options are put into a new collection built from
        /// the static DataArbeitsmittelStammArbeitsmittel.TableStatusArbeitsmittel.
        /// </summary>
        public ModelPersonalakteArbeitsmittelEdit(RadObservableCollection<DataArbeitsmittelStammKategorie> tableKategorien)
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
        #region Public Functions
        /// <summary>
        /// Runs a server request synchronously whenever SelectedKategorie is set, including from
        /// EndRefresh. It writes the category number into AktArbeitsmittel, which is itself sent as
        /// the request body, and keeps only the Zusatzinfo part of the reply. A null category
        /// changes nothing.
        /// </summary>
        internal void SelectKategorie(DataArbeitsmittelStammKategorie kategorie)
        {
            if (kategorie == null)
                return;

            AktArbeitsmittel.FkArbeitsmittelStammKategorieLfdNr = kategorie.ArbeitsmittelStammKategorieLfdNr;

            LohnRequest request = new LohnRequest();
            request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
            // The request holds the same object, so this assignment also stamps the current
            // Mandant group onto AktArbeitsmittel itself.
            request.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectArbeitsmittelStammArbeitsmittel, request);

            AktArbeitsmittelZusatzInfo.Clear();
            AktArbeitsmittelZusatzInfo.CopyFrom(result?.ArbeitsmittelStammArbeitsmittelZusatzInfo);
        }

        /// <summary>
        /// This is the server half of the worker cycle and leaves the bound lists untouched.
        /// RefreshDetails reloads the record selected by AktArbeitsmittel, along with documents,
        /// periods, transactions, employees and categories, into _result and initialises access
        /// rights from it. DeleteDocument removes AktDocument from the record.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                //Dialog erstmals aufgerufen
                LohnRequest request = new LohnRequest();

                request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
                request.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectArbeitsmittelStammArbeitsmittel, request);

                Zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
            {
                LohnRequest request = new LohnRequest();
                // The cast gives null when AktDocument is not a DataDmsDocumentLohn.
                request.LohnPersonalakteDatei = AktDocument as DataDmsDocumentLohn;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelDokument, request);
            }
        }

        /// <summary>
        /// This is the UI half and applies what BeginRefresh fetched. For DeleteDocument nothing is
        /// copied here; instead the parent page starts a fresh RefreshDetails, so the document list
        /// shows the server state.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktArbeitsmittel.CopyFrom(_result?.ArbeitsmittelStammArbeitsmittel);
                AktArbeitsmittelZusatzInfo.CopyFrom(_result?.ArbeitsmittelStammArbeitsmittelZusatzInfo);
                TableDokumente.Replace(_result?.DmsDocuments);
                TableZeitraum.Replace(_result?.ListeZeitraum);
                TableTransaktionen.Replace(_result?.ArbeitsmittelTransaktionClient);

                // A number below 1 marks a record that has not been saved yet. Only then can the
                // status be chosen, and a status outside the offered options falls back to
                // NichtVerfuegbar.
                if (AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr < 1)
                {
                    IsStatusArbeitsmittelEnabled = true;

                    if (!TableStatusArbeitsmittel.Any(a => a.Wert == AktArbeitsmittel.StatusArbeitsmittel))
                    {
                        AktArbeitsmittel.StatusArbeitsmittel = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.NichtVerfuegbar;
                    }
                }
                else
                {
                    // For a saved record the status is taken from its matching option, so it has
                    // to be one of TableStatusArbeitsmittel.
                    AktArbeitsmittel.StatusArbeitsmittel = TableStatusArbeitsmittel.SingleOrDefault(a => a.Wert == AktArbeitsmittel.StatusArbeitsmittel)!.Wert;
                }

                // The employee shown is Kurzname2 of the first list entry whose number equals the
                // record's FkInternetMandantMitarbeiterLfdNr. With no match, Mitarbeiter keeps its
                // previous value.
                var mitEnter = _result?.MitarbeiterlisteEnterprise;
                if (mitEnter != null)
                {
                    foreach (var item in mitEnter)
                    {
                        if (item.InternetMandantLohnMitarbeiterLfdNr == AktArbeitsmittel.FkInternetMandantMitarbeiterLfdNr)
                        {
                            Mitarbeiter = item.Kurzname2;
                            break;
                        }
                    }
                }

                // Categories passed to the constructor are kept; the server list is used only when
                // none were given.
                if (TableKategorien.Count == 0)
                {
                    TableKategorien.Replace(_result?.ArbeitsmittelStammKategorie);
                }
                // Setting SelectedKategorie also calls SelectKategorie, so this triggers another
                // server request for the category's Zusatzinfo. SingleOrDefault expects each
                // category number at most once. With no match the selection becomes null and no
                // request is made.
                var aktKategorie = TableKategorien.SingleOrDefault(x => x.ArbeitsmittelStammKategorieLfdNr.Equals(AktArbeitsmittel.FkArbeitsmittelStammKategorieLfdNr));
                SelectedKategorie = aktKategorie==null ? null : aktKategorie;

                // Runs after the Zusatzinfo and the access rights are in place, because the button
                // rules read both.
                CheckButtons();
            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
            {
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
        }

        /// <summary>
        /// The record is read-only unless the access rights grant the write key for Arbeitsmittel.
        /// Creating a transaction also needs a saved record and no Abgang: a writable new record
        /// with LfdNr 0 gives false until it is saved.
        /// </summary>
        public void CheckButtons()
        {
            IsReadOnly = !Zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Arbeitsmittel#Schreiben");

            CanCreateTransaktion = !AktArbeitsmittelZusatzInfo.IsAbgang && !IsReadOnly && AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0;
        }
        /// <summary>
        /// Returns null when validation fails. ValidateForm returns true when errors exist, hence
        /// the comparison with false. A positive LfdNr selects the update command; otherwise the
        /// record is inserted.
        /// </summary>
        internal LohnResult? Save()
        {
            if (ValidateForm() == false)
            {
                LohnRequest request = new LohnRequest();
                request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
                request.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

                if (AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0)
                {
                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateArbeitsmittelStammArbeitsmittel, request);
                }
                else
                {
                    var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertArbeitsmittelStammArbeitsmittel, request);
                    // The record from the reply is copied back into AktArbeitsmittel. If it
                    // carries a positive number, a later Save takes the update path.
                    AktArbeitsmittel.CopyFrom(result.ArbeitsmittelStammArbeitsmittel);

                    return result;
                }
            }
            return null;
        }
        /// <summary>
        /// Copies into the existing AktArbeitsmittel instance rather than replacing it, so requests
        /// and bindings keep working with the same object.
        /// </summary>
        public void Select(DataArbeitsmittelStammArbeitsmittel? data)
        {
            AktArbeitsmittel.CopyFrom(data);
        }

        /// <summary>
        /// Checks both required fields every time, whichever one changed, so editing
        /// BezeichnungDeutsch can also flag an empty GueltigVon. An unset date is
        /// DateTime.MinValue. Returns true when errors exist.
        /// </summary>
        private bool ValidateForm()
        {
            ClearErrors(nameof(BezeichnungDeutsch));
            ClearErrors(nameof(GueltigVon));

            if (string.IsNullOrWhiteSpace(BezeichnungDeutsch))
            {
                AddError(nameof(BezeichnungDeutsch), MyGlobal.GetTranslation("GlobalHeader-GenericPflichtfeld"));
            }

            if (GueltigVon == DateTime.MinValue)
            {
                AddError(nameof(GueltigVon), MyGlobal.GetTranslation("GlobalHeader-GenericPflichtfeld"));
            }

            return HasErrors;
        }

        /// <summary>
        /// Adds a message only once per property; a duplicate neither enters the list nor raises
        /// ErrorsChanged.
        /// </summary>
        private void AddError(string propertyName, string error)
        {
            if (!_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName[propertyName] = new List<string>();
            }

            if (!_errorsByPropertyName[propertyName].Contains(error))
            {
                _errorsByPropertyName[propertyName].Add(error);
                OnErrorsChanged(propertyName);
            }
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Removes all messages of the property and notifies only if there were any.
        /// </summary>
        private void ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }
        }

        /// <summary>
        /// Returns null for an empty name, when there are no errors at all, or when this property
        /// has none. Otherwise it returns the stored list of messages.
        /// </summary>
        public System.Collections.IEnumerable? GetErrors(string? propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !HasErrors)
                return null;

            if (!_errorsByPropertyName.ContainsKey(propertyName))
                return null;

            return _errorsByPropertyName[propertyName];
        }
        #endregion

        #region Bindings
        public bool IsReadWrite
        {
            get => !_isReadOnly;
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }
        public DataArbeitsmittelStammKategorie SelectedKategorie
        {
            get => _selectedKategorie;
            set
            {
                SetProperty(ref _selectedKategorie, value);
                SelectKategorie(value);
            }
        }
        /// <summary>
        /// The value read comes from AktArbeitsmittel; the backing field only feeds SetProperty.
        /// Each set writes through to the record and revalidates.
        /// </summary>
        public DateTime GueltigVon
        {
            get => AktArbeitsmittel.GueltigVon;
            set
            {
                SetProperty(ref _gueltigVon, value);
                AktArbeitsmittel.GueltigVon = value;
                ValidateForm();
            }
        }
        public bool IsStatusArbeitsmittelEnabled
        {
            get => _isStatusArbeitsmittelEnabled;
            set => SetProperty(ref _isStatusArbeitsmittelEnabled, value);
        }
        public string? Mitarbeiter
        {
            get => _mitarbeiter;
            set => SetProperty(ref _mitarbeiter, value);
        }
        /// <summary>
        /// Like GueltigVon, this reads from AktArbeitsmittel, writes through to it and revalidates
        /// on every set.
        /// </summary>
        public string? BezeichnungDeutsch
        {
            get => AktArbeitsmittel?.BezeichnungDeutsch;
            set
            {
                SetProperty(ref _bezeichnungDeutsch, value);
                AktArbeitsmittel.BezeichnungDeutsch = value;
                ValidateForm();
            }
        }
        public MyZugriffsrechte? Zugriffsrechte
        {
            get => _zugriffsrechte;
            set => SetProperty(ref _zugriffsrechte, value);
        }
        public bool CanCreateTransaktion
        {
            get => _canCreateTransaktion;
            set => SetProperty(ref _canCreateTransaktion, value);
        }
        #endregion
        /// <summary>
        /// True while any property still has a message in _errorsByPropertyName.
        /// </summary>
        public bool HasErrors
    => _errorsByPropertyName.Any();

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
    }
}
