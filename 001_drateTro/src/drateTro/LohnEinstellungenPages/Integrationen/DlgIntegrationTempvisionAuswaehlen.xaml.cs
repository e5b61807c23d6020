/*
 * Shows the model's integration entries in a grid where the user adds, deletes or picks one. When
 * the selection moves, the row that was left is saved and each newly selected row is passed
 * straight to SelectIntegration. Confirming by row activation or the select button saves and
 * selects the current row and closes. Cancel saves it but selects null, which resets the model's
 * choice.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaction logic for DlgIntegrationTempvisionAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationTempvisionAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Model set as DataContext and grid source; every save, removal and selection goes through
        /// it.
        /// </summary>
        private ModelLohnEinstellungenIntegrationTempvision _model { get; set; }

        public DlgIntegrationTempvisionAuswaehlen(ModelLohnEinstellungenIntegrationTempvision model)
        {
            Owner = (ContentControl)Application.Current.MainWindow;
            // The model is stored before InitializeComponent, while the grid wiring below has to
            // wait until the XAML has created GridIntegration.
            _model = model;
            
            InitializeComponent();

            DataContext = _model;
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            Loaded += DlgIntegrationTempvisionAuswaehlen_Loaded;
        }

        private void DlgIntegrationTempvisionAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // On Loaded, the model's parent page is refreshed with the child-page action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // The created entry is selected, so the usual selection handling runs for it before
            // the buttons are rechecked.
            GridIntegration.SelectedItem = _model.NewIntegration();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Both casts give null when the row is not a RadRowItem or holds another type; that
            // null goes to SaveIntegration and SelectIntegration unchanged.
            _model.SaveIntegration((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataBridalorIntegrationTempvision);
            _model.SelectIntegration((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataBridalorIntegrationTempvision);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            // Each added element is cast to the integration type by foreach and removed through
            // the model; an element of another type throws InvalidCastException.
            foreach (DataBridalorIntegrationTempvision integration in e.AddedItems)
            {
                _model.RemoveIntegration(integration);
            }
            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Deselected rows are saved first, so the entry being left is written before the model
            // switches to the new one.
            foreach (DataBridalorIntegrationTempvision? integration in e.RemovedItems)
            {
                _model.SaveIntegration(integration);
            }
            foreach (DataBridalorIntegrationTempvision integration in e.AddedItems)
            {
                // The model's selection follows the grid on every change, which is why cancel has
                // to reset it.
                _model.SelectIntegration(integration);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            // The select button is enabled only when a grid row is selected.
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationTempvision);
            _model.SelectIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationTempvision);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationTempvision);
            // A null selection cancels the choice that browsing has already passed to the model,
            // after the row has been saved.
            _model.SelectIntegration(null);
            Close();
        }
    }
}
