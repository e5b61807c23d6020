/*
 * Loads, edits and stores a BefristungArbeitsverhaeltnis workflow together with its actions
 * through WebApiLohn. The Loaded handler fetches the stored workflow and three lookup tables in
 * one SelectWorkflowStamm call. The actions then live in TableAction, which the grid shows and
 * which the add, edit and remove handlers change. Saving writes TableAction back into
 * AktWorkflow.WorkflowActions and sends the whole workflow as an insert or update. The event
 * message is edited in place through DlgEditWorkflowActionNachricht.
 */
using drateTro.Global;
using drateTro.Help;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared.Templates;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowArbeitsverhaeltnis : EditWorkflowBaseView
    {
        #region Properties

        public DataWorkflowBefristungArbeitsverhaeltnis AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        #endregion

        #region public


        public DlgEditWorkflowArbeitsverhaeltnis(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new();
            AktWorkflow.Category = eWorkflowCategory.BefristungArbeitsverhaeltnis;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;

            TableGruppen = new();
            TableGruppenkategorien = new();
            TableStammAction = new();
            TableAction = new();

            InitializeComponent();

            DataContext = this;
            GridActions.ItemsSource = TableAction;

            GridActions.RowActivated += new System.EventHandler<RowEventArgs>(GridActions_RowActivated);
            
            cbGruppe1.ItemsSource = TableGruppen;
            cbGruppe2.ItemsSource = TableGruppen;
            cbGruppe3.ItemsSource = TableGruppen;


            Loaded += DlgEditWorkflowArbeitsverhaeltnis_Loaded;
        }

        #endregion

        #region private

        private void DlgEditWorkflowArbeitsverhaeltnis_Loaded(object sender, RoutedEventArgs e)
        {
            LohnRequest request = new();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // Only a stored workflow, one with WorkflowLfdNr above 0, takes over the server's
            // values.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowBefristungArbeitsverhaeltnis);
            }

            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction.Replace(result?.BridalorWorkflowStammAction);
            // TableAction is filled after the CopyFrom so that it shows the actions of the loaded
            // workflow; for a new workflow it takes whatever WorkflowActions the fresh object
            // holds.
            TableAction.Replace(AktWorkflow.WorkflowActions);

            WorkflowStammLoaded(result);
        }

        private void GridActions_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row?.Item is DataWorkflowAction zeile)
            {
                // The row object itself is handed to the dialog. The read-only flag is the inverse
                // of IsReadWrite, so the dialog opens read-only whenever this window is not
                // writable.
                var dlg = new DlgEditWorkflowAction(zeile, TableGruppen, TableGruppenkategorien, TableStammAction, this.Header as string, null, null, null, null, null, !IsReadWrite);
                dlg.AktWorkflowAction.CopyFrom(zeile);
                dlg.ShowDialog();
            }
        }
        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            // A new Guid gives each added action a distinct WorkflowActionGuid.
            DataWorkflowAction zeile = new() {WorkflowActionGuid = System.Guid.NewGuid() };

            var dlg = new DlgEditWorkflowAction(zeile, TableGruppen, TableGruppenkategorien, TableStammAction, this.Header as string, null, null, null, null, null, !IsReadWrite);
            dlg.AktWorkflowAction.CopyFrom(zeile);

            dlg.ShowDialog();

            // The new row reaches the grid only when the dialog reports IsOk; otherwise it is
            // dropped.
            if(dlg.IsOk)
            {
                TableAction.Add(zeile);
            }
        }

        private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
        {
            // This runs on selection change, so each newly selected action asks for confirmation.
            // It is removed from TableAction only if the user agrees, and it leaves the stored
            // workflow on the next save.
            foreach (DataWorkflowAction zeile in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen"))
                {
                    TableAction.Remove(zeile);
                }
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Clearing before AddRange replaces the action list with the grid's contents, so
            // removed rows disappear and nothing is doubled. A WorkflowLfdNr of 0 then chooses
            // insert, and any other value chooses update.
            AktWorkflow.WorkflowActions.Clear();
            AktWorkflow.WorkflowActions.AddRange(TableAction);
            var webApiCommand = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            LohnRequest request = new();
            request.WorkflowBefristungArbeitsverhaeltnis = AktWorkflow;
            WebApiLohn.Execute(webApiCommand, request);
            this.Close();
        }
        private void LookupText_Click(object sender, RoutedEventArgs e)
        {
            // The workflow's own message object is passed in. The dialog writes its edited copy
            // back into that object on save, so the change goes to the server with the next save
            // of the workflow.
            var dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.EreignisNachricht);
            dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
            dlg.ShowDialog();
        }

        #endregion
    }
}
