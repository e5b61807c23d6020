/*
 * Drives the dialog that restarts onboarding for an employee: it loads the current onboarding
 * instance and the selectable workflows, then sends the restart with an optional chosen workflow.
 * BeginRefresh calls the server and keeps the reply in _result; EndRefresh reads that reply and
 * updates the bound properties, so EndRefresh must follow BeginRefresh for the same action.
 * WorkflowRunning and SelectedWorkflow together decide, through CheckButtons, whether the start
 * button is enabled.
 */
using privoRo.Lohn;
using drateTro.GlobalPages;
using drateTro.Global;
using Telerik.Windows.Data;
using drateTro.LohnPersonalaktePages.Onboarding;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using norbeVo.Workflows.Templates;
using privoRo.Lohn.Onboarding;
using privoRo.WorkflowsShared.Templates;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteMitarbeiteronboardingNeustarten : BindableBase, IMyModelBackgroundWorker
    {
        public ModelPersonalakteMitarbeiteronboardingNeustarten()
        {
            // The record is tied to the session's client and to the session's current employee
            // number before any request uses it.
            AktMitarbeiter = new DataLohnMitarbeiterOnboarding();
            AktMitarbeiter.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

            TableWorkflows = new RadObservableCollection<DataWorkflowClient>();
        }


        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Actions other than these two send nothing and leave _result as it was.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.LohnMitarbeiterOnboarding = AktMitarbeiter;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReCreatePersonalakteOnboarding, request);
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                LohnRequest request = new LohnRequest();
                request.LohnMitarbeiterOnboarding = AktMitarbeiter;
                // Without a selection, request.Workflow stays unset. A selection is passed through
                // CopyFrom into a fresh norbeVo DataWorkflow instead of being sent itself.
                if (SelectedWorkflow != null)
                {
                    request.Workflow = new norbeVo.Workflows.Templates.DataWorkflow();
                    request.Workflow.CopyFrom(SelectedWorkflow);
                }
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.FinishReCreatePersonalakteOnboarding, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // With no reply, AktWorkflowOnboarding becomes null and Replace receives null.
                AktWorkflowOnboarding = _result?.WorkflowOnboarding;
                TableWorkflows.Replace(_result?.WorkflowClient);

                // A missing result counts as no running instance; a WorkflowLfdNr above zero
                // marks an instance that is still running.
                WorkflowRunning = AktWorkflowOnboarding?.WorkflowLfdNr > 0;
                if(WorkflowRunning)
                {
                    Body = MyGlobal.GetTranslation("GlobalHeader-OnboardingInstanzLaueft");
                }
                else
                {
                    Body = "";
                }
                CheckButtons();
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The dialog is closed before the confirmation alert is shown.
                ParentPage.Close();
                MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("GlobalHeader-OnboardingRestarted"));
            }
        }

        private void CheckButtons()
        {
            // Example: no running instance and no selection gives false; selecting a workflow, or
            // having a running instance, gives true.
            ButtonStartIsEnabled =
                WorkflowRunning ||
                SelectedWorkflow != null;
        }

        /// <summary>
        /// Translated on first read and cached in _title.
        /// </summary>
        public string Title => _title ??= MyGlobal.GetTranslation("GlobalHeader-OnboardingNeustarten");

        public string Body 
        {
            get => _body;
            set => SetProperty(ref _body, value, nameof(Body));
        }
        public bool WorkflowRunning
        {
            get => _isWorkflowRunning;
            set => SetProperty(ref _isWorkflowRunning, value, nameof(WorkflowRunning));
        }

        public bool ButtonStartIsEnabled
        {
            get => _buttonStartIsEnabled;
            set => SetProperty(ref _buttonStartIsEnabled, value, nameof(ButtonStartIsEnabled));
        }
        public DataWorkflowClient SelectedWorkflow
        {
            get => _selectedWorkflow;
            set
            {
                SetProperty(ref _selectedWorkflow, value, nameof(SelectedWorkflow));
                // Runs on every assignment, even when SetProperty sees no change, so the button
                // state follows the selection at once.
                CheckButtons();
            }
        }

        public DataLohnMitarbeiterOnboarding AktMitarbeiter { get; set; }

        public DlgLohnPersonalakteMitarbeiterOnboardingNeustarten ParentPage { get; set; }

        public DataWorkflowOnboarding AktWorkflowOnboarding { get; private set; }

        public RadObservableCollection<DataWorkflowClient> TableWorkflows { get; set; }

        private bool _isWorkflowRunning;

        private string _title;
        private string _body;
        private bool _buttonStartIsEnabled;
        private DataWorkflowClient _selectedWorkflow;
        /// <summary>
        /// Reply from the last BeginRefresh, read by the next EndRefresh.
        /// </summary>
        private LohnResult _result;
    }
}
