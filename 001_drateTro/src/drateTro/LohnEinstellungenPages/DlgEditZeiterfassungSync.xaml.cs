/*
 * Edits a time-recording sync workflow. The constructor seeds a new object with category, number
 * and client, and the Loaded handler fetches the stored data, copying it only when the workflow
 * already exists. It then hands the result to the base view and sets the data-exchange switch from
 * the workflow. Saving copies the switch value back, then sends an insert or update.
 */
using System.Windows;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.WorkflowsShared.Templates;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// Interaktionslogik für DlgEditZeiterfassungSync.xaml
	/// </summary>
	public partial class DlgEditZeiterfassungSync : EditWorkflowBaseView
	{
		public DataWorkflowZeiterfassungSync AktWorkflow { get; set; }
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
		
		
		public DlgEditZeiterfassungSync(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			AktWorkflow = new DataWorkflowZeiterfassungSync();
			AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.ZeiterfassungSync;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

			IsReadWrite = isReadWrite;

			TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
			InitializeComponent();
			DataContext = this;

			Loaded += DlgEditZeiterfassungSync_Loaded;
			Save += OnSpeichernClick;
		}


		/// <summary>
		/// Calls the base loader first and sets the data-exchange switch afterwards, from the data
		/// just copied in.
		/// </summary>
		private void DlgEditZeiterfassungSync_Loaded(object sender, RoutedEventArgs e)
		{
			var request = new LohnRequest();
			request.Workflow = AktWorkflow;

			var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

			if (AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowZeiterfassungSync);
			}

			WorkflowStammLoaded(result);
			ToggleDatenaustauschSwitch(AktWorkflow);
		}


		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}


		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// The switch state lives in the dialog, not in the workflow, so it must be copied over
			// here or the saved record would keep the old value.
			AktWorkflow.NoDataExchange = NoDataExchange;
			// Same rule as for loading: number 0 inserts a new workflow, any other value updates.
			LohnRequestXamarin.eCommand cmd = (AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm);

			var request = new LohnRequest();
			request.WorkflowZeiterfassungSync = AktWorkflow;
			
			var result = WebApiLohn.Execute(cmd, request);

			Close();
		}


	}
}
