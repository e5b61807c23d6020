/*
 * View model for a task that asks the user to approve a compliance document. BeginRefresh fetches
 * the stored file record. EndRefresh then refreshes the task and points the lazily created viewer
 * at the returned document when it has a non-empty Id. The read button approves: OnRead sets the
 * file's status to Genehmigt, sends it with the current login and reloads the task list.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Compliance;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;
using privoRo.Zugriff;
using System;

namespace drateTro.LohnAufgabenModel
{
	public class ModelWorkflowComplianceDokumentGenehmigen: ModelLohnAufgabenBase
	{
        private MySingleFileViewerLohn _currentViewer = null;


        /// <summary>
        /// Created on first access and then reused, so every caller gets the same viewer instance.
        /// </summary>
        public MySingleFileViewerLohn CurrentViewer
        {
            get
            {
                if( _currentViewer == null )
                {
                    _currentViewer = new MySingleFileViewerLohn();
                }

                return _currentViewer;
            }
        }
       
        public UXWorkflowComplianceDokumentGenehmigen ParentPage { get; set; }
        public DataComplianceDokumentAblageFile AktComplianceDokumentAblageFile { get; set; }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        private LohnResult _result = null;

        public ModelWorkflowComplianceDokumentGenehmigen(DataWorkflowAufgabeClient aufgabe): base(aufgabe)
        {
            this.DmsDocumentBase = new DataDmsDocumentBase();
            this.AktComplianceDokumentAblageFile = new DataComplianceDokumentAblageFile();


            this.DynamicButtons.Clear();
            this.DynamicButtons.Add(this.CreateDefaultReadButton());


        }

        public override void OnRead()
        {
            base.OnRead();
            LohnRequest lohnRequest = new LohnRequest();

            lohnRequest.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The approval is set on the object loaded in BeginRefresh, which is sent as a whole,
            // so its other fields go back as they were loaded.
            this.AktComplianceDokumentAblageFile.Genehmigung.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
            
            lohnRequest.ComplianceDokumentAblageFile = this.AktComplianceDokumentAblageFile;
            // Only the login number is filled in on this certificate object.
            lohnRequest.ZugriffLoginZertifikat = new DataZugriffLoginZertifikat() { FkZugriffLoginLfdNr = MySession.ZugriffLoginLfdNr };
            lohnRequest.WorkflowAufgabe = this.AktAufgabe;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateComplianceDokumentAblageFile, lohnRequest);
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);

        }


        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest lohnRequest = new LohnRequest();
                // The request carries only the mandant and file numbers taken from the task, which
                // pick the file to load.
                lohnRequest.ComplianceDokumentAblageFile = new DataComplianceDokumentAblageFile() { FkMandantLfdNr = this.AktAufgabe.FkMandantLfdNr, ComplianceDokumentAblageFileLfdNr = AktAufgabe.FkComplianceDokumentAblageFileLfdNr };
                lohnRequest.WorkflowAufgabe = this.AktAufgabe;
                
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectComplianceDokumentAblageFile, lohnRequest);

                // The file record is copied here in BeginRefresh, while the task and viewer are
                // updated later in EndRefresh.
                this.AktComplianceDokumentAblageFile.CopyFrom(this._result?.ComplianceDokumentAblageFile);
            }



        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            
            // Runs for every action, but _result is only assigned on LoadAufgabe, so other actions
            // copy the reply of the last load, or null if none happened.
            this.AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // The viewer receives only the Id of the returned document; a missing document or
                // an empty Guid leaves the viewer's previous document in place.
                if (_result?.LohnPersonalakteDatei != null)
                {
                    if (_result?.LohnPersonalakteDatei.Id != Guid.Empty)
                    {
                        this.CurrentViewer.DmsDocumentBase = new DataDmsDocumentBase() { Id = _result.LohnPersonalakteDatei.Id };
                    }
                }
            }

            this.CheckButtons();

      
        }



        public void CheckButtons()
        {

        }

    }
}
