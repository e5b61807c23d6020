/*
 * Edits the master data of an AbfrageVersicherungsnummer workflow in a dialog built on
 * EditWorkflowBaseView. The constructor fills AktWorkflow with the category and keys. The Loaded
 * handler sends it in a SelectWorkflowStamm request, copies the stored record back for an existing
 * workflow, and puts the returned group entries into TableGruppen for CbGruppe1. Saving sends
 * AktWorkflow as an insert when its number is 0 and as an update otherwise, and then closes the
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
    using drateTro.WebApi;
    using Telerik.Windows.Data;
    using drateTro.LohnEinstellungenPages.Workflow;

    public partial class DlgEditWorkflowAbfrageversicherungsnummer : EditWorkflowBaseView
    {
        #region Properties

        /// <summary>
        /// Its WorkflowLfdNr, copied from the passed workflow, steers both the load and the save.
        /// </summary>
        public DataWorkflowAbfrageVersicherungsnummer AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        #endregion Properties

        public DlgEditWorkflowAbfrageversicherungsnummer(DataWorkflow workflow, bool isReadWrite)
            : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowAbfrageVersicherungsnummer();
            AktWorkflow.Category = eWorkflowCategory.AbfrageVersicherungsnummer;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            InitializeComponent();
            DataContext = this;
            // Assigned after InitializeComponent, which creates CbGruppe1. The handler later
            // refills this same collection instead of replacing it.
            CbGruppe1.ItemsSource = TableGruppen;
            Loaded += DlgEditWorkflowAbfrageversicherungsnummer_Loaded;
            Save += OnSpeichernClick;
        }

        #region Event Handlers

        private void DlgEditWorkflowAbfrageversicherungsnummer_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // For a new workflow with number 0, the constructor defaults stay in place and only
            // the group list is taken from the result.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowAbfrageVersicherungsnummer);
            }

            // Filled even when the result carries no stored record, so the group choices are
            // available for a new workflow too.
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);

            WorkflowStammLoaded(result);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            var action = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var request = new LohnRequest();
            // The select used request.Workflow, while the save fills the category-specific
            // WorkflowAbfrageversicherungsnummer property.
            request.WorkflowAbfrageversicherungsnummer = AktWorkflow;

            WebApiLohn.Execute(action, request);
            // The dialog closes right after the call, whatever Execute returns.
            Close();
        }

        #endregion Event Handlers
    }
}
