/*
 * Edits a Probezeit workflow and its list of actions in a dialog built on EditWorkflowBaseView.
 * The constructor builds a DataWorkflowProbezeit that carries only the category, WorkflowLfdNr and
 * FkMandantLfdNr of the passed workflow. It also creates the lookup collections and binds them to
 * the grid and the three group combo boxes before Loaded fires. On Loaded, one SelectWorkflowStamm
 * request fills the workflow (for existing entries) and every lookup table, then copies the
 * workflow's actions into TableAction. Adding, editing and removing actions all work on
 * TableAction, and the base view's Save event copies that list back into the workflow, sends
 * insert or update and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using norbeVo.Workflows.Templates;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using Telerik.Windows.Data;
using privoRo.Global;
using Kjs.AppLife.Update.Controller;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgEditWorkflowProbezeit.xaml
    /// </summary>
    /// 
    public partial class DlgEditWorkflowProbezeit : Workflow.EditWorkflowBaseView
    {
        /// <summary>
        /// Declared without new, so it hides the base view's AktWorkflow: the object built in the
        /// constructor lives here, and base.AktWorkflow is not set through this property.
        /// </summary>
        public DataWorkflowProbezeit AktWorkflow { get; set; }
        /// <summary>
        /// Shared as ItemsSource by cbGruppe1 to cbGruppe3 and handed to every action dialog, so
        /// one Replace on Loaded refreshes all of them.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        /// <summary>
        /// Working list of the workflow's actions shown in GridActions; it becomes
        /// AktWorkflow.WorkflowActions on save, replacing whatever that list held.
        /// </summary>
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        public DlgEditWorkflowProbezeit(DataWorkflow workflow, bool isReadWrite):base(workflow, isReadWrite)
        {
            // Only category, WorkflowLfdNr and FkMandantLfdNr come from the passed workflow; the
            // rest is filled on Loaded when WorkflowLfdNr is above 0.
            AktWorkflow = new DataWorkflowProbezeit();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Probezeit;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
            TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableAction = new RadObservableCollection<DataWorkflowAction>();
            InitializeComponent();
            DataContext = this;
            // The collections exist before these ItemsSource assignments, so the controls hold the
            // same instances that Loaded later fills via Replace.
            GridActions.ItemsSource = TableAction;
            GridActions.RowActivated += GridActions_RowActivated;
            cbGruppe1.ItemsSource = TableGruppen;
            cbGruppe2.ItemsSource = TableGruppen;
            cbGruppe3.ItemsSource = TableGruppen;
            this.Loaded += DlgEditWorkflowProbezeit_Loaded;
            Save += OnSpeichernClick;
        }

        private void DlgEditWorkflowProbezeit_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;
            // The request carries AktWorkflow with the number and category set in the constructor;
            // the single result feeds both the workflow and every lookup table below.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // Übernahme wenn Vorlage geändert wird ansonsten bleibt alles bestehen bei Speicherung als Vorlage zB Name
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowProbezeit);
            }
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction.Replace(result?.BridalorWorkflowStammAction);
            // Read after CopyFrom, so an existing workflow shows its stored actions, while a new
            // one (WorkflowLfdNr 0) shows what the freshly created object holds.
            TableAction.Replace(AktWorkflow.WorkflowActions);
            WorkflowStammLoaded(result);
        }

        private void GridActions_RowActivated(object? sender, RowEventArgs e)
        {
            // The row is cast to RadRowItem, and rows whose item is not a DataWorkflowAction are
            // ignored.
            var item = ((RadRowItem)e.Row)?.Item as DataWorkflowAction;
            if (item != null)
            {
                // Dialog öffnen.
                DlgEditWorkflowAction dlg = new DlgEditWorkflowAction(item, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite);
                // The dialog's AktWorkflowAction receives the row's values; IsOk is not checked
                // here, so anything written back to the row is left to the dialog.
                dlg.AktWorkflowAction.CopyFrom(item);
                dlg.ShowDialog();
            }
        }

        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            DataWorkflowAction newAction = new DataWorkflowAction();
            // A fresh Guid gives the new action its own identity before the dialog sees it.
            newAction.WorkflowActionGuid = Guid.NewGuid();

            // Dialog öffnen.
            DlgEditWorkflowAction dlg = new DlgEditWorkflowAction(newAction, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite);
            dlg.AktWorkflowAction.CopyFrom(newAction);
            dlg.ShowDialog();
            // Only a confirmed dialog adds the action, and cancelling discards it; the object
            // added is newAction, the one passed to the constructor, not dlg.AktWorkflowAction.
            if (dlg.IsOk == true)
            {
                TableAction.Add(newAction);
            }
        }

        private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
        {
            // Runs on selection change, and every newly selected item gets its own confirmation:
            // selecting two rows at once asks twice and removes each one answered with yes.
            foreach (DataWorkflowAction item in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen") == true)
                {
                    TableAction.Remove(item);
                }
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object? sender, RoutedEventArgs e)
        {
            // Clear followed by AddRange makes the saved list exactly the grid's list in its
            // order, so actions removed in the grid drop out of the workflow here.
            AktWorkflow.WorkflowActions.Clear();
            AktWorkflow.WorkflowActions.AddRange(TableAction);

            // Neuer Eintrag oder Änderung.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm  : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            // Speichern.
            var request = new LohnRequest();
            request.WorkflowProbezeit = AktWorkflow;
            // WorkflowLfdNr 0 sends InsertWorkflowStamm, and any other value, for example 12,
            // sends UpdateWorkflowStamm; the result of Execute is not inspected before Close.
            WebApiLohn.Execute(command, request);

            // Dialog schliessen.
            Close();
        }

        private void LookupText_Click(object sender, RoutedEventArgs e)
        {
            // Passes AktWorkflow.EreignisNachricht to the message dialog; nothing is read back
            // after ShowDialog returns.
            DlgEditWorkflowActionNachricht dialog = new DlgEditWorkflowActionNachricht(AktWorkflow.EreignisNachricht);
            dialog.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
            dialog.ShowDialog();
        }
    }
}
