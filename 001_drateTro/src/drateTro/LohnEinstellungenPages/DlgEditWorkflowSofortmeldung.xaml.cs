/*
 * Edits a Sofortmeldung workflow in a dialog built on EditWorkflowBaseView that has a single group
 * combo box. The constructor creates a DataWorkflowSofortmeldung carrying the category,
 * WorkflowLfdNr and FkMandantLfdNr of the passed workflow. Loaded fills the workflow from
 * SelectWorkflowStamm when it already exists and loads the group list. The base Save event sends
 * insert or update and then closes the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared.Templates;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgEditWorkflowSofortmeldung.xaml
    /// </summary>
    public partial class DlgEditWorkflowSofortmeldung : Workflow.EditWorkflowBaseView
    {

        /// <summary>
        /// Declared without new, so it hides the base view's AktWorkflow; base.AktWorkflow is not
        /// set through it.
        /// </summary>
        public DataWorkflowSofortmeldung AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        public DlgEditWorkflowSofortmeldung(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowSofortmeldung();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Sofortmeldung;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;
            // Created before InitializeComponent, so CbGruppe1 is bound to the instance that
            // Loaded later refills.
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            InitializeComponent();

            DataContext = this;
            CbGruppe1.ItemsSource = TableGruppen;
            Loaded += DlgEditWorkflowSofortmeldung_Loaded;
            Save += OnSpeichernClick;
        }

        private void DlgEditWorkflowSofortmeldung_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // Übernahme wenn Vorlage geändert wird ansonsten bleibt alles bestehen bei Speicherung als Vorlage zB Name
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                // Skipped for WorkflowLfdNr 0, so a new workflow keeps the values set in the
                // constructor.
                AktWorkflow.CopyFrom(result?.WorkflowSofortmeldung);
            }
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            WorkflowStammLoaded(result);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Neuer Eintrag oder Änderung.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            // Speichern.
            var request = new LohnRequest();
            request.WorkflowSofortmeldung = AktWorkflow;
            // WorkflowLfdNr 0 gives InsertWorkflowStamm, and any other value, for example 8, gives
            // UpdateWorkflowStamm; Close runs without looking at the result.
            WebApiLohn.Execute(command, request);

            // Dialog schliessen.
            Close();
        }
    }
}
