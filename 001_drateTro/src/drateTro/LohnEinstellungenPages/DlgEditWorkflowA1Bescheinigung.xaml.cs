/*
 * Edits the master data of an A1Bescheinigung workflow, following the same path as the
 * StammdatenSync dialog. A single SelectWorkflowStamm call in the Loaded handler returns the
 * stored record and the DataLohnBridalorFunktionsmatrixGruppe entries. The handler puts those
 * entries into TableGruppen, which feeds CbGruppe1, and sets the data-exchange switch from the
 * loaded workflow. On save, the switch state held by the base view is written into AktWorkflow
 * before it is sent as an insert or an update.
 */
namespace drateTro.LohnEinstellungenPages
{
    using System.Windows;
    using drateTro.Global;
    using norbeVo.Workflows;
    using norbeVo.Workflows.Templates;
    using privoRo.Lohn;
    using privoRo.Lohn.Funktionsmatrix;
    using drateTro.WebApi;
    using Telerik.Windows.Data;
    using drateTro.LohnEinstellungenPages.Workflow;

    public partial class DlgEditWorkflowA1Bescheinigung : EditWorkflowBaseView
    {
        #region Properties

        public DataWorkflowA1Bescheinigung AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        #endregion Properties

        public DlgEditWorkflowA1Bescheinigung(DataWorkflow workflow, bool isReadWrite)
            : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowA1Bescheinigung();
            AktWorkflow.Category = eWorkflowCategory.A1Bescheinigung;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            InitializeComponent();
            DataContext = this;
            // CbGruppe1 exists only after InitializeComponent has run, so the source is assigned
            // here. Later Replace calls change the contents of this same collection, so the
            // binding stays valid.
            CbGruppe1.ItemsSource = TableGruppen;
            Loaded += DlgEditWorkflowA1Bescheinigung_Loaded;
            Save += OnSpeichernClick;
        }

        #region Event Handlers

        private void DlgEditWorkflowA1Bescheinigung_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowA1Bescheinigung);
            }

            // Runs for both new and existing workflows, so the group list is filled even when
            // nothing is copied into AktWorkflow.
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);

            // Called after CopyFrom so that the switch reflects the stored workflow rather than
            // the constructor defaults.
            ToggleDatenaustauschSwitch(AktWorkflow);

            WorkflowStammLoaded(result);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // NoDataExchange from the base view holds the current switch state. Copying it first
            // makes the saved record carry that state.
            AktWorkflow.NoDataExchange = NoDataExchange;

            // WorkflowLfdNr 0 selects InsertWorkflowStamm, and any other value selects
            // UpdateWorkflowStamm.
            var action = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var request = new LohnRequest();
            request.WorkflowA1Bescheinigung = AktWorkflow;

            WebApiLohn.Execute(action, request);
            Close();
        }

        #endregion Event Handlers
    }
}
