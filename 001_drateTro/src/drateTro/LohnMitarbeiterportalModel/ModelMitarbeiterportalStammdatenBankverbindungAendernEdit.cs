/*
 * Edits an employee's bank details (IBAN, BIC) and a supporting document, loading and saving
 * through the Lohn web API. ParentPage.RefreshData runs BeginRefresh, which sends the request and
 * keeps the response in _result, and then EndRefresh, which applies it. RefreshDetails reloads
 * everything, while RefreshDocument only reloads the document list. IBAN and BIC are edited
 * through wrapper properties that write through to MitarbeiterportalMitarbeiterstammdaten, the
 * object sent on save. IBAN changes are validated via INotifyDataErrorInfo, which also switches
 * the page's save button, and workflow settings returned by the server decide whether saving needs
 * an uploaded document.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.ValidationFunctions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using norbeVo.Workflows.Templates;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView.Resources;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnMitarbeiterportalModel
{
    /// <summary>
    /// ViewModel fuer DlgLohnMitarbeiterportalStammdatenBankverbindungAendernEdit
    /// </summary>
    public class ModelMitarbeiterportalStammdatenBankverbindungAendernEdit : BindableBase, INotifyDataErrorInfo, IMyModelBackgroundWorker
    {
        private bool _isUploadVisible;
        private LohnResult _result;
        private string _bankverbindungIban;
        private string _bankname;
        private string _bankverbindungBic;
        private DelegateCommand _commandUpload;
        private DelegateCommand _commandSave;
        private DataWorkflowStammdatenpflegeMitarbeiter _workflowStammdatenpflegeMitarbeiter;
        /// <summary>
        /// Validation messages per property name. A key exists only while that property has at
        /// least one message, and HasErrors relies on that.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();

        public ModelMitarbeiterportalStammdatenBankverbindungAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();

            Dokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            WorkflowStammdatenpflegeMitarbeiter = new DataWorkflowStammdatenpflegeMitarbeiter();

            _result = null;
        }


        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset so EndRefresh never applies an earlier response.
            _result = null;
            LohnRequest req = new LohnRequest();

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                // RefreshDocument uses the same select command as a full load. The two actions
                // differ only in what EndRefresh takes from the answer.
                case MyPageBackgroundWorker.eAction.RefreshDocument:
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenBankverbindungGeaendert, req);
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // The request carries the bound instance, which already holds IBAN and BIC
                    // through the property setters.
                    req.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenBankverbindungGeaendert, req);
                    break;
            }
        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    // The loaded data and the client's bank list are copied first because the
                    // BankverbindungBic setter below looks up the bank name in
                    // MandantMitarbeiterStammClient.ListeBanken.
                    MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                    MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                    // Going through the setters fills the wrapper fields, writes the values back
                    // into the same object, runs the IBAN validation and resolves the bank name.
                    // ParentPage must be set before this, because validation writes
                    // ParentPage.BtnSave.
                    BankverbindungIban = MitarbeiterportalMitarbeiterstammdaten.BankverbindungIban;
                    BankverbindungBic = MitarbeiterportalMitarbeiterstammdaten.BankverbindungBic;
                    Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);

                    WorkflowStammdatenpflegeMitarbeiter.CopyFrom(_result?.WorkflowStammdatenpflegeMitarbeiter);
                    // The upload area is hidden only when the workflow setting is KeinUpload; any
                    // other value, including Muss, shows it.
                    IsUploadVisible = WorkflowStammdatenpflegeMitarbeiter?.UploadBankverbindung != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.KeinUpload;
                    break;

                case MyPageBackgroundWorker.eAction.RefreshDocument:
                    // Only the document list is refreshed, so IBAN and BIC typed by the user stay
                    // as they are.
                    Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // The dialog closes only when the server stored the change and it is hosted
                    // in a Telerik window; otherwise a failed save shows an error and the dialog
                    // stays open with its edits.
                    if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                    {
                        MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                    }
                    else if (ParentPage is Telerik.Windows.Controls.WindowBase wb)
                    {
                        wb.Close();
                    }

                    break;
            }

            // Both commands depend on Dokumente and the workflow, which may just have changed, so
            // bound buttons re-query them.
            CommandUpload.InvalidateCanExecute();
            CommandSave.InvalidateCanExecute();
        }


        /// <summary>
        /// Sends the removal at once on the calling thread, outside the BeginRefresh/EndRefresh
        /// cycle, and overwrites _result. RefreshDocument then reloads the list and resets _result
        /// again.
        /// </summary>
        internal void RemoveDocument(DataMitarbeiterportalDokumentPosteingang posteingangDokument)
        {
            LohnRequest req = new LohnRequest();
            req.MitarbeiterportalDokumentPosteingang = posteingangDokument;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungBankverbindungDokument, req);

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }


        /// <summary>
        /// Validates only the IBAN. It clears the old messages, then adds the translated
        /// invalid-IBAN message when the IBAN is blank or fails ValidationHelper.IbanChecksumCheck,
        /// and sets ParentPage.BtnSave.IsEnabled to match. ClearErrors and AddError always return
        /// true, and each "is var" pattern always matches, so the chain only sequences these side
        /// effects inside one expression. The returned value is HasErrors; for example, an empty
        /// IBAN adds the message, disables the button and returns true.
        /// </summary>
        private bool FormHasErrors() =>
            // Pflicht - IBAN
            ClearErrors(nameof(BankverbindungIban)) is var isOk && (string.IsNullOrWhiteSpace(BankverbindungIban) || (!ValidationHelper.IbanChecksumCheck(BankverbindungIban)))
            ? AddError(nameof(BankverbindungIban), MyGlobal.GetTranslation("GlobalHeader-IbanUngueltig")) is var dummy && (ParentPage.BtnSave.IsEnabled = false) is var dummy1 && HasErrors
            : isOk is var dummy2 && (ParentPage.BtnSave.IsEnabled = true) is var dummy3 && HasErrors;

        public void Save()
        {
            // Validation runs again here, so the save cycle starts only when the IBAN passes.
            if (FormHasErrors() == false)
            {
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
            }
        }

        private void ExecuteUploadDocument(object obj)
        {
            // The new upload dialog's document is preset to the bank-details type. After the
            // dialog returns, only the document list is reloaded.
            DlgMitarbeiterportalBankverbindungEditDokument dlg = new DlgMitarbeiterportalBankverbindungEditDokument(new ModelMitarbeiterportalBankverbindungEditDokument
            {
                AktPosteingang = { Art = DataMitarbeiterportalDokumentPosteingang.eArt.MitarbeiterstammdatenBankverbindung }
            });

            dlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }


        public IEnumerable GetErrors(string propertyName)
        {
            // Returns null for an empty property name (object-level errors are not tracked) and
            // when no property has errors.
            if (string.IsNullOrEmpty(propertyName) || !HasErrors)
            {
                return null;
            }

            return _errorsByPropertyName.ContainsKey(propertyName) ? _errorsByPropertyName[propertyName] : null;
        }


        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;


        /// <summary>
        /// Adds each message only once; a repeated message is ignored and raises no ErrorsChanged.
        /// Always returns true so it can sit inside FormHasErrors' expression chain.
        /// </summary>
        private bool AddError(string propertyName, string error)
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

            return true;
        }


        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Drops all messages of the property and raises ErrorsChanged only if there were any. It
        /// returns true for the same reason as AddError.
        /// </summary>
        private bool ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }

            return true;
        }


        public bool HasErrors => _errorsByPropertyName.Any();


        /// <summary>
        /// Each set writes through to MitarbeiterportalMitarbeiterstammdaten and revalidates, so
        /// the save button follows every change of the IBAN.
        /// </summary>
        public string BankverbindungIban
        {
            get => _bankverbindungIban;
            set
            {
                _ = SetProperty(ref _bankverbindungIban, value, nameof(BankverbindungIban));
                MitarbeiterportalMitarbeiterstammdaten.BankverbindungIban = value;
                _ = FormHasErrors();
            }
        }


        public string BankverbindungBic
        {
            get => _bankverbindungBic;
            set
            {
                _ = SetProperty(ref _bankverbindungBic, value, nameof(BankverbindungBic));
                MitarbeiterportalMitarbeiterstammdaten.BankverbindungBic = value;
                // Looks up the bank name by BIC, ignoring case, among entries with a non-empty
                // Wert. No match or a missing list yields null, and SingleOrDefault throws if two
                // entries carry the same BIC.
                Bankname = MandantMitarbeiterStammClient?.ListeBanken?.SingleOrDefault(x => !string.IsNullOrEmpty(x.Wert) && x.Wert.Equals(MitarbeiterportalMitarbeiterstammdaten.BankverbindungBic, StringComparison.CurrentCultureIgnoreCase))?.Bezeichnung;
            }
        }


        /// <summary>
        /// Upload is allowed only while no document is listed, so at most one document is added
        /// through this command.
        /// </summary>
        public DelegateCommand CommandUpload => _commandUpload ?? (_commandUpload = new DelegateCommand(ExecuteUploadDocument, CanExecuteUploadDocument));


        public DelegateCommand CommandSave => _commandSave ?? (_commandSave = new DelegateCommand(ExecuteSave, CanExecuteSave));


        /// <summary>
        /// Saving is blocked only when the workflow demands an upload (Muss) and no document is
        /// listed yet. For example, Muss with Dokumente.Count 0 gives false, and Muss with 1 gives
        /// true.
        /// </summary>
        private bool CanExecuteSave(object obj)
        {
            return WorkflowStammdatenpflegeMitarbeiter?.UploadBankverbindung != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.Muss || Dokumente.Count > 0;
        }


        private void ExecuteSave(object obj)
        {
            Save();
        }


        private bool CanExecuteUploadDocument(object obj)
        {
            return Dokumente.Count == 0;
        }


        /// <summary>
        /// The edit dialog works on a model preloaded with the chosen document. Afterwards a full
        /// RefreshDetails reloads every field from the server, so unsaved IBAN or BIC input is
        /// replaced too.
        /// </summary>
        internal void EditDocument(DataMitarbeiterportalDokumentPosteingang dokument)
        {
            ModelMitarbeiterportalBankverbindungEditDokument model = new ModelMitarbeiterportalBankverbindungEditDokument();
            model.Select(dokument);

            DlgMitarbeiterportalBankverbindungEditDokument dlg = new DlgMitarbeiterportalBankverbindungEditDokument(model);
            dlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }


        public DataWorkflowStammdatenpflegeMitarbeiter WorkflowStammdatenpflegeMitarbeiter
        {
            get => _workflowStammdatenpflegeMitarbeiter;
            set => SetProperty(ref _workflowStammdatenpflegeMitarbeiter, value, nameof(WorkflowStammdatenpflegeMitarbeiter));
        }


        public bool IsUploadVisible
        {
            get => _isUploadVisible;
            set => SetProperty(ref _isUploadVisible, value, nameof(IsUploadVisible));
        }


        public string Bankname
        {
            get => _bankname;
            set => SetProperty(ref _bankname, value, nameof(Bankname));
        }


        public DlgLohnMitarbeiterportalStammdatenBankverbindungAendernEdit ParentPage { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

        /// <summary>
        /// Created once in the constructor and only refilled with Replace, so bindings to this
        /// collection stay attached.
        /// </summary>
        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> Dokumente { get; }
    }
}
