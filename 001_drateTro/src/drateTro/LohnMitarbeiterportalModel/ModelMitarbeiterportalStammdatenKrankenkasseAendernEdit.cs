/*
 * Backs the dialog in which an employee requests a change of health insurance, optionally with a
 * supporting document. BeginRefresh makes the web call for an action and leaves the answer in
 * _result. EndRefresh then moves that answer into the bound objects, so the two must run in that
 * order for the same action. RefreshDetails loads the record, the insurer list, the workflow
 * settings and the documents; RefreshDocument reloads only the document list; Save sends the
 * edited record. Saving, uploading, editing and removing a document each end by calling
 * ParentPage.RefreshData with one of these actions. The workflow's upload setting decides whether
 * upload is shown and whether saving needs a document.
 */
using System;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalStammdatenKrankenkasseAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Answer of the last web call, shared by BeginRefresh and EndRefresh; reset to null at the
        /// start of each BeginRefresh and also overwritten by RemoveDocument.
        /// </summary>
        private LohnResult _result;
        private DelegateCommand _commandSave;
        private DelegateCommand _commandUpload;
        private DataWorkflowStammdatenpflegeMitarbeiter _workflowStammdatenpflegeMitarbeiter;
        private bool _isUploadVisible;
        private RadObservableCollection<DataComboboxAuswahl<Int32>> _listeKrankenkasse;

        /// <summary>
        /// Every bound object is created here, because EndRefresh copies server data into these
        /// existing instances rather than replacing them.
        /// </summary>
        public ModelMitarbeiterportalStammdatenKrankenkasseAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            AktModelFelder = new ModelBridalorFelder();
            Dokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            WorkflowStammdatenpflegeMitarbeiter = new DataWorkflowStammdatenpflegeMitarbeiter();
            ListeKrankenkasse = new ObservableItemCollection<DataComboboxAuswahl<Int32>>();
            MitarbeiterportalMitarbeiterstammdatenZusatzinfo = new DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo();

            _result = null;
        }

        public ModelBridalorFelder AktModelFelder { get; set; }

        public DlgLohnMitarbeiterportalStammdatenKrankenkasseAendernEdit ParentPage { get; set; }
        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> Dokumente { get; }

        public DataWorkflowStammdatenpflegeMitarbeiter WorkflowStammdatenpflegeMitarbeiter
        {
            get => _workflowStammdatenpflegeMitarbeiter;
            set
            {
                this.SetProperty(ref this._workflowStammdatenpflegeMitarbeiter, value);
            }
        }

        public Boolean IsUploadVisible
        {
            get => _isUploadVisible;
            set
            {
                this.SetProperty(ref this._isUploadVisible, value);
            }
        }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo MitarbeiterportalMitarbeiterstammdatenZusatzinfo { get; set; }

        public RadObservableCollection<DataComboboxAuswahl<Int32>> ListeKrankenkasse
        {
            get => _listeKrankenkasse;
            set
            {
                this.SetProperty(ref this._listeKrankenkasse, value);
            }
        }

        /// <summary>
        /// Created once on first access; its enabled state is only re-read when EndRefresh calls
        /// InvalidateCanExecute.
        /// </summary>
        public DelegateCommand CommandUpload
        {
            get
            {
                if (this._commandUpload == null)
                {
                    this._commandUpload = new DelegateCommand(ExecuteUploadDocument, CanExecuteUploadDocument);
                }
                return this._commandUpload;
            }
        }

        public DelegateCommand CommandSave
        {
            get
            {
                if (this._commandSave == null)
                {
                    this._commandSave = new DelegateCommand(ExecuteSave, CanExecuteSave);
                }
                return this._commandSave;
            }
        }

        /// <summary>
        /// RefreshDetails and RefreshDocument send the same select, so both get the full record;
        /// actions other than these three leave _result null.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            LohnRequest requestStart = new LohnRequest();

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails || action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenKrankenkasseGeaendert, requestStart);
                AktModelFelder.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The bound record, with the user's edits, is the only payload of the update
                // request.
                requestStart.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenKrankenkasseGeaendert, requestStart);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The properties filled here have plain setters that raise no change notice, so
                // the data is copied into the instances the view already holds instead of
                // assigning new objects.
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                WorkflowStammdatenpflegeMitarbeiter.CopyFrom(_result?.WorkflowStammdatenpflegeMitarbeiter);
                // A new list is assigned through SetProperty, so the insurer combo box is told to
                // rebind.
                ListeKrankenkasse = new RadObservableCollection<DataComboboxAuswahl<Int32>>(MandantMitarbeiterStammClient.ListeKrankenkasse);

                // The upload area is hidden only when the workflow says KeinUpload; every other
                // setting shows it.
                IsUploadVisible = WorkflowStammdatenpflegeMitarbeiter?.UploadKrankenversicherung != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.KeinUpload;

                // RefreshDetails also replaces the documents, so after a details refresh the list
                // matches the server.
                Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);

                MitarbeiterportalMitarbeiterstammdatenZusatzinfo.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdatenZusatzinfo);

                // DateTime.MinValue means the server gave no start date; the field then starts at
                // the current date and time, e.g. an empty date becomes today.
                if (MitarbeiterportalMitarbeiterstammdaten.KrankenkassenAenderungAb == DateTime.MinValue)
                {
                    MitarbeiterportalMitarbeiterstammdaten.KrankenkassenAenderungAb = DateTime.Now;
                }
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // A document refresh takes only the documents from the fetched record, so the
                // user's unsaved edits in the form stay in place.
                Dokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The dialog closes only when the server stored the change; otherwise an error is
                // shown and the dialog stays open with its edits, ready to save again.
                if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                }
                else
                {
                    ParentPage.Close();
                }
            }

            // Both commands depend on Dokumente and the workflow, which any action may have
            // changed, so both are re-checked after every action.
            CommandUpload.InvalidateCanExecute();
            CommandSave.InvalidateCanExecute();
        }

        public void Save()
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }

        /// <summary>
        /// Opens the chosen document in a modal dialog, then reloads the document list once the
        /// dialog closes, whatever was done in it.
        /// </summary>
        public void EditDocument(DataMitarbeiterportalDokumentPosteingang dokument)
        {
            ModelMitarbeiterportalKrankenkasseEditDokument model = new ModelMitarbeiterportalKrankenkasseEditDokument();
            model.Select(dokument);
            DlgMitarbeiterportalKrankenkasseEditDokument dlg = new DlgMitarbeiterportalKrankenkasseEditDokument(model);

            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        #region Command Save

        /// <summary>
        /// Saving is blocked only when the workflow makes the upload mandatory (Muss) and no
        /// document exists, e.g. Muss with 0 documents gives false, Muss with 1 gives true, and any
        /// other upload setting gives true.
        /// </summary>
        private Boolean CanExecuteSave(Object obj)
        {
            return WorkflowStammdatenpflegeMitarbeiter?.UploadKrankenversicherung != DataWorkflowStammdatenpflegeMitarbeiter.eUpload.Muss || Dokumente.Count > 0;
        }

        private void ExecuteSave(Object obj)
        {
            Save();
        }

        #endregion

        #region Command Upload

        /// <summary>
        /// Upload is possible only while the list is empty, so this command adds at most one
        /// document.
        /// </summary>
        private Boolean CanExecuteUploadDocument(Object obj)
        {
            return Dokumente.Count == 0;
        }

        private void ExecuteUploadDocument(Object obj)
        {
            ModelMitarbeiterportalKrankenkasseEditDokument model = new ModelMitarbeiterportalKrankenkasseEditDokument();
            DlgMitarbeiterportalKrankenkasseEditDokument dlg = new DlgMitarbeiterportalKrankenkasseEditDokument(model);

            // The new document is tagged as a health insurance change before the dialog opens, so
            // it is stored under that kind.
            model.AktPosteingang.Art = DataMitarbeiterportalDokumentPosteingang.eArt.MitarbeiterstammdatenKrankenkasse;
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        /// <summary>
        /// Removes the document on the server in the calling code path, then reloads the list so it
        /// shows what the server now holds.
        /// </summary>
        public void RemoveDocument(DataMitarbeiterportalDokumentPosteingang item)
        {
            LohnRequest request = new LohnRequest();

            request.MitarbeiterportalDokumentPosteingang = item;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungKrankenkasseDokument, request);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }
        #endregion

    }
}
