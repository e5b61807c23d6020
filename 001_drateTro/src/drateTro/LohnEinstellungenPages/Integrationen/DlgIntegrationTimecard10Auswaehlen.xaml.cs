/*
 * Lists the model's integration entries in a grid so the user can create, remove and choose one.
 * Any row that loses selection is saved back through the model. Row activation and the select
 * button save the chosen row and copy it into the model's current integration before closing.
 * Cancel saves the selected row and clears the current integration instead.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaction logic for DlgIntegrationTimecard10Auswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationTimecard10Auswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Model bound as DataContext; it provides the grid rows and handles saving, removing and
        /// the final pick.
        /// </summary>
        private ModelLohnEinstellungenIntegrationTimecard10 _model { get; set; }

        public DlgIntegrationTimecard10Auswaehlen(ModelLohnEinstellungenIntegrationTimecard10 model)
        {
            Owner = (ContentControl)Application.Current.MainWindow;
            // The model is assigned before InitializeComponent; event wiring follows it because
            // GridIntegration is created during that call.
            _model = model;
            
            InitializeComponent();

            DataContext = _model;
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            Loaded += DlgIntegrationTimecard10Auswaehlen_Loaded;
        }

        private void DlgIntegrationTimecard10Auswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // When the dialog has loaded, the page owning the model's parent refreshes with the
            // child-page action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // The new entry is made the selected row, and the buttons are re-evaluated for it.
            GridIntegration.SelectedItem = _model.NewIntegration();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // A row that is not a RadRowItem, or an item of another type, makes the cast null, and
            // that null is used for both the save and the copy.
            _model.SaveIntegration((e.Row as RadRowItem)?.Item as DataBridalorIntegrationTimecard10);
            _model.AktIntegration.CopyFrom((e.Row as RadRowItem)?.Item as DataBridalorIntegrationTimecard10);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            // foreach casts each added item to the integration type before RemoveIntegration, so
            // an item of any other type throws InvalidCastException.
            foreach (DataBridalorIntegrationTimecard10 integration in e.AddedItems)
            {
                _model.RemoveIntegration(integration);
            }
            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only rows leaving the selection are saved, which writes back the edits on a row once
            // another one is chosen.
            foreach (DataBridalorIntegrationTimecard10? integration in e.RemovedItems)
            {
                _model.SaveIntegration(integration);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            // The select button is enabled exactly when the grid has a selected row.
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationTimecard10);
            _model.AktIntegration.CopyFrom(GridIntegration.SelectedItem as DataBridalorIntegrationTimecard10);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Even on cancel the selected row is saved first; after that, clearing the current
            // integration discards the choice.
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationTimecard10);
            _model.AktIntegration.Clear();
            Close();
        }
    }
}
