/*
 * Edits a Reisekostenabrechnung workflow in a dialog built on EditWorkflowBaseView. The
 * constructor creates a DataWorkflowReisekostenabrechnung with the category, WorkflowLfdNr and
 * FkMandantLfdNr of the passed workflow. It also creates the group and master-action collections
 * and binds the group list to two combo boxes. Loaded fills the stored workflow and both lookup
 * lists from a single SelectWorkflowStamm call, and the base Save event triggers insert or update
 * and then closes the dialog.
 */
using drateTro.Global;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgEditWorkflowReisekostenabrechnung.xaml
    /// </summary>
    public partial class DlgEditWorkflowReisekostenabrechnung : Workflow.EditWorkflowBaseView
    {
        /// <summary>
        /// Declared without new, so it hides the base view's AktWorkflow; assigning it here leaves
        /// base.AktWorkflow unchanged.
        /// </summary>
        public DataWorkflowReisekostenabrechnung AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        /// <summary>
        /// Filled on Loaded from the result's BridalorWorkflowStammAction and exposed as a property
        /// of the DataContext.
        /// </summary>
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        public DlgEditWorkflowReisekostenabrechnung(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowReisekostenabrechnung();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Reisekostenabrechnung;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;
            // The collections must exist before the ItemsSource assignments below and before
            // Loaded calls Replace on them.
            TableGruppen = new();
            TableStammAction = new();
            TableAction = new();
            InitializeComponent();

            // Both combo boxes share one collection, so a single Replace updates both.
            CbGruppe1.ItemsSource = TableGruppen;
            CbGruppe2.ItemsSource = TableGruppen;

            DataContext = this;
            Loaded += DlgEditWorkflowReisekostenabrechnung_Loaded;
            Save += OnSpeichernClick;
        }

        private void DlgEditWorkflowReisekostenabrechnung_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // Übernahme wenn Vorlage geändert wird ansonsten bleibt alles bestehen bei Speicherung als Vorlage zB Name
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                // The stored version is copied in only for an existing workflow (WorkflowLfdNr
                // above 0); a new one keeps its constructor values.
                AktWorkflow.CopyFrom(result?.WorkflowReisekostenabrechnung);
            }
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableStammAction.Replace(result?.BridalorWorkflowStammAction);
            WorkflowStammLoaded(result);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void OnSpeichernClick(object? sender, RoutedEventArgs e)
        {
            // Neuer Eintrag oder Änderung.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            // Speichern.
            var request = new LohnRequest();
            request.WorkflowReisekostenabrechnung = AktWorkflow;
            // Insert for WorkflowLfdNr 0, update for any other value; Close follows without
            // checking the result.
            WebApiLohn.Execute(command, request);

            // Dialog schliessen.
            Close();
        }
    }
}
