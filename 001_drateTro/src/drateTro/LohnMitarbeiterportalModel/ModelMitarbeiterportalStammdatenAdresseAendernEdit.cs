using privoRo.Lohn.Mitarbeiterportal;
using drateTro.LohnMitarbeiterportalPages;
using privoRo.Lohn;
using privoRo.Global;
using Telerik.Windows.Controls;
using norbeVo.Workflows.Templates;
using drateTro.WebApi;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using static drateTro.Global.RadObservableCollectionExtension;

namespace drateTro.LohnMitarbeiterportalModel
{
    /// <summary>
    /// Backs the dialog in which an employee changes their address in the portal, optionally or
    /// necessarily with a supporting document. The background worker calls BeginRefresh for the
    /// server request and then EndRefresh with the same action, and the two share the server answer
    /// through _result. RefreshDetails loads the full master data, the selection lists and the
    /// workflow rules. RefreshDocument updates only the attached documents, and Save sends the
    /// edited data. Upload and save are exposed as commands whose availability depends on the
    /// document count and the workflow's upload rule. For this reason, each EndRefresh re-evaluates
    /// them.
    /// </summary>
    public class ModelMitarbeiterportalStammdatenAdresseAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// The answer of the last server call. BeginRefresh sets it and EndRefresh reads it, and
        /// RemoveDocument also overwrites it.
        /// </summary>
        private LohnResult _result;

        private DataWorkflowStammdatenpflegeMitarbeiter _workflowStammdatenpflegeMitarbeiter;
        private RadObservableCollection<DataComboboxAuswahl<int>> _listeNationnummerWohnort;
        private RadObservableCollection<DataComboboxAuswahl<int>> _listeStaatsangehoerigkeit;
        private RadObservableCollection<DataComboboxAuswahl<int>> _listeFamilienstand;
        private RadObservableCollection<DataComboboxAuswahl<int>> _listeStaatsname2;

        public DlgLohnMitarbeiterportalStammdatenAdresseAendernEdit ParentPage { get; set; }
        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }
        /// <summary>
        /// Created once and only ever refilled, so bindings to it stay valid across refreshes.
        /// </summary>
        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> Dokumente { get; }


        private bool _isUploadVisible;
        private Telerik.Windows.Controls.DelegateCommand _commandUpload;
        private Telerik.Windows.Controls.DelegateCommand _commandSave;

        public ModelMitarbeiterportalStammdatenAdresseAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            WorkflowStammdatenpflegeMitarbeiter = new DataWorkflowStammdatenpflegeMitarbeiter();

            Dokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();

            _result = null;
        }


        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so an action that matches none of the branches below leaves
            // EndRefresh with no stale answer.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails ||
                action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                LohnRequest req = new LohnRequest();
                // RefreshDocument sends the same select as RefreshDetails, but EndRefresh uses
                // only the document list from it.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenAdresseGeaendert, req);
            }

            if (action == MyPageBackgroundWorker.eAction.Save)
            {
                LohnRequest req = new LohnRequest();
                req.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenAdresseGeaendert, req);
            }
        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Copying into the existing objects keeps the bound instances. CopyFrom is given
                // null when there is no result.
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                WorkflowStammdatenpflegeMitarbeiter.CopyFrom(_result?.WorkflowStammdatenpflegeMitarbeiter);
                // The upload button is hidden only when the workflow explicitly allows no upload.
                this.IsUploadVisible = WorkflowStammdatenpflegeMitarbeiter?.UploadAdresse != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.KeinUpload;


                Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);

                // Each selection list is rebuilt as a new collection, and its setter raises a
                // change notification so the combo boxes pick it up.
                this.ListeNationnummerWohnort = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);
                this.ListeStaatsangehoerigkeit = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsangehoerigkeit);
                this.ListeFamilienstand = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeFamilienstand);
                this.ListeStaatsname2 = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsname2);
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);
            }

            if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The dialog closes only when the server stored the change; otherwise an error is
                // shown and the dialog stays open with its edits, ready to save again.
                if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                    this.ParentPage.BtnSave.IsEnabled = true;
                }
                else
                {
                    this.ParentPage.Close();
                }
            }

            // The document count and workflow may have changed, so upload and save availability is
            // re-evaluated after every action.
            CommandSave.InvalidateCanExecute();
            CommandUpload.InvalidateCanExecute();
        }


        public void Save()
        {
            // Disabled before the background save starts, so it cannot be triggered twice.
            // EndRefresh enables it again only on a failed save.
            this.ParentPage.BtnSave.IsEnabled = false;
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }


        private bool CanExecuteUploadDocument(object obj)
        {
            // Upload is offered only while no document is attached, which limits the change to one
            // supporting document.
            return Dokumente.Count == 0;
        }

        private void ExecuteUploadDocument(object obj)
        {
            // The nested initializer sets Art on the record the new model already holds, marking
            // the upload as an address-change document.
            ModelMitarbeiterportalAdresseEditDokument model = new ModelMitarbeiterportalAdresseEditDokument()
            {
                AktPosteingang = { Art = DataMitarbeiterportalDokumentPosteingang.eArt.MitarbeiterstammdatenAdresse },
            };

            DlgMitarbeiterportalAdresseEditDokument dlg = new DlgMitarbeiterportalAdresseEditDokument(model);
            // The dialog is modal. The document list is refreshed after it closes, whatever the
            // user did in it.
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public void EditDocument(DataMitarbeiterportalDokumentPosteingang dokument)
        {
            ModelMitarbeiterportalAdresseEditDokument model = new ModelMitarbeiterportalAdresseEditDokument();
            // The document is loaded into the dialog model before the dialog is built from it.
            model.Select(dokument);
            DlgMitarbeiterportalAdresseEditDokument dlg = new DlgMitarbeiterportalAdresseEditDokument(model);
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public void RemoveDocument(DataMitarbeiterportalDokumentPosteingang item)
        {
            LohnRequest req = new LohnRequest();
            req.MitarbeiterportalDokumentPosteingang = item;
            // Runs synchronously on the calling thread, and only then is the document list
            // refreshed in the background.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungAdresseDokument, req);

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public bool IsUploadVisible { get => _isUploadVisible; set => SetProperty(ref _isUploadVisible, value); }

        public DataWorkflowStammdatenpflegeMitarbeiter WorkflowStammdatenpflegeMitarbeiter { get => _workflowStammdatenpflegeMitarbeiter; set => SetProperty(ref _workflowStammdatenpflegeMitarbeiter, value); }

        private bool CanExecuteSave(object obj)
        {
            // Saving is blocked only when the workflow requires an upload and none is attached.
            // For example, Muss with 0 documents gives false, and Muss with 1 document, or any
            // other upload rule, gives true.
            return WorkflowStammdatenpflegeMitarbeiter?.UploadAdresse!= DataWorkflowStammdatenpflegeMitarbeiter.eUpload.Muss||Dokumente.Count > 0;
        }

        private void ExecuteSave(object obj)
        {
            Save();
        }



        /// <summary>
        /// Each list getter creates an empty collection on first read, so bindings never receive
        /// null before the first RefreshDetails.
        /// </summary>
        public RadObservableCollection<DataComboboxAuswahl<int>> ListeNationnummerWohnort { get => _listeNationnummerWohnort = _listeNationnummerWohnort ?? new RadObservableCollection<DataComboboxAuswahl<int>>(); set => SetProperty(ref _listeNationnummerWohnort, value); }
        public RadObservableCollection<DataComboboxAuswahl<int>> ListeStaatsangehoerigkeit { get => _listeStaatsangehoerigkeit=_listeStaatsangehoerigkeit ?? new RadObservableCollection<DataComboboxAuswahl<int>>(); set => SetProperty(ref _listeStaatsangehoerigkeit, value); }
        public RadObservableCollection<DataComboboxAuswahl<int>> ListeFamilienstand { get => _listeFamilienstand=_listeFamilienstand ?? new RadObservableCollection<DataComboboxAuswahl<int>>() ; set => SetProperty(ref _listeFamilienstand, value); }
        public RadObservableCollection<DataComboboxAuswahl<int>> ListeStaatsname2 { get => _listeStaatsname2 ??= new RadObservableCollection<DataComboboxAuswahl<int>>(); set => SetProperty(ref _listeStaatsname2, value); }

        /// <summary>
        /// Created once on first access and then reused, so InvalidateCanExecute always reaches the
        /// instance the buttons are bound to.
        /// </summary>
        public Telerik.Windows.Controls.DelegateCommand CommandUpload => _commandUpload = _commandUpload ?? new Telerik.Windows.Controls.DelegateCommand(ExecuteUploadDocument, CanExecuteUploadDocument);
        public Telerik.Windows.Controls.DelegateCommand CommandSave => _commandSave = _commandSave ?? new Telerik.Windows.Controls.DelegateCommand(ExecuteSave, CanExecuteSave);
    }
}
