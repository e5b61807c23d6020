/*
 * Handles a task that only has to be acknowledged. On LoadAufgabe, BeginRefresh fetches the task
 * and EndRefresh copies it into AktAufgabe. OnRead sends the update command, discards its return
 * value and refreshes the task list, and only the default read button is shown.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMonatsfreigabeMitarbeiterZurkenntnis : ModelLohnAufgabenBase
    {
        public ModelWorkflowMonatsfreigabeMitarbeiterZurkenntnis(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            DynamicButtons.Clear();
            DynamicButtons.Add(CreateDefaultReadButton());
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            // Only loading queries the server; other actions leave _result unchanged.
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest request = new LohnRequest();
                request.WorkflowAufgabe = AktAufgabe;

                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsfreigabeMitarbeiterZurkenntnis, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // When _result is null, CopyFrom receives null.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            }
        }

        /// <summary>
        /// The base handling runs first, then the task is reported as read and the task list is
        /// refreshed.
        /// </summary>
        public override void OnRead()
        {
            base.OnRead();

            LohnRequest request = new LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;

            _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsfreigabeMitarbeiterZurkenntnis, request);
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        /// <summary>
        /// Adds nothing to the base cancel handling.
        /// </summary>
        public override void OnCancel()
        {
            base.OnCancel();
        }

        #region members
        /// <summary>
        /// Response of the load call, kept between BeginRefresh and EndRefresh.
        /// </summary>
        LohnResult _result;
        #endregion
    }
}
