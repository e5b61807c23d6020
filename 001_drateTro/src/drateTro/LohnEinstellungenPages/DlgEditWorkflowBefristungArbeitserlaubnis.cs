/*
 * Edits one workflow master record of category BefristungArbeitserlaubnis in a dialog built on
 * EditWorkflowBaseView. The constructor seeds a fresh AktWorkflow with category, number and client
 * key from the passed workflow and binds empty lookup and action collections. The Loaded handler
 * then fetches master data through WebApiLohn and fills those collections, plus the stored values
 * when the record already exists. Users add, open and remove actions in a grid backed by
 * TableAction, which is written back into AktWorkflow only when the base view raises Save; that
 * handler then sends an insert or update and closes the dialog.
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
using privoRo.WorkflowsShared.Templates;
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
    /// Interaction logic for DlgEditWorkflowBefristungArbeitserlaubnis.xaml
    /// </summary>
    public partial class DlgEditWorkflowBefristungArbeitserlaubnis : EditWorkflowBaseView
    {
        /// <summary>
        /// Working copy sent to the server on save; it starts as a new instance and takes server
        /// values only when Loaded runs for a stored record (WorkflowLfdNr above 0).
        /// </summary>
        public DataWorkflowBefristungArbeitserlaubnis AktWorkflow { get; set; }

        /// <summary>
        /// Lookup lists handed to every DlgEditWorkflowAction opened here; they are created empty
        /// and filled in place on Loaded, so bound controls keep the same instance.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        /// <summary>
        /// Grid-side list of actions; changes here reach AktWorkflow.WorkflowActions only in
        /// OnSpeichernClick.
        /// </summary>
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        public DlgEditWorkflowBefristungArbeitserlaubnis(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowBefristungArbeitserlaubnis();
            AktWorkflow.Category = eWorkflowCategory.BefristungArbeitserlaubnis;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;

            // The collections exist before the controls are built and bound below, so the later
            // Replace calls fill the very instances the controls already show.
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
            TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableAction = new RadObservableCollection<DataWorkflowAction>();

            InitializeComponent();
            DataContext = this;

            GridActions.ItemsSource = TableAction;
            GridActions.RowActivated += GridActions_RowActivated;
            // All three group comboboxes share one list, so a single fill on Loaded serves each of
            // them.
            cbGruppe1.ItemsSource = TableGruppen;
            cbGruppe2.ItemsSource = TableGruppen;
            cbGruppe3.ItemsSource = TableGruppen;

            // Server data is fetched on Loaded rather than in the constructor; Save is an event
            // raised by the base view.
            Loaded += DlgEditWorkflowBefristungArbeitserlaubnis_Loaded;
            Save += OnSpeichernClick;
        }

        private void DlgEditWorkflowBefristungArbeitserlaubnis_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest
            {
                Workflow = AktWorkflow
            };

            // The request carries AktWorkflow, which at this point holds only category, number and
            // client key.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // A WorkflowLfdNr of 0 marks a record not yet stored, so nothing is copied and the
            // blank instance stays; a value such as 12 pulls in that record's saved settings and
            // actions.
            if (AktWorkflow.WorkflowLfdNr > 0) AktWorkflow.CopyFrom(result?.WorkflowBefristungArbeitserlaubnis);

            TableGruppen?.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien?.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction?.Replace(result?.BridalorWorkflowStammAction);
            // Must come after the CopyFrom above, because it reads the action list that copy
            // supplies.
            TableAction?.Replace(AktWorkflow.WorkflowActions);

            // The base view gets the whole result once the local lists are filled.
            WorkflowStammLoaded(result);
        }

        private void GridActions_RowActivated(object sender, RowEventArgs e)
        {
            // Opens the action editor for the activated row, read-only when the dialog is not
            // read-write; this handler neither reads IsOk nor changes TableAction.
            if (e.Row?.Item is DataWorkflowAction action)
            {
                var dlg = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, isReadOnly: !IsReadWrite);
                dlg.AktWorkflowAction.CopyFrom(action);
                dlg.ShowDialog();
            }
        }

        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            var action = new DataWorkflowAction();
            // A new GUID gives the action its identity before it is ever stored.
            action.WorkflowActionGuid = Guid.NewGuid();

            var dlg = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, isReadOnly: !IsReadWrite);
            dlg.AktWorkflowAction.CopyFrom(action);
            dlg.ShowDialog();

            // The action is appended only when the editor reports IsOk as true; false or null
            // drops it.
            if (dlg.IsOk == true)
            {
                TableAction.Add(action);
            }
        }

        private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
        {
            // Runs on selection change: each newly selected action asks for its own confirmation,
            // and only confirmed ones leave TableAction.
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
            // Clearing before AddRange makes the stored list mirror the grid exactly, so removed
            // actions disappear and kept ones are not doubled.
            AktWorkflow.WorkflowActions.Clear();
            AktWorkflow.WorkflowActions.AddRange(TableAction);

            // Example: WorkflowLfdNr 0 sends InsertWorkflowStamm, 12 sends UpdateWorkflowStamm.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var request = new LohnRequest
            {
                WorkflowBefristungArbeitserlaubnis = AktWorkflow
            };

            // The return value is not read; the dialog closes right after the request.
            WebApiLohn.Execute(command, request);

            this.Close();
        }

        #endregion

        private void LookupText_Click(object sender, RoutedEventArgs e)
        {
            // Passes the workflow's own EreignisNachricht object to the message editor; no dialog
            // result is read back here.
            var dlgEditNachricht = new DlgEditWorkflowActionNachricht(AktWorkflow.EreignisNachricht);
            dlgEditNachricht.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
            dlgEditNachricht.ShowDialog();
        }
    }
}
