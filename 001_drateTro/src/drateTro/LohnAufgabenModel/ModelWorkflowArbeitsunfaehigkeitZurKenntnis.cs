/*
 * Backs a payroll task that only asks the user to acknowledge an incapacity entry. The constructor
 * replaces the default buttons with a single read button. For LoadAufgabe, BeginRefresh fetches
 * the task and its line and EndRefresh applies them. Reading and confirming both send the same
 * acknowledgement command carrying only the task and then refresh the task list, while cancelling
 * sends nothing.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowArbeitsunfaehigkeitZurKenntnis : ModelLohnAufgabenBase

    {
        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }

        
        public ModelWorkflowArbeitsunfaehigkeitZurKenntnis(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
            // Clearing first leaves the read button as the only entry in DynamicButtons; the cast
            // throws InvalidCastException if CreateDefaultReadButton returns anything that is not
            // a ContentControl.
            DynamicButtons.Clear();
            DynamicButtons.Add((ContentControl)CreateDefaultReadButton());
        }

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
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigkeitsbescheinigungZurKenntnis, request);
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
        /// Only the task is sent, so nothing in AktArbeitsunfaehigkeitZeile is transmitted by this
        /// acknowledgement; OnConfirm sends the identical request.
        /// </summary>
        public override void OnRead()
        {
            base.OnRead();

            
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitsbescheinigungZurKenntnis, request);
                    
            }
            
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }


        public override void OnConfirm()
        {
            base.OnConfirm();

       
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitsbescheinigungZurKenntnis, request);
                    
            }
            
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }


        /// <summary>
        /// Only the base behaviour runs; no request is made and the task list is not refreshed.
        /// </summary>
        public override void OnCancel()
        {
            base.OnCancel();

        }
        
    } 
}
