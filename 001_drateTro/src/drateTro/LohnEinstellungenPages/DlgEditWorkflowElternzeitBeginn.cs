/*
 * Edits one workflow master record of category ElternzeitBeginn in a dialog built on
 * EditWorkflowBaseView. The constructor seeds a blank AktWorkflow with category, number and client
 * key and binds empty lookup and action collections; Loaded fetches master data, copies stored
 * values for an existing record and sets the data-exchange switch from it. Actions are managed in
 * a grid over TableAction, and only when the base view raises Save are they, together with
 * NoDataExchange, written into AktWorkflow and sent as an insert or update before the dialog
 * closes.
 */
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
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgEditWorkflowElternzeitBeginn.xaml
    /// </summary>
    public partial class DlgEditWorkflowElternzeitBeginn : EditWorkflowBaseView
    {
        /// <summary>
        /// Working copy sent on save; it holds server values only after Loaded has run for a record
        /// with WorkflowLfdNr above 0.
        /// </summary>
        public DataWorkflowElternzeitBeginn AktWorkflow { get; set; }

        /// <summary>
        /// Lookup lists passed to each action editor; created empty and refilled in place on Loaded
        /// so bindings stay attached.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        /// <summary>
        /// Grid-side action list, copied into AktWorkflow.WorkflowActions only when saving.
        /// </summary>
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        public DlgEditWorkflowElternzeitBeginn(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowElternzeitBeginn();
            AktWorkflow.Category = eWorkflowCategory.ElternzeitBeginn;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;

            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
            TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableAction = new RadObservableCollection<DataWorkflowAction>();

            InitializeComponent();
            DataContext = this;

            GridActions.ItemsSource = TableAction;
            GridActions.RowActivated += GridActions_RowActivated;
            // The three group comboboxes share one list, filled once on Loaded.
            cbGruppe1.ItemsSource = TableGruppen;
            cbGruppe2.ItemsSource = TableGruppen;
            cbGruppe3.ItemsSource = TableGruppen;

            Loaded += DlgEditWorkflowElternzeit_Loaded;
            Save += OnSpeichernClick;
        }

        private void DlgEditWorkflowElternzeit_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest
            {
                Workflow = AktWorkflow
            };

            // The request carries AktWorkflow with only category, number and client key set so
            // far.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // For WorkflowLfdNr 0 the record is new and the blank instance stays; a value such as
            // 5 pulls in that record's saved settings and actions.
            if (AktWorkflow.WorkflowLfdNr > 0) AktWorkflow.CopyFrom(result?.WorkflowElternzeitBeginn);

            TableGruppen?.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien?.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction?.Replace(result?.BridalorWorkflowStammAction);
            // Reads the action list the CopyFrom above supplies, so the order of these two steps
            // matters.
            TableAction?.Replace(AktWorkflow.WorkflowActions);

            // Runs after CopyFrom so the switch reflects the loaded record, not the blank
            // instance.
            ToggleDatenaustauschSwitch(AktWorkflow);
            WorkflowStammLoaded(result);
        }

        private void GridActions_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row?.Item is DataWorkflowAction action)
            {
                // Opens the editor for the activated row, read-only unless the dialog is
                // read-write; neither IsOk nor TableAction is touched here.
                var dlg = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, isReadOnly: !IsReadWrite);
                dlg.AktWorkflowAction.CopyFrom(action);
                dlg.ShowDialog();
            }
        }

        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            var action = new DataWorkflowAction();
            // A fresh GUID identifies the action before it is stored.
            action.WorkflowActionGuid = Guid.NewGuid();

            var dlg = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, isReadOnly: !IsReadWrite);
            dlg.AktWorkflowAction.CopyFrom(action);
            dlg.ShowDialog();

            // Only an editor result of IsOk true adds the action; false or null discards it.
            if (dlg.IsOk == true)
            {
                TableAction.Add(action);
            }
        }

        private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
        {
            // Triggered by selection change: each newly selected action gets its own confirmation,
            // and only confirmed ones are removed.
            foreach (DataWorkflowAction x in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen", false))
                    TableAction.Remove(x);
            }
        }

        #region Speichern/Abbrechen

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Clear then AddRange keeps the stored list identical to the grid, dropping removed
            // actions and avoiding duplicates.
            AktWorkflow.WorkflowActions.Clear();
            AktWorkflow.WorkflowActions.AddRange(TableAction);
            // Takes the base view's NoDataExchange value so it goes out with the request.
            AktWorkflow.NoDataExchange = NoDataExchange;

            // Example: WorkflowLfdNr 0 sends InsertWorkflowStamm, 5 sends UpdateWorkflowStamm.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var request = new LohnRequest
            {
                WorkflowElternzeitBeginn = AktWorkflow
            };

            // The return value is not read; the dialog closes right after the request.
            WebApiLohn.Execute(command, request);

            this.Close();
        }

        #endregion

        private void LookupText_Click(object sender, RoutedEventArgs e)
        {
            // Hands the workflow's own EreignisNachricht object to the message editor; no dialog
            // result is read back here.
            var dlgEditNachricht = new DlgEditWorkflowActionNachricht(AktWorkflow.EreignisNachricht);
            dlgEditNachricht.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
            dlgEditNachricht.ShowDialog();
        }
    }
}
