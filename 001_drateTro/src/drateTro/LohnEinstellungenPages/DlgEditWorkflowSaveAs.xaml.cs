/*
 * Saves a copy of a workflow under a new name through SaveAsWorkflowStamm. The constructor copies
 * the given workflow, appends " (1)" to BezeichnungDeutsch and binds the form to that copy. The
 * save button sends the copy together with two check box flags and closes with DialogResult true.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn.Workflow;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using drateTro.TelerikExtensions;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgEditWorkflowSaveAs.xaml
    /// </summary>
    public partial class DlgEditWorkflowSaveAs : MyRadWindowBase
    {
        private DataWorkflow AktWorkflow { get; set; }

        public DlgEditWorkflowSaveAs(DataWorkflow workflow)
        {
            AktWorkflow = new DataWorkflow();
            // Working on a copy leaves the caller's workflow unchanged whatever is typed here; a
            // name "X" becomes "X (1)".
            AktWorkflow.CopyFrom(workflow);
            AktWorkflow.BezeichnungDeutsch = AktWorkflow.BezeichnungDeutsch + " (1)";
            WindowBaseShadowEx.SetIsShadow(this, true);
            InitializeComponent();
            DataContext = AktWorkflow;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;
            // IsChecked is bool?, so == true maps both unchecked and indeterminate to false;
            // QueryParamBool1 carries chkAlsStandardSetzen and QueryParamBool2 carries
            // chkTemplateInaktiv.
            request.QueryParamBool1 = chkAlsStandardSetzen.IsChecked == true;
            request.QueryParamBool2 = chkTemplateInaktiv.IsChecked == true;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SaveAsWorkflowStamm, request);
            // DialogResult true tells the caller a save was sent; BtnClose_Click closes without
            // setting it.
            DialogResult = true;
            Close();
        }
    }
}
