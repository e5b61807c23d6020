using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// DlgEditWorkflowFehlzeit.xaml 的交互逻辑
	/// </summary>
	public partial class DlgEditWorkflowFehlzeit : EditWorkflowBaseView
	{
		//represents Workflow EditorValues
		#region *** public ***

		/// <summary>
		/// Public data for edit one Workflow EditorValues.
		/// </summary>
		public DataWorkflowFehlzeiten AktWorkflow{ get; set; }

		/// <summary>
		/// Combobox data of Arbeitsgruppe
		/// </summary>
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

		#endregion *** public ***


		#region *** Initialisierung ***


		/// <summary>
		/// Initializes a new instance of the <see cref="DlgEditWorkflowFehlzeit"/> class.
		/// </summary>
		/// <param name="workflow">The workflow.</param>
		/// <param name="isReadWrite">if set to <c>true</c> [is read write].</param>
		public DlgEditWorkflowFehlzeit(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			// The editor works on a fresh Fehlzeiten object that only carries the key and client
			// number over from the passed workflow, so the passed object is not changed by this
			// dialog.
			AktWorkflow = new DataWorkflowFehlzeiten();
			AktWorkflow.Category = eWorkflowCategory.Fehlzeiten;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
			IsReadWrite = isReadWrite;
			
			// Created before InitializeComponent so the group combo boxes have a collection to
			// bind to, and the same instance is filled later on load.
			TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

			InitializeComponent();

			DataContext = this;

			// All four group combo boxes share one list, so one Replace on load fills every
			// selection list at once.
			CbGruppe1.ItemsSource = TableGruppen;
			CbGruppe2.ItemsSource = TableGruppen;
			CbGruppe3.ItemsSource = TableGruppen;
			CbGruppe4.ItemsSource = TableGruppen;
			CbGenehmiger1.ItemsSource = DataWorkflowFehlzeiten.TableGenehmigerAuswaehlen;

			Loaded += DlgEditWorkflowFehlzeit_Loaded;
			Save += OnSpeichernClick;
		}
		#endregion *** Initialisierung ***


		#region *** Events ***


		/// <summary>
		/// Handles the Loaded event of the DlgEditWorkflowFehlzeit control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void DlgEditWorkflowFehlzeit_Loaded(object sender, RoutedEventArgs e)
		{
			// The select request goes out for every dialog, including a new template, because the
			// group list also comes from this result.
			LohnRequest request = new LohnRequest();
			request.Workflow = AktWorkflow;
			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

			// A key of zero means a new template, so only existing ones take over the stored
			// values from the result.
			if(AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowFehlzeiten);
			}

			// Replace runs even when the result is null, so the group list comes from the result
			// alone.
			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			
			// Runs after CopyFrom so the data exchange switch reflects the loaded template and not
			// the empty defaults.
			ToggleDatenaustauschSwitch(AktWorkflow);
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
			// The switch state lives in the base view and is copied into the template just before
			// it is sent.
			AktWorkflow.NoDataExchange = NoDataExchange;

			// Key zero inserts, any other key updates; this must agree with the zero check in the
			// load handler.
			LohnRequestXamarin.eCommand nCommand = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;
			LohnRequest request = new LohnRequest();
			request.WorkflowFehlzeiten = AktWorkflow;
			WebApiLohn.Execute(nCommand, request);
			Close();
		}

		#endregion *** Events ***

	}
}
