/*
 * Edits a birthday-category workflow in a dialog built on EditWorkflowBaseView. The constructor
 * seeds AktWorkflow from the passed workflow and wires the grid, Loaded and Save handlers. On
 * load, one SelectWorkflowStamm request fills the lookup tables and, for an existing workflow, the
 * workflow itself. The action grid is bound to TableAction, which the add and remove handlers
 * change. Only on save is TableAction written into AktWorkflow.WorkflowActions, followed by an
 * insert or update request.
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
	/// Interaction logic for DlgEditWorkflowGeburtstag.xaml
	/// </summary>
	public partial class DlgEditWorkflowGeburtstag : Workflow.EditWorkflowBaseView
	{
		/// <summary>
		/// Working copy sent to the server; its WorkflowLfdNr decides both whether load copies
		/// stored data and whether save inserts or updates.
		/// </summary>
		public DataWorkflowGeburtstag AktWorkflow { get; set; }

		/// <summary>
		/// Lookup lists filled on load and handed to each DlgEditWorkflowAction opened from this
		/// dialog.
		/// </summary>
		public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
		public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
		public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
		public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

		public DlgEditWorkflowGeburtstag(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			// Only number, mandant and category are taken from the passed workflow; the load
			// request identifies the workflow by these, and the rest comes from the response.
			AktWorkflow = new DataWorkflowGeburtstag();
			AktWorkflow.Category = eWorkflowCategory.Geburtstag;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
			this.IsReadWrite = isReadWrite;

			// Created before DataContext is set, so bindings see these instances; load later only
			// replaces their contents.
			this.TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
			this.TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
			this.TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
			this.TableAction = new RadObservableCollection<DataWorkflowAction>();

			InitializeComponent();

			DataContext = this;

			this.GridActions.ItemsSource = TableAction;
			this.GridActions.RowActivated += GridActions_RowActivated;
			this.Loaded += DlgEditWorkflowGeburtstag_Loaded;

			Save += OnSpeichernClick;
		}

		private void DlgEditWorkflowGeburtstag_Loaded(object sender, RoutedEventArgs e)
		{
			// One request returns the workflow and every lookup list; result?. passes null onward
			// instead of failing at this access when no response object comes back.
			var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, new LohnRequest()
			{
				Workflow = AktWorkflow
			});

			// A WorkflowLfdNr of 0 marks a new workflow, so there is nothing stored to copy and
			// the seeded values stay.
			if (AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowGeburtstag);
			}

			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
			TableStammAction.Replace(result?.BridalorWorkflowStammAction);
			// Filled from AktWorkflow after the copy, so the grid shows the stored actions of an
			// existing workflow.
			TableAction.Replace(AktWorkflow.WorkflowActions);

			WorkflowStammLoaded(result);
		}


		#region GridActions

		private void GridActions_RowActivated(object sender, RowEventArgs e)
		{
			if (e.Row?.Item is DataWorkflowAction entity)
			{
				// Opens the action editor with the shared lookup tables, read-only when this
				// dialog is not read-write; its working action is then loaded from the activated
				// row.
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
			actionNew.WorkflowActionGuid = Guid.NewGuid();

			var dlg = new DlgEditWorkflowAction(actionNew, TableGruppen, TableGruppenkategorien, TableStammAction,
				Header as string, null, null, null, null, null, 
				!IsReadWrite, null);
			dlg.AktWorkflowAction.CopyFrom(actionNew);
			dlg.ShowDialog();

			// Only a confirmed dialog adds the action; cancelling leaves TableAction unchanged.
			if (dlg.IsOk)
			{
				TableAction.Add(actionNew);
			}
		}

		/// <summary>
		/// Each newly selected action asks for confirmation on its own; removing it from
		/// TableAction also drops it from GridActions, whose ItemsSource is that collection.
		/// </summary>
		private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
		{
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
			// Rebuilds the list from the grid collection, since adds and removes only touched
			// TableAction.
			AktWorkflow.WorkflowActions.Clear();
			AktWorkflow.WorkflowActions.AddRange(TableAction);

			// Example: WorkflowLfdNr 0 is sent as InsertWorkflowGeburtstag, while 7 is sent as
			// UpdateWorkflowGeburtstag.
			var cmd = AktWorkflow.WorkflowLfdNr == 0 
				? LohnRequestXamarin.eCommand.InsertWorkflowGeburtstag 
				: LohnRequestXamarin.eCommand.UpdateWorkflowGeburtstag;

			WebApiLohn.Execute(cmd, new LohnRequest()
			{
				WorkflowGeburtstag = AktWorkflow,
			});

			Close();
		}
	}
}
