/*
 * Dialog for copying workflows: the user picks a Mandant through the model, selects rows in the
 * workflow grid, and copies the selection after a confirmation prompt. The constructor uses one
 * model instance as the DataContext and as the background model, and registers the busy indicator.
 * Both the Loaded event and the Mandant button reload the data through RefreshData. Each change in
 * the grid selection passes the current selection to the model's matrix update and enables the
 * copy button only when something is selected.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.TelerikExtensions;
using norbeVo.Workflows.Templates;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Windows;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgCopyWorkflowsFrom : MyRadWindowBase
    {
        ModelLohnEinstellungCopyFromWorkflow _model;

        public DlgCopyWorkflowsFrom()
        {
            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);

            this.MyResize(1600, 1000);

            _model = new ModelLohnEinstellungCopyFromWorkflow();
            // The same model instance serves as the base class's background model, so refreshes
            // started by RefreshData act on the object the view is bound to.
            _backgroundModel = _model;

            DataContext = _model;

            _myBusyIndicator = busyIndicator;

            // The first refresh waits for Loaded so that it runs once the window and its busy
            // indicator exist.
            Loaded += DlgCopyWorkflowsFrom_Loaded;
        }

        private void DlgCopyWorkflowsFrom_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void BtnMandant_Click(object sender, RoutedEventArgs e)
        {
            _model?.ChooseMandant();
            // Reload after choosing, so the grids show data for the newly chosen Mandant.
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void RadGridView_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            if (!(sender is RadGridView gridView))
            {
                return;
            }

            RadObservableCollection<DataWorkflow> selectedItems = GetSelectedItems();

            _model.UpdateMatrixGrid(selectedItems);

            // Copying stays disabled while the selection is empty, for example after every row has
            // been deselected.
            BtnCopyWorkflows.IsEnabled = selectedItems.Count > 0;
        }

        private RadObservableCollection<DataWorkflow> GetSelectedItems()
        {
            RadObservableCollection<DataWorkflow> workflows = new RadObservableCollection<DataWorkflow>();

            // Builds a new collection on each call, so the model never receives the grid's live
            // SelectedItems list.
            foreach (object data in radGridWorkflows.SelectedItems)
            {
                workflows.Add(data as DataWorkflow);
            }

            return workflows;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnCopyWorkflows_Click(object sender, RoutedEventArgs e)
        {
            // If the user declines, nothing is copied and the dialog stays open.
            bool confirmed = MyRadWindow.Confirm("GlobalMsg-WorkflowsKopieren", false, null);
            if (confirmed)
            {
                // The selection is read again at click time, so the copy uses exactly the rows
                // highlighted when the button is pressed.
                RadObservableCollection<DataWorkflow> selectedWorkflows = GetSelectedItems();
                _model.CopyWorkflows(selectedWorkflows);

                Close();
            }
        }
    }
}
