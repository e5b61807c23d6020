/*
 * Edits a Qualitaetssicherung workflow in a dialog built on EditWorkflowBaseView, keeping the
 * edited object in the base view's AktWorkflow. The constructor stores a new
 * DataWorkflowQualitaetssicherung there with the category, WorkflowLfdNr and FkMandantLfdNr of the
 * passed workflow. It then sizes the window to 1000 by 700, wires Loaded and the base Save event,
 * and binds TableGruppen to two group combo boxes. Loaded fetches the stored workflow and the
 * group list in one SelectWorkflowStamm call, and Save sends insert or update before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared.Templates;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.SyntaxEditor.Core.Styling;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgEditWorkflowQualitaetssicherung.xaml
    /// </summary>
    /// 
    public partial class DlgEditWorkflowQualitaetssicherung : Workflow.EditWorkflowBaseView
    {
        // Neue Eigenschaft.
        public new DataWorkflowQualitaetssicherung AktWorkflow
        {
            // Reads through to base.AktWorkflow with as, so it yields null if the base holds
            // another workflow type; the constructor stores the matching type before any other
            // use.
            get { return base.AktWorkflow as DataWorkflowQualitaetssicherung;}
            set { base.AktWorkflow = value; }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor after InitializeComponent; both combo
        /// boxes share this instance, which Loaded refills with Replace.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; }

        public DlgEditWorkflowQualitaetssicherung(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            // The setter writes into the base view, so base code sees this same object.
            AktWorkflow = new DataWorkflowQualitaetssicherung();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Qualitaetssicherung;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;
            InitializeComponent();

            MyRadWindow.MyResize(this, 1000, 700);
            DataContext = this;
            Loaded += DlgEditWorkflowQualitaetssicherung_Loaded;
            Save += OnSpeichernClick;
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            cbGruppe1.ItemsSource = TableGruppen;
            cbGruppe2.ItemsSource = TableGruppen;
            // Called once the collection and handlers are in place; the override only delegates to
            // the base.
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }

        private void DlgEditWorkflowQualitaetssicherung_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.  SelectWorkflowStamm, request);

            // Übernahme wenn Vorlage geändert wird ansonsten bleibt alles bestehen bei Speicherung als Vorlage zB Name
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                // For WorkflowLfdNr 0 the new object keeps its constructor values, and only the
                // group list is loaded.
                AktWorkflow.CopyFrom(result?.WorkflowQualitaetssicherung);
            }
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            WorkflowStammLoaded(result);
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Neuer Eintrag oder Änderung.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            // Speichern.
            var request = new LohnRequest();
            request.WorkflowQualitaetssicherung = AktWorkflow;
            // WorkflowLfdNr 0 selects InsertWorkflowStamm, and any other value, for example 5,
            // selects UpdateWorkflowStamm; the result is not read before Close.
            WebApiLohn.Execute(command, request);

            // Dialog schliessen.
            Close();
        }
    }
}
