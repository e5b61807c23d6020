/*
 * Edits an anniversary-category workflow in a dialog built on EditWorkflowBaseView. The
 * constructor seeds AktWorkflow with number, mandant and category and wires the grid, Loaded and
 * Save handlers. Loading runs one SelectWorkflowStamm request whose response fills the lookup
 * tables and, for a stored workflow, the workflow. Action edits go into TableAction, the grid
 * source, and are copied into AktWorkflow.WorkflowActions only when saving. Saving then sends the
 * workflow as WorkflowJubilaeum with an insert or update command.
 */
using drateTro.WebApi;

using norbeVo.Workflows;
using norbeVo.Workflows.Templates;

using privoRo.Lohn.Compliance;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Pivot.Core;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;


namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// Interaction logic for DlgEditWorkflowJubilaeum.xaml
	/// </summary>
	public partial class DlgEditWorkflowJubilaeum : Workflow.EditWorkflowBaseView
	{
		/// <summary>
		/// Its WorkflowLfdNr controls two branches: copying stored data on load and choosing insert
		/// or update on save.
		/// </summary>
		public DataWorkflowJubilaeum AktWorkflow { get; set; }

		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
		public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
		public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
		/// <summary>
		/// Bound to GridActions; it holds the edited action list until save copies it into
		/// AktWorkflow.
		/// </summary>
		public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

		/// <summary>
		/// Get-only, so only the constructor assigns this collection.
		/// </summary>
		public RadObservableCollection<DataComplianceStammDokument> TableComplianceDokumente { get; }

		public DlgEditWorkflowJubilaeum(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			// The passed workflow contributes only its number and mandant; everything else is
			// filled from the load response.
			AktWorkflow = new DataWorkflowJubilaeum();
			AktWorkflow.Category = eWorkflowCategory.Jubilaeum;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
			this.IsReadWrite = isReadWrite;

			this.TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
			this.TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
			this.TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
			this.TableAction = new RadObservableCollection<DataWorkflowAction>();
			// All collections exist before InitializeComponent and DataContext, so bindings attach
			// to these instances and load replaces their items.
			this.TableComplianceDokumente = new RadObservableCollection<DataComplianceStammDokument>();

			InitializeComponent();

			DataContext = this;

			this.GridActions.ItemsSource = TableAction;
			this.GridActions.RowActivated += GridActions_RowActivated;
			this.Loaded += DlgEditWorkflowJubilaeum_Loaded;

			Save += OnSpeichernClick;
		}

		private void DlgEditWorkflowJubilaeum_Loaded(object sender, RoutedEventArgs e)
		{
			// The response carries the workflow and all lookup lists; result?. hands null onward
			// rather than failing at this access.
			var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, new LohnRequest()
			{
				Workflow = AktWorkflow
			});

			// A new workflow has WorkflowLfdNr 0 and keeps its seeded values, since nothing is
			// stored yet.
			if (AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowJubilaeum);
			}

			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
			TableStammAction.Replace(result?.BridalorWorkflowStammAction);
			// Taken after the copy, so an existing workflow shows its stored actions.
			TableAction.Replace(AktWorkflow.WorkflowActions);

			WorkflowStammLoaded(result);
		}


		#region GridActions

		private void GridActions_RowActivated(object sender, RowEventArgs e)
		{
			if (e.Row?.Item is DataWorkflowAction entity)
			{
				// The editor becomes read-only when IsReadWrite is false and shares this dialog's
				// lookup tables.
				var dlg = new DlgEditWorkflowAction(entity, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, 
					null, null, null, null, null, 
					!IsReadWrite, null);
				dlg.AktWorkflowAction.CopyFrom(entity);
				dlg.ShowDialog();
			}
		}

		#endregion GridActions

		#region Actions

		private void OnClickAddAction(object sender, RoutedEventArgs e)
		{
			var actionNew = new DataWorkflowAction();
			// The new action gets its Guid before the editor opens and is added to TableAction
			// only if the dialog reports IsOk.
			actionNew.WorkflowActionGuid = Guid.NewGuid();

			var dlg = new DlgEditWorkflowAction(actionNew, TableGruppen, TableGruppenkategorien, TableStammAction,
				Header as string, null, null, null, null, null, 
				!IsReadWrite, null);
			dlg.AktWorkflowAction.CopyFrom(actionNew);
			dlg.ShowDialog();

			if (dlg.IsOk)
			{
				TableAction.Add(actionNew);
			}
		}

		private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
		{
			// Confirmation is asked once per newly selected action, and each confirmed one leaves
			// TableAction and thus the grid.
			foreach (DataWorkflowAction obj in e.AddedItems)
			{
				if (MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen"))
				{
					TableAction.Remove(obj);
				}
			}
		}

		#endregion Actions

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// Replaces the stored list with the grid collection, because adding and removing
			// changed only TableAction.
			AktWorkflow.WorkflowActions.Clear();
			AktWorkflow.WorkflowActions.AddRange(TableAction);

			// Example: WorkflowLfdNr 0 yields InsertWorkflowStamm and 12 yields
			// UpdateWorkflowStamm; the payload goes in the WorkflowJubilaeum field.
			var cmd = AktWorkflow.WorkflowLfdNr == 0 
				? LohnRequestXamarin.eCommand.InsertWorkflowStamm 
				: LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

			WebApiLohn.Execute(cmd, new LohnRequest()
			{
				WorkflowJubilaeum = AktWorkflow,
			});

			Close();
		}
	}
}
