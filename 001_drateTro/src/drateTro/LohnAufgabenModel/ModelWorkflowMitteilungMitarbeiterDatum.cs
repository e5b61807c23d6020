/*
 * Shows a read-only notification about an employee date for one workflow task and lets the user
 * mark it as read. On LoadAufgabe, BeginRefresh fetches the task's data into _result, and
 * EndRefresh copies the employee and the task into AktMitarbeiter and AktAufgabe and derives
 * IsAustrittVisible. The button list holds only the default read button. OnRead sends the update
 * command and refreshes the task list.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMitteilungMitarbeiterDatum : ModelLohnAufgabenBase
    {
        public ModelWorkflowMitteilungMitarbeiterDatum(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            // The employee object is created up front so that EndRefresh has a CopyFrom target.
            AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();

            DynamicButtons.Clear();
            DynamicButtons.Add(CreateDefaultReadButton());
        }

        /// <summary>
        /// Reports the task as read, discards the call's return value, and then refreshes the task
        /// list.
        /// </summary>
        public override void OnRead()
        {
            base.OnRead();

            LohnRequest request = new LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;

            _ = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowMitteilungMitarbeiterDatum, request);
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            // Only loading queries the server; other actions leave _result unchanged.
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest request = new LohnRequest();
                request.WorkflowAufgabe = AktAufgabe;

                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowMitteilungMitarbeiterDatum, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                //mit WorkflowId wird Mitarbeiter gelesen, darum kann 
                //eigentlich nur 1 Mitarbeiter zurückkommen.
                if (_result?.MitarbeiterlisteEnterprise.Count == 1)
                {
                    // This runs only with exactly one employee; with zero or several, neither
                    // AktMitarbeiter nor AktAufgabe is updated.
                    AktMitarbeiter.CopyFrom(_result?.MitarbeiterlisteEnterprise[0]);
                    AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

                    // IsAustrittVisible is true only when Austritt holds a value other than
                    // DateTime.MinValue.
                    IsAustrittVisible = AktMitarbeiter.Austritt != System.DateTime.MinValue;
                }
            }
        }

        public bool IsAustrittVisible
        {
            get => _isAustrittVisible;
            set => SetProperty(ref _isAustrittVisible, value);
        }

        public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter { get; set; }

        #region members

        private bool _isAustrittVisible;
        /// <summary>
        /// Response of the load call, kept between BeginRefresh and EndRefresh.
        /// </summary>
        private LohnResult _result;

        #endregion
    }
}
