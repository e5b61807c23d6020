/*
 * Edits a Posteingang-category workflow in a dialog. The constructor creates the record with the
 * passed workflow's number and client key and binds the group combo box to an empty collection.
 * The Loaded handler refills that collection from the SelectWorkflowStamm result, copying the
 * stored record only for an existing workflow. Saving sends the record as an insert or update,
 * depending on its number, and closes the dialog. IsBearbeiterEditable combines the record's
 * assignment flag with IsReadWrite and is announced again when the checkbox changes.
 */
using drateTro.WebApi;
using drateTro.Global;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.WorkflowsShared.Templates;
using System.Windows;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowPostEingang : Workflow.EditWorkflowBaseView
    {
        public DlgEditWorkflowPostEingang(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowPosteingang();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Posteingang;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;
            TableGruppen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            InitializeComponent();
            DataContext = this;

            // The binding is set before loading; Replace in the Loaded handler refills the same
            // collection in place.
            CbGruppe1.ItemsSource = TableGruppen;

            Loaded += DlgEditWorkflowPostEingang_Loaded;

            Save += OnSpeichernClick;


        }

        private void DlgEditWorkflowPostEingang_Loaded(object sender, RoutedEventArgs e)
        {
            var req = new LohnRequest();
            req.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, req);


            // A number of 0 marks a new workflow, so the fetched record is not copied in.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {

                AktWorkflow.CopyFrom(result?.WorkflowPosteingang);
            }
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);

            WorkflowStammLoaded(result);
        }

        public DataWorkflowPosteingang AktWorkflow { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Example: number 0 means the workflow is not yet stored and selects
            // InsertWorkflowStamm, while 5 selects UpdateWorkflowStamm.
            var newId = AktWorkflow.WorkflowLfdNr == 0
                ? (int)LohnRequestXamarin.eCommand.InsertWorkflowStamm
                : (int)LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var req = new LohnRequest();
            req.WorkflowPosteingang = AktWorkflow;

            WebApiLohn.Execute((LohnRequestXamarin.eCommand)newId, req);




            Close();
        }

        /// <summary>
        /// Example: with IsReadWrite true and IsZuordnungDurchLohnbuchhaltung false this is true;
        /// once the flag is set it becomes false. It has no setter, so CheckBox_Checked announces
        /// the change.
        /// </summary>
        public bool IsBearbeiterEditable
        {
            get
            {
                return !AktWorkflow.IsZuordnungDurchLohnbuchhaltung && IsReadWrite;
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Raising the notification makes bindings read the computed value again after the
            // checkbox changes.
            OnPropertyChanged(nameof(IsBearbeiterEditable));
        }
    }
}
