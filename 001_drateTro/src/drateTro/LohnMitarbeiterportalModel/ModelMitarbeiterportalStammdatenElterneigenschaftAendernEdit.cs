/*
 * Edits an employee's Elterneigenschaft flag and its supporting document, loading and saving
 * through the Lohn web API. ParentPage.RefreshData runs BeginRefresh, which sends the request and
 * stores the response in _result, and then EndRefresh, which applies it. RefreshDetails reloads
 * all data, while RefreshDocument reloads only the document list. The flag is held in
 * IsElterneigenschaft and written through to MitarbeiterportalMitarbeiterstammdaten, the object
 * sent on save. Workflow settings from the server decide whether the upload area shows and whether
 * saving needs a document.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using norbeVo.Workflows.Templates;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalModel
{
    /// <summary>
    /// ViewModel fuer DlgLohnMitarbeiterportalStammdatenElterneigenschaftAendernEdit
    /// </summary>
    public class ModelMitarbeiterportalStammdatenElterneigenschaftAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        private LohnResult _result;
        private DelegateCommand _commandUpload;
        private DelegateCommand _commandSave;
        private bool _isElterneigenschaft;
        private DataWorkflowStammdatenpflegeMitarbeiter _workflowStammdatenpflegeMitarbeiter;
        private bool _isUploadVisible;

        public ModelMitarbeiterportalStammdatenElterneigenschaftAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();

            Dokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            WorkflowStammdatenpflegeMitarbeiter = new DataWorkflowStammdatenpflegeMitarbeiter();

            _result = null;
        }


        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared so EndRefresh cannot apply a response from an earlier action.
            _result = null;

            LohnRequest req = new LohnRequest();

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                // A document refresh reuses the full select command; EndRefresh decides what is
                // taken from the answer.
                case MyPageBackgroundWorker.eAction.RefreshDocument:
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenElterneigenschaftGeaendert, req);
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // The bound instance is sent as is; it holds the flag through the
                    // IsElterneigenschaft setter.
                    req.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenElterneigenschaftGeaendert, req);
                    break;
            }
        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                    // Read right after CopyFrom. The setter writes the same value back, so wrapper
                    // and data object agree after each load.
                    IsElterneigenschaft = MitarbeiterportalMitarbeiterstammdaten.IsElterneigenschaft;
                    MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                    Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);

                    WorkflowStammdatenpflegeMitarbeiter.CopyFrom(_result?.WorkflowStammdatenpflegeMitarbeiter);
                    // Hidden only for KeinUpload. If the workflow object were null, the comparison
                    // is true and the area shows.
                    IsUploadVisible = WorkflowStammdatenpflegeMitarbeiter?.UploadElterneigenschaft != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.KeinUpload;
                    break;

                case MyPageBackgroundWorker.eAction.RefreshDocument:
                    // Only the list is reloaded, so an unsaved change of the flag survives an
                    // upload or a removal.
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

            // Upload and save availability depend on Dokumente and the workflow, so bound buttons
            // re-query them after every refresh.
            CommandUpload.InvalidateCanExecute();
            CommandSave.InvalidateCanExecute();
        }


        /// <summary>
        /// Runs the removal immediately on the calling thread, outside the refresh cycle,
        /// overwriting _result. RefreshDocument then reloads the list.
        /// </summary>
        internal void RemoveDocument(DataMitarbeiterportalDokumentPosteingang posteingangDokument)
        {
            LohnRequest req = new LohnRequest();
            req.MitarbeiterportalDokumentPosteingang = posteingangDokument;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungElterneigenschaftDokument, req);

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }


        /// <summary>
        /// There is no validation here; the save cycle starts at once. When Save is called through
        /// CommandSave, CanExecuteSave is the only gate.
        /// </summary>
        public void Save()
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }


        private void ExecuteUploadDocument(object obj)
        {
            // The new document is preset to NachweisElterneigenschaft. After the dialog returns,
            // only the document list reloads.
            DlgMitarbeiterportalElterneigenschaftEditDokument dlg = new DlgMitarbeiterportalElterneigenschaftEditDokument(new ModelMitarbeiterportalElterneigenschaftEditDokument
            {
                AktPosteingang = { Art = DataMitarbeiterportalDokumentPosteingang.eArt.NachweisElterneigenschaft }
            });

            dlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }


        private bool CanExecuteSave(object obj)
        {
            // Example: with UploadElterneigenschaft set to Muss and no document listed this is
            // false; any other setting, or one listed document, gives true.
            return WorkflowStammdatenpflegeMitarbeiter?.UploadElterneigenschaft != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.Muss || Dokumente.Count > 0;
        }


        private void ExecuteSave(object obj)
        {
            Save();
        }


        private bool CanExecuteUploadDocument(object obj)
        {
            // Allowed only while the list is empty, so this command adds at most one document.
            return Dokumente.Count == 0;
        }


        /// <summary>
        /// The edit dialog gets a model preloaded with the chosen document. The full RefreshDetails
        /// afterwards reloads every field, which replaces an unsaved change of the flag.
        /// </summary>
        internal void EditDocument(DataMitarbeiterportalDokumentPosteingang dokument)
        {
            ModelMitarbeiterportalElterneigenschaftEditDokument model = new ModelMitarbeiterportalElterneigenschaftEditDokument();
            model.Select(dokument);

            DlgMitarbeiterportalElterneigenschaftEditDokument dlg = new DlgMitarbeiterportalElterneigenschaftEditDokument(model);
            dlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }


        /// <summary>
        /// Bound wrapper for the flag. Each set also writes the value into
        /// MitarbeiterportalMitarbeiterstammdaten, so the object sent on save always carries the
        /// current choice.
        /// </summary>
        public bool IsElterneigenschaft
        {
            get => _isElterneigenschaft;
            set
            {
                _ = SetProperty(ref _isElterneigenschaft, value, nameof(IsElterneigenschaft));
                MitarbeiterportalMitarbeiterstammdaten.IsElterneigenschaft = value;
            }
        }


        public DelegateCommand CommandUpload => _commandUpload ?? (_commandUpload = new DelegateCommand(ExecuteUploadDocument, CanExecuteUploadDocument));


        public DelegateCommand CommandSave => _commandSave ?? (_commandSave = new DelegateCommand(ExecuteSave, CanExecuteSave));


        public bool IsUploadVisible
        {
            get => _isUploadVisible;
            set => SetProperty(ref _isUploadVisible, value, nameof(IsUploadVisible));
        }


        public DlgLohnMitarbeiterportalStammdatenElterneigenschaftAendernEdit ParentPage { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }

        public DataWorkflowStammdatenpflegeMitarbeiter WorkflowStammdatenpflegeMitarbeiter
        {
            get => _workflowStammdatenpflegeMitarbeiter;
            set => SetProperty(ref _workflowStammdatenpflegeMitarbeiter, value, nameof(WorkflowStammdatenpflegeMitarbeiter));
        }

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

        /// <summary>
        /// Created once in the constructor and refilled only through Replace, so bindings to this
        /// collection stay attached.
        /// </summary>
        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> Dokumente { get; }
    }
}
