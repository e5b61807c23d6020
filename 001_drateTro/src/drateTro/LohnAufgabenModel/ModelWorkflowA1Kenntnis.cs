using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Solratia;
using privoRo.Lohn.Workflow;
using System.Linq;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenModel
{
    /// <summary>
    /// View model for an A1 certificate notice or reply (A1ZurKenntnis, A1Rueckmeldung); it shows
    /// the posting and reading it is the only action.
    /// </summary>
    public class ModelWorkflowA1Kenntnis : ModelLohnAufgabenBase
    {
        public DataSolratiaA1ClientEntsendung AktBescheinigung { get; set; }

        private LohnResult _result;

        public ModelWorkflowA1Kenntnis(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktBescheinigung = new DataSolratiaA1ClientEntsendung();
            DynamicButtons.Clear();
            DynamicButtons.Add((ContentControl)CreateDefaultReadButton());
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowMitarbeiterportalA1, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // The server answers with the posting of the task as the first list entry.
                var entsendung = _result?.SolratiaA1ClientEntsendung?.FirstOrDefault();
                if (entsendung != null)
                {
                    AktBescheinigung.CopyFrom(entsendung);
                }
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
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowMitarbeiterportalA1, request);

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }
}
