/*
 * Lists the model's integration entries in a grid and lets the user add, remove and pick one. Each
 * row the grid deselects is saved back through the model, so edits are written when the user moves
 * to another row. Leaving by row activation or the select button saves the chosen row and copies
 * it into the model's current integration. Cancel saves the chosen row too but clears the current
 * integration. Button states are recomputed after each change.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen.Planday;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaction logic for DlgIntegrationPlandayAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationPlandayAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Caller-supplied model that serves as DataContext, supplies the grid rows and receives
        /// every save, removal and final choice.
        /// </summary>
        private ModelLohnEinstellungenIntegrationPlanday _model { get; set; }

        public DlgIntegrationPlandayAuswaehlen(ModelLohnEinstellungenIntegrationPlanday model)
        {
            Owner = (ContentControl)Application.Current.MainWindow;
            InitializeComponent();

            _model = model;

            DataContext = _model;
            // Handlers are attached only after InitializeComponent, because GridIntegration is
            // assigned while the XAML loads.
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            Loaded += DlgIntegrationPlandayAuswaehlen_Loaded;
        }

        private void DlgIntegrationPlandayAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // On each Loaded event, the page that owns the model's parent is told to refresh with
            // the child-page action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // The item returned by NewIntegration becomes the selection, and the select button is
            // re-evaluated right after.
            GridIntegration.SelectedItem = _model.NewIntegration();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // If the row is not a RadRowItem or holds another type, the cast yields null and that
            // null is passed on unchanged. The item is saved first and then copied into the
            // current integration.
            _model.SaveIntegration((e.Row as RadRowItem)?.Item as DataBridalorIntegrationPlanday);
            _model.AktIntegration.CopyFrom((e.Row as RadRowItem)?.Item as DataBridalorIntegrationPlanday);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            // foreach casts each added item to the integration type, so an item of any other type
            // throws InvalidCastException.
            foreach (DataBridalorIntegrationPlanday integration in e.AddedItems)
            {
                _model.RemoveIntegration(integration);
            }
            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only deselected rows are saved; the newly selected row is not passed to the model
            // here.
            foreach (DataBridalorIntegrationPlanday? integration in e.RemovedItems)
            {
                _model.SaveIntegration(integration);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            // Select is enabled exactly when the grid has a selection, after the base and model
            // checks have run.
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationPlanday);
            _model.AktIntegration.CopyFrom(GridIntegration.SelectedItem as DataBridalorIntegrationPlanday);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The selected row is saved even on cancel, so its edits are kept; only the current
            // integration is emptied.
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationPlanday);
            _model.AktIntegration.Clear();
            Close();
        }
    }
}
