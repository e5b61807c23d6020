/*
 * Backs a payroll task in which an incapacity entry awaiting a GenehmigungVertretung decision is
 * approved or rejected. For LoadAufgabe, BeginRefresh fetches the task and its incapacity line
 * into _result, and EndRefresh copies both into the existing objects. Confirm and cancel differ
 * only in the status written to GenehmigungVertretung. Each sends the whole line with the task
 * through the same update command and then asks for the task list to be refreshed.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowArbeitsunfaehigkeitVertretungGenehmigen : ModelLohnAufgabenBase

    {
        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }

       
        public ModelWorkflowArbeitsunfaehigkeitVertretungGenehmigen(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
        }


        /// <summary>
        /// Holds the response between BeginRefresh and EndRefresh for LoadAufgabe.
        /// </summary>
        private LohnResult _result;

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigkeitVertretungGenehmigen, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                AktArbeitsunfaehigkeitZeile.CopyFrom(_result?.FehlzeitenArbeitsunfaehigZeileClient, true);
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            }
        }

        /// <summary>
        /// The status is written before the request is built, so the decision reaches the server
        /// inside the line; the response of the update is not read, and RefreshData then reloads
        /// the task list.
        /// </summary>
        public override void OnConfirm()
        {
            base.OnConfirm();

            AktArbeitsunfaehigkeitZeile.GenehmigungVertretung.GenehmigungStatus =
                privoRo.WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;

            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                    FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitVertretungGenehmigen, request);
                    
            }
            
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        /// <summary>
        /// Mirrors OnConfirm, writing Abgelehnt instead of Genehmigt and using the same update
        /// command.
        /// </summary>
        public override void OnCancel()
        {
            base.OnCancel();

            AktArbeitsunfaehigkeitZeile.GenehmigungVertretung.GenehmigungStatus =
                privoRo.WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;

            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                    FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitVertretungGenehmigen, request);
                    
            }
            
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        
    } 
}
