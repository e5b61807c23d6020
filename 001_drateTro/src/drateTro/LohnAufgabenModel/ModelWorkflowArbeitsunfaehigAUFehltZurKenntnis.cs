/*
 * Loads and shows a payroll workflow task reporting a missing sick note, which the user can only
 * acknowledge. On LoadAufgabe, BeginRefresh fetches the task data on the worker into _result.
 * EndRefresh then copies that data into the bound objects. OnRead sends the acknowledgement and
 * then asks for the task list to be reloaded.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenModel
{
    /// <summary>
    /// View model for the notice that a sick note is missing; reading it is the only action.
    /// </summary>
    public class ModelWorkflowArbeitsunfaehigAUFehltZurKenntnis : ModelLohnAufgabenBase
    {
        /// <summary>
        /// Created in the constructor and then filled by CopyFrom, so the object bound to it stays
        /// the same.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }

        /// <summary>
        /// Passes the server answer from BeginRefresh to EndRefresh. It is only written on
        /// LoadAufgabe.
        /// </summary>
        private LohnResult _result;

        public ModelWorkflowArbeitsunfaehigAUFehltZurKenntnis(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
            DynamicButtons.Clear();
            // The base class's buttons are removed, leaving the read button as the only action.
            DynamicButtons.Add((ContentControl)CreateDefaultReadButton());
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // The base class runs first for every action. The extra request is made only when the
            // task itself is loaded.
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigkeitsbescheinigungAuFehlt, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // Fills the existing objects rather than replacing their references.
                AktArbeitsunfaehigkeitZeile.CopyFrom(_result?.FehlzeitenArbeitsunfaehigZeileClient, true);
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            }
        }

        /// <summary>
        /// Acknowledging sends the task, then reloads the task list.
        /// </summary>
        public override void OnRead()
        {
            base.OnRead();

            var request = new LohnRequest
            {
                WorkflowAufgabe = AktAufgabe,
            };
            // The update is sent before RefreshData, so the reloaded task list is requested only
            // after the acknowledgement.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitVertretungAuFehlt, request);

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }
}
