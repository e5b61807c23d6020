/*
 * Edits an offboarding workflow together with its list of workflow actions. The constructor
 * creates a working AktWorkflow that carries only the identity of the passed workflow and wires
 * the grid, the role combo and the events. On Loaded, one SelectWorkflowStamm call fills the
 * workflow (when it already exists), the lookup lists, the action grid and the roles. Four
 * IsXxxEnabled flags follow their matching checkbox properties and are true only when the box is
 * set and the dialog is read-write. Actions are edited in TableAction and copied back into
 * AktWorkflow.WorkflowActions on save, which sends the whole workflow in one request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using drateTro.TelerikExtensions;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowOffboarding : EditWorkflowBaseView
    {
        bool _isZugriffsrechteEnabled;
        /// <summary>
        /// Gates the role-related controls: it is true only when IsZugriffsrechteAendern is set and
        /// the dialog is read-write.
        /// </summary>
        public bool IsZugriffsrechteEnabled
        {
            get { return _isZugriffsrechteEnabled; }
            set { SetProperty(ref _isZugriffsrechteEnabled, value); }
        }

        bool _isAusMonatsdatenerfassungEntfernenEnabled;
        public bool IsAusMonatsdatenerfassungEntfernenEnabled
        {
            get { return _isAusMonatsdatenerfassungEntfernenEnabled; }
            set { SetProperty(ref _isAusMonatsdatenerfassungEntfernenEnabled, value); }
        }

        bool _isAusTeamsFunktionsmatrixEntfernenEnabled;
        public bool IsAusTeamsFunktionsmatrixEntfernenEnabled
        {
            get { return _isAusTeamsFunktionsmatrixEntfernenEnabled; }
            set { SetProperty(ref _isAusTeamsFunktionsmatrixEntfernenEnabled, value); }
        }

        bool _isAusMitarbeitergruppenEntfernenEnabled;
        public bool IsAusMitarbeitergruppenEntfernenEnabled
        {
            get { return _isAusMitarbeitergruppenEntfernenEnabled; }
            set { SetProperty(ref _isAusMitarbeitergruppenEntfernenEnabled, value); }
        }



        /// <summary>
        /// Working copy bound as DataContext. The grid edits TableAction, not its WorkflowActions
        /// list, until save.
        /// </summary>
        public DataWorkflowOffboarding AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }
        public RadObservableCollection<DataLohnBridalorZugriffRolle> TableRollen { get; set; }
        

        /// <summary>
        /// Keeps only WorkflowLfdNr and FkMandantLfdNr from the passed workflow; every other field
        /// comes from the server on Loaded.
        /// </summary>
        public DlgEditWorkflowOffboarding(norbeVo.Workflows.Templates.DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowOffboarding();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Offboarding;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            this.IsReadWrite = isReadWrite;

            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
            TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableAction = new RadObservableCollection<DataWorkflowAction>();
            TableRollen = new RadObservableCollection<DataLohnBridalorZugriffRolle>();


            InitializeComponent();
            DataContext = this;

            // The grid is bound to the TableAction instance, so later Replace, Add and Remove
            // calls show up without rebinding.
            GridActions.ItemsSource = TableAction;
            GridActions.RowActivated += GridActions_RowActivated;
            Loaded += DlgEditWorkflowOffboarding_Loaded;

            Save += OnSpeichernClick;
            cbRollen.ItemsSource = TableRollen;
            AktWorkflow.PropertyChanged += AktWorkflow_PropertyChanged;

        }

        /// <summary>
        /// Recomputes one enabled flag per matching property change. Until such a change is raised,
        /// the flags keep their default false.
        /// </summary>
        private void AktWorkflow_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AktWorkflow.IsZugriffsrechteAendern))
            {
                IsZugriffsrechteEnabled = AktWorkflow.IsZugriffsrechteAendern && IsReadWrite;
            }
            else if(e.PropertyName == nameof(AktWorkflow.IsAusMonatsdatenerfassungEntfernen))
            {
                IsAusMonatsdatenerfassungEntfernenEnabled = AktWorkflow.IsAusMonatsdatenerfassungEntfernen && IsReadWrite;
            }
            else if (e.PropertyName == nameof(AktWorkflow.IsAusTeamsFunktionsmatrixEntfernen))
            {
                IsAusTeamsFunktionsmatrixEntfernenEnabled = AktWorkflow.IsAusTeamsFunktionsmatrixEntfernen && IsReadWrite;
            }
            else if (e.PropertyName == nameof(AktWorkflow.IsAusMitarbeitergruppenEntfernen))
            {
                IsAusMitarbeitergruppenEntfernenEnabled = AktWorkflow.IsAusMitarbeitergruppenEntfernen && IsReadWrite;
            }
        }

        /// <summary>
        /// Loads the stored offboarding workflow and its lookups with one server call when the
        /// dialog is shown.
        /// </summary>
        private void DlgEditWorkflowOffboarding_Loaded(object sender, RoutedEventArgs e)
        {
            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);
            // A new workflow (WorkflowLfdNr 0) keeps its defaults and takes only the lookup lists
            // from the result.
            if (AktWorkflow.WorkflowLfdNr > 0)
                AktWorkflow.CopyFrom(result?.WorkflowOffboarding);

            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction.Replace(result?.BridalorWorkflowStammAction);
            // Must come after CopyFrom so that the grid shows the loaded actions and not the empty
            // list of a new workflow.
            TableAction.Replace(AktWorkflow.WorkflowActions);
            TableRollen.Replace(result?.LohnBridalorZugriffRolle);

            ToggleDatenaustauschSwitch(AktWorkflow);

            WorkflowStammLoaded(result);
        }

        /// <summary>
        /// Opens the action editor for the activated row; rows that are not DataWorkflowAction are
        /// ignored.
        /// </summary>
        private void GridActions_RowActivated(object sender, RowEventArgs e)
        {
            DataWorkflowAction workflowAction = e.Row?.Item as DataWorkflowAction;
            if (workflowAction != null)
            {
                // TableRollen.ToList() hands the editor a separate list of the current roles
                // rather than the bound collection.
                DlgEditWorkflowAction dlg = new DlgEditWorkflowAction(workflowAction, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite, TableRollen.ToList());
                dlg.AktWorkflowAction.CopyFrom(workflowAction);
                dlg.ShowDialog();
            }
        }

        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            var workflowAction = new DataWorkflowAction();
            workflowAction.WorkflowActionGuid = Guid.NewGuid();

            DlgEditWorkflowAction dlg = new DlgEditWorkflowAction(workflowAction, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite, TableRollen.ToList());
            dlg.AktWorkflowAction.CopyFrom(workflowAction);
            dlg.ShowDialog();
            // Only a confirmed dialog adds the new action to the grid; a cancelled dialog discards
            // it.
            if (dlg.IsOk)
            {
                TableAction.Add(workflowAction);
            }
        }

        /// <summary>
        /// Runs on selection change: each newly selected action asks for confirmation and is
        /// removed only on an explicit yes.
        /// </summary>
        private void OnClickRemoveAction(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var check = TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen", false, null);
                // The comparison with true also treats a null result as no.
                if (check == true)
                {
                    TableAction.Remove((DataWorkflowAction)item);
                }
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Rebuilds WorkflowActions from the grid collection so that the saved list reflects
            // every add and remove made in this dialog.
            AktWorkflow.WorkflowActions.Clear();
            AktWorkflow.WorkflowActions.AddRange(TableAction);
            AktWorkflow.NoDataExchange = this.NoDataExchange;

            // WorkflowLfdNr 0 marks a workflow not yet stored, and it selects the first of two
            // command codes; a stored workflow selects the second.
            int command = AktWorkflow.WorkflowLfdNr == 0 ? 599 : 601;

            LohnRequest request = new LohnRequest();
            request.WorkflowOffboarding = AktWorkflow;

            WebApiLohn.Execute((LohnRequestXamarin.eCommand)command, request);

            // Closes right after the call, without checking the call's result.
            Close();
        }
    }
}
