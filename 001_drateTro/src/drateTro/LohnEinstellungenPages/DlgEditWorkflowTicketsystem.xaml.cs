/*
 * A WPF dialog for editing a ticket-system workflow, with the same load and save sequence as the
 * other workflow dialogs. The constructor creates a ticket record carrying the passed workflow's
 * number and client number. Loaded fetches the stored record and the group list, and Save sends
 * the record as an insert or an update before closing.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using System;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using System.Windows;
using privoRo.WorkflowsShared.Templates;

namespace drateTro.LohnEinstellungenPages
{
	public partial class DlgEditWorkflowTicketsystem : EditWorkflowBaseView
	{
		/// <summary>
		/// Stored in the base's AktWorkflow, so the base and this dialog share one record. The
		/// getter yields null if the base holds a workflow of another type.
		/// </summary>
		public DataWorkflowTicket AktWorkflow
		{
			get { return base.AktWorkflow as DataWorkflowTicket; }
			set { base.AktWorkflow = value; }
		}

		public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

		public DlgEditWorkflowTicketsystem(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			AktWorkflow = new DataWorkflowTicket();
			AktWorkflow.Category = eWorkflowCategory.Ticketsystem;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

			IsReadWrite = isReadWrite;

			TableGruppen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

			InitializeComponent();

			DataContext = this;

			// All three group combo boxes share one collection, so each lists the same groups, and
			// one Replace refreshes all three.
			CbGruppe1.ItemsSource = TableGruppen;
			CbGruppe2.ItemsSource = TableGruppen;
			CbGruppe3.ItemsSource = TableGruppen;

			Loaded += DlgEditWorkflowTicket_Loaded;
			Save += OnSpeichernClick;
		}

		private void DlgEditWorkflowTicket_Loaded(object sender, RoutedEventArgs e)
		{
			LohnRequest request = new LohnRequest();
			request.Workflow = AktWorkflow;

			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

			// Only an existing record (number above 0) is overwritten with stored data; a new one
			// keeps the constructor's values.
			if (AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowTicket);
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
			// A number of 0 means the record is new and is inserted; any other number updates the
			// stored record.
			LohnRequestXamarin.eCommand command = ((AktWorkflow.WorkflowLfdNr == 0) ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm);

			LohnRequest request = new LohnRequest();
			request.WorkflowTicket = AktWorkflow;

			WebApiLohn.Execute(command, request);

			Close();
		}
	}
}
