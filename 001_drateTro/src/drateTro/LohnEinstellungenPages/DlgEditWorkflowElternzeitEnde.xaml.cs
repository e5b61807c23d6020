using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System;
using System.Windows;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// DlgEditWorkflowElternzeitEnde.xaml 的交互逻辑
	/// </summary>
	public partial class DlgEditWorkflowElternzeitEnde : EditWorkflowBaseView
	{
		#region *** public ***

		/// <summary>
		/// Public data for edit one Workflow EditorValues.
		/// </summary>
		public DataWorkflowElternzeitEnde AktWorkflow { get; set; }

		/// <summary>
		/// Combobox data of Arbeitsgruppe
		/// </summary>
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

		/// <summary>
		/// Data of Mitarbeitergruppenkategorien
		/// </summary>
		public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }

		/// <summary>
		/// Data of Stammaktionen
		/// </summary>
		public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }

		/// <summary>
		/// Grid data of Workflow Aktionen
		/// </summary>
		public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

		#endregion *** public ***


		#region *** Initialisierung ***


		/// <summary>
		/// Initializes a new instance of the <see cref="DlgEditWorkflowElternzeitEnde"/> class.
		/// </summary>
		/// <param name="workflow">The workflow.</param>
		/// <param name="isReadWrite">if set to <c>true</c> [is read write].</param>
		public DlgEditWorkflowElternzeitEnde(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			// The dialog edits its own object; only the key and client number come from the passed
			// workflow, and the rest is loaded in the Loaded handler.
			AktWorkflow = new DataWorkflowElternzeitEnde();
			AktWorkflow.Category = eWorkflowCategory.ElternzeitEnde;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
			IsReadWrite = isReadWrite;

			// All lookup and grid collections exist before InitializeComponent and keep their
			// instances, because the grid and combo boxes bind to them once.
			TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
			TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
			TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
			TableAction = new RadObservableCollection<DataWorkflowAction>();

			InitializeComponent();

			DataContext = this;

			GridActions.ItemsSource = TableAction;
			GridActions.RowActivated += GridActions_RowActivated;

			cbGruppe1.ItemsSource = TableGruppen;
			cbGruppe2.ItemsSource = TableGruppen;
			cbGruppe3.ItemsSource = TableGruppen;

			Loaded += DlgEditWorkflowElternzeit_Loaded;
			Save += OnSpeichernClick;
		}
		#endregion *** Initialisierung ***


		#region *** Events ***


		/// <summary>
		/// Handles the Loaded event of the DlgEditWorkflowElternzeitEnde control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void DlgEditWorkflowElternzeit_Loaded(object sender, RoutedEventArgs e)
		{
			LohnRequest request = new LohnRequest();
			request.Workflow = AktWorkflow;
			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

			if(AktWorkflow.WorkflowLfdNr > 0)
			{
				// Only existing templates (key above zero) take over stored values; a new one
				// keeps empty defaults and an empty action list.
				AktWorkflow.CopyFrom(result?.WorkflowElternzeitEnde);
			}

			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
			TableStammAction.Replace(result?.BridalorWorkflowStammAction);
			// Must come after CopyFrom, since the grid shows the actions of the loaded template;
			// the grid edits this collection, not the template list.
			TableAction.Replace(AktWorkflow.WorkflowActions);

			// Called after the copy so the switch shows the loaded template's setting.
			ToggleDatenaustauschSwitch(AktWorkflow);
			WorkflowStammLoaded(result);
		}

		/// <summary>
		/// Opens the selected Workflow Aktion.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event Parameter</param>
		private void GridActions_RowActivated(object sender, RowEventArgs e)
		{
			// Activating a row without a workflow action item does nothing.
			DataWorkflowAction action = e.Row?.Item as DataWorkflowAction;
			if(action != null)
			{
				// The last flag is read-only when the view is not editable, so the action can
				// still be opened for viewing.
				DlgEditWorkflowAction dialog = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite, null);
				dialog.AktWorkflowAction.CopyFrom(action);
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Adds a new Workflow Aktion.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event Parameter</param>
		private void OnClickAddAction(object sender, RoutedEventArgs e)
		{
			DataWorkflowAction action = new DataWorkflowAction();
			// A new action gets its own Guid before editing so it can be told apart from the
			// others in the list.
			action.WorkflowActionGuid = Guid.NewGuid();

			DlgEditWorkflowAction dialog = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite, null);
			dialog.AktWorkflowAction.CopyFrom(action);
			dialog.ShowDialog();

			// Only a confirmed dialog adds the action; cancelling discards it.
			if(dialog.IsOk)
			{
				TableAction.Add(action);
			}
		}

		/// <summary>
		/// Removes the selected Workflow Aktionen after confirmation.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event Parameter</param>
		private void OnClickRemoveAction(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Each newly selected item is confirmed separately, so selecting three items asks
			// three times and removes only the confirmed ones.
			foreach(DataWorkflowAction action in e.AddedItems)
			{
				if(MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen", false, null))
				{
					TableAction.Remove(action);
				}
			}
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
			// The template's action list is rebuilt from the grid collection, so adds and removes
			// made in the grid reach the saved template only at this point.
			AktWorkflow.WorkflowActions.Clear();
			AktWorkflow.WorkflowActions.AddRange(TableAction);
			// The switch state from the base view is written into the template right before
			// sending.
			AktWorkflow.NoDataExchange = NoDataExchange;

			// Key zero inserts, any other key updates, consistent with the zero check on load.
			LohnRequestXamarin.eCommand nCommand = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;
			LohnRequest request = new LohnRequest();
			request.WorkflowElternzeitEnde = AktWorkflow;
			WebApiLohn.Execute(nCommand, request);
			Close();
		}

		/// <summary>
		/// Opens the editor for the Ereignis Nachricht.
		/// </summary>
		/// <param name="sender">Aufrufer</param>
		/// <param name="e">Event parameter</param>
		private void LookupText_Click(object sender, RoutedEventArgs e)
		{
			// The message object of the template itself is passed in, so edits made in that dialog
			// go straight into AktWorkflow.
			DlgEditWorkflowActionNachricht dialog = new DlgEditWorkflowActionNachricht(AktWorkflow.EreignisNachricht);
			dialog.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
			dialog.ShowDialog();
		}

		#endregion *** Events ***
	}
}
