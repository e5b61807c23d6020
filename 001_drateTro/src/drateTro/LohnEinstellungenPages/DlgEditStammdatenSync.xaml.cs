/*
 * Edits the master data of a StammdatenSync workflow in a dialog built on EditWorkflowBaseView.
 * The constructor fills AktWorkflow with the category and the two keys taken from the passed
 * workflow. The Loaded handler sends AktWorkflow in a SelectWorkflowStamm request, copies the
 * answer over it only for an existing record, and then hands the whole result to
 * WorkflowStammLoaded. Saving sends AktWorkflow back as an insert or an update and then closes the
 * dialog.
 */
namespace drateTro.LohnEinstellungenPages
{
    using System.Windows;
    using drateTro.Global;
    using norbeVo.Workflows;
    using norbeVo.Workflows.Templates;
    using privoRo.Lohn;
    using privoRo.Lohn.Funktionsmatrix;
    using privoRo.WorkflowsShared.Templates;
    using drateTro.WebApi;
    using Telerik.Windows.Data;
    using drateTro.LohnEinstellungenPages.Workflow;

    public partial class DlgEditStammdatenSync : EditWorkflowBaseView
    {
        #region Properties

        /// <summary>
        /// Bound through DataContext. Its WorkflowLfdNr decides whether loaded data is copied in
        /// and whether saving inserts or updates.
        /// </summary>
        public DataWorkflowStammdatenSync AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        #endregion Properties

        public DlgEditStammdatenSync(DataWorkflow workflow, bool isReadWrite)
            : base(workflow, isReadWrite)
        {
            // The category and both keys are set here, before Loaded fires, because the select
            // request sends this object as its input.
            AktWorkflow = new DataWorkflowStammdatenSync();
            AktWorkflow.Category = eWorkflowCategory.StammdatenSync;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            InitializeComponent();
            DataContext = this;
            Loaded += DlgEditStammdatenSync_Loaded;
            Save += OnSpeichernClick;
        }

        #region Event Handlers

        private void DlgEditStammdatenSync_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // A number of 0 marks a new workflow, so the defaults from the constructor are kept. A
            // null result passes null on to CopyFrom and WorkflowStammLoaded.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowStammdatenSync);
            }

            WorkflowStammLoaded(result);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // For example, WorkflowLfdNr 0 gives InsertWorkflowStamm, while 42 gives
            // UpdateWorkflowStamm.
            var action = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var request = new LohnRequest();
            request.WorkflowStammdatenSync = AktWorkflow;

            WebApiLohn.Execute(action, request);
            Close();
        }

        #endregion Event Handlers
    }
}
