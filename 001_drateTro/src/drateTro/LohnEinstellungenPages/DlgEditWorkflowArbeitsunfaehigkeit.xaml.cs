/*
 * Loads, edits and stores the settings of an Arbeitsunfaehigkeit workflow through WebApiLohn. The
 * constructor seeds AktWorkflow and binds the group combo boxes. When the window loads, one
 * SelectWorkflowStamm call supplies both the stored settings and the group list. Saving sends
 * AktWorkflow as an insert or update and then closes the window.
 */
using System.Windows;
using drateTro.Global;
using drateTro.Help;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using System;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Workflow;
using privoRo.Global;
using privoRo.WorkflowsShared.Templates;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowArbeitsunfaehigkeit : EditWorkflowBaseView
    {
        #region Properties

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public DataWorkflowArbeitsunfaehigkeit AktWorkflow { get; set; }

        #endregion

        #region public

        public DlgEditWorkflowArbeitsunfaehigkeit(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            // Only the category and the two identifiers come from the passed workflow; every other
            // setting is filled from the server in the Loaded handler.
            AktWorkflow = new();
            AktWorkflow.Category = eWorkflowCategory.Arbeitsunfaehigkeit;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;
            TableGruppen = new();

            InitializeComponent();

            DataContext = this;

            // All seven group combo boxes share the same TableGruppen instance, so refilling it
            // once in the Loaded handler updates every one of them.
            CbGruppe1.ItemsSource = TableGruppen;
            CbGruppe2.ItemsSource = TableGruppen;
            CbGruppe3.ItemsSource = TableGruppen;
            CbGruppe4.ItemsSource = TableGruppen;
            CbGruppe6.ItemsSource = TableGruppen;
            CbGruppe7.ItemsSource = TableGruppen;
            CbGruppe8.ItemsSource = TableGruppen;
            CbGesundmeldung.ItemsSource = DataWorkflowArbeitsunfaehigkeit.TableGesundmeldung;


            this.MyResize(1600, 1200);

            Loaded += DlgEditWorkflowArbeitsunfaehigkeit_Loaded;

            // Saving is triggered through the Save event, which runs OnSpeichernClick.
            Save += OnSpeichernClick;
        }

        #endregion

        #region private

        private void DlgEditWorkflowArbeitsunfaehigkeit_Loaded(object sender, RoutedEventArgs e)
        {
            LohnRequest request = new();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // A WorkflowLfdNr of 0 marks a workflow that has not been stored yet, so it keeps its
            // fresh defaults; only a stored workflow takes over the server's values. The group
            // list is loaded in both cases.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowArbeitsunfaehigkeit);
            }
            
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);

            ModelHilfeMain.InitHelp(this);

            ToggleDatenaustauschSwitch(AktWorkflow);

            WorkflowStammLoaded(result);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // NoDataExchange is taken from the dialog into the workflow before sending. The number
            // then picks the command: for example, 0 gives InsertWorkflowStamm and 12 gives
            // UpdateWorkflowStamm.
            AktWorkflow.NoDataExchange = NoDataExchange;
            var webApiCommand = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            LohnRequest request = new();
            request.WorkflowArbeitsunfaehigkeit = AktWorkflow;
            WebApiLohn.Execute(webApiCommand, request);
            this.Close();
        }

        #endregion
    }
}
