using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared.Templates;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// DlgEditWorkflowFreieAufgabe.xaml 的交互逻辑
    /// </summary>
    public partial class DlgEditWorkflowFreieAufgabe : EditWorkflowBaseView
	{
        //represents Workflow EditorValues
		#region *** public ***

		/// <summary>
		/// Public data for edit one Workflow EditorValues.
		/// </summary>
		public DataWorkflowFreieAufgabe AktWorkflow { get; set; }

		/// <summary>
		/// Combobox data of Arbeitsgruppe
		/// </summary>
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        #endregion *** public ***


        #region *** Initialisierung ***


        /// <summary>
        /// Initializes a new instance of the <see cref="DlgEditWorkflowFreieAufgabe"/> class.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <param name="isReadWrite">if set to <c>true</c> [is read write].</param>
        public DlgEditWorkflowFreieAufgabe(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			// Only key, category and client number are taken from the passed workflow; everything
			// else is read from the web service on load.
			AktWorkflow = new DataWorkflowFreieAufgabe();
			AktWorkflow.Category = eWorkflowCategory.FreieAufgabe;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
			IsReadWrite = isReadWrite;
			
			// The group list exists before InitializeComponent so bindings on the page find a
			// collection from the start.
			TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

			InitializeComponent();

			DataContext = this;

			// Loading waits for the Loaded event, so the web service call happens when the dialog
			// is shown, not when it is constructed.
			Loaded += DlgEditWorkflowFreieAufgabe_Loaded;
			Save += OnSpeichernClick;
		}
		#endregion *** Initialisierung ***


		#region *** Events ***


		/// <summary>
		/// Handles the Loaded event of the DlgEditWorkflowFreieAufgabe control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void DlgEditWorkflowFreieAufgabe_Loaded(object sender, RoutedEventArgs e)
		{
			LohnRequest request = new LohnRequest();
			request.Workflow = AktWorkflow;
			// The select request is sent even for a new template because the group list comes with
			// the same result.
			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);
			
			// A key of zero marks a new template, which keeps its empty defaults instead of
			// copying stored values.
			if(AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowFreieAufgabe);
			}

			// Filled after the template copy; the page binds to this collection through
			// DataContext.
			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			
			WorkflowStammLoaded(result);
		}

		/// <summary>
		/// Verwerfen des Datensatz abbruch Dialog.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event Parameter</param>
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Speicher Datensatz abspeichern.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event parameter</param>
		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// Key zero inserts a new template and any other key updates the existing one,
			// mirroring the load check.
			LohnRequestXamarin.eCommand nCommand = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;
			LohnRequest request = new LohnRequest();
			// Sent without a NoDataExchange update from the base view, so this template keeps
			// whatever value it was loaded with.
			request.WorkflowFreieAufgabe = AktWorkflow;
			WebApiLohn.Execute(nCommand, request);
			Close();
		}

		#endregion *** Events ***
	}
}
