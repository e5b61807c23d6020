/*
 * Edits one workflow master record of category DokumentUnterschrift in a dialog built on
 * EditWorkflowBaseView. The constructor seeds AktWorkflow with category, number and client key,
 * the Loaded handler fetches master data and, for a stored record, its values, and the base view's
 * Save event sends an insert or update and closes the dialog. Unlike the other workflow dialogs
 * here it has no action grid and fills only one group list.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared.Templates;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgEditWorkflowDokumentZurUnterschrift.xaml
    /// </summary>
    public partial class DlgEditWorkflowDokumentZurUnterschrift : EditWorkflowBaseView
    {
        /// <summary>
        /// Starts as a blank instance and takes server values only when WorkflowLfdNr is above 0.
        /// </summary>
        public DataWorkflowDokumentElektronischeUnterschrift AktWorkflow { get; set; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

        public DlgEditWorkflowDokumentZurUnterschrift(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowDokumentElektronischeUnterschrift();
            AktWorkflow.Category = eWorkflowCategory.DokumentUnterschrift;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            IsReadWrite = isReadWrite;

            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            InitializeComponent();
            DataContext = this;

            // Filled in place on Loaded, so the combobox keeps showing this same collection
            // instance.
            CbGruppe1.ItemsSource = TableGruppen;

            Loaded += DlgEditWorkflowDokumentZurUnterschrift_Loaded;
            Save += OnSpeichernClick;
        }

        private void DlgEditWorkflowDokumentZurUnterschrift_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest
            {
                Workflow = AktWorkflow
            };

            // The request carries AktWorkflow with only category, number and client key set so
            // far.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

            // 0 marks a record not yet stored, so the blank instance stays; any positive number
            // pulls in that record's saved settings.
            if (AktWorkflow.WorkflowLfdNr > 0) AktWorkflow.CopyFrom(result?.WorkflowDokumentElektronischeUnterschrift);

            TableGruppen?.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            WorkflowStammLoaded(result);
        }

        #region Speichern/Abbrechen

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // WorkflowLfdNr 0 selects InsertWorkflowStamm, any other value UpdateWorkflowStamm;
            // e.g. 7 updates record 7.
            var command = AktWorkflow.WorkflowLfdNr == 0 ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var request = new LohnRequest
            {
                WorkflowDokumentElektronischeUnterschrift = AktWorkflow
            };

            // The return value is not read; the dialog closes right after the request.
            WebApiLohn.Execute(command, request);

            this.Close();
        }

        #endregion
    }
}
