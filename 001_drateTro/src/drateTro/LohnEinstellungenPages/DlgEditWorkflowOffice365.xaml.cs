/*
 * Edits the settings of one Office365-category workflow in a dialog. The constructor builds a
 * fresh DataWorkflowOffice365 that carries only the passed workflow's number and client key. It
 * binds both interval combo boxes to one shared interval list and hooks the Loaded and Save
 * events. On load, the stored record is fetched with SelectWorkflowStamm and copied in only when
 * the workflow already has a number. On save, that number decides between insert and update, and
 * the dialog then closes.
 */
using drateTro.WebApi;
using drateTro.Global;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Termine;
using privoRo.Lohn.Workflow;
using privoRo.Lohn.Compliance;
using System.Windows;
using System.ComponentModel;
using privoRo.WorkflowsShared.Templates;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowOffice365 : Workflow.EditWorkflowBaseView
    {
        public DlgEditWorkflowOffice365(DataWorkflow workflow, bool isReadWrite)
        : base(workflow, isReadWrite)
        {
            // Only the number and client key come from the passed workflow; every other field
            // keeps its default until the Loaded handler copies the stored record.
            AktWorkflow = new DataWorkflowOffice365();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Office365;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            IsReadWrite = isReadWrite;
            TableGruppen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>>();
            // Both interval combo boxes are given this one collection, filled from
            // DataWorkflowOffice365.TableInterval.
            TableInterval = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataWorkflowOffice365.eIntervall>>(DataWorkflowOffice365.TableInterval);

            InitializeComponent();
            CbIntervalJubilaum.ItemsSource = TableInterval;
            CbIntervalGeburtstag.ItemsSource = TableInterval;
            DataContext = this;

            Loaded += DlgEditWorkflowGeburtstag_Loaded;

            Save += OnSpeichernClick;


        }

        private void DlgEditWorkflowGeburtstag_Loaded(object sender, RoutedEventArgs e)
        {
            var req = new LohnRequest();
            req.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, req);


            // A number of 0 marks a new workflow, so the fetched record is not copied and the
            // constructor's defaults stay in place.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {

                AktWorkflow.CopyFrom(result?.WorkflowOffice365);
            }
            ToggleDatenaustauschSwitch(AktWorkflow);
            WorkflowStammLoaded(result);
        }

        public DataWorkflowOffice365 AktWorkflow { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataWorkflowOffice365.eIntervall>> TableInterval { get; set; }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The base view's NoDataExchange value is written onto the record before sending, so
            // the switch state is stored with it.
            AktWorkflow.NoDataExchange = NoDataExchange;
            // Example: number 0 selects InsertWorkflowStamm, and any other value such as 17
            // selects UpdateWorkflowStamm. The command is held as an int and cast back for
            // Execute.
            var newId = AktWorkflow.WorkflowLfdNr == 0
                ? (int)LohnRequestXamarin.eCommand.InsertWorkflowStamm
                : (int)LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var req = new LohnRequest();
            req.WorkflowOffice365 = AktWorkflow;

            WebApiLohn.Execute((LohnRequestXamarin.eCommand)newId, req);

            // The return value of Execute is not examined; the dialog closes in every case.
            Close();


        }
    }
}
