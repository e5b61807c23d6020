/*
 * Shows the model's integration entries in a grid where the user can create, delete and choose
 * one. Changing rows saves the row that lost selection through the model. Choosing by row
 * activation or the select button saves that row and copies it into the model's current
 * integration before closing. Cancel saves the selected row and then clears the current
 * integration.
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
    /// Interaction logic for DlgIntegrationRecruiteeAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationRecruiteeAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Model behind this dialog: it is the DataContext and grid source, and it receives saves,
        /// removals and the chosen entry.
        /// </summary>
        private ModelLohnEinstellungenIntegrationRecruitee _model { get; set; }

        public DlgIntegrationRecruiteeAuswaehlen(ModelLohnEinstellungenIntegrationRecruitee model)
        {
            Owner = (ContentControl)Application.Current.MainWindow;
            InitializeComponent();

            _model = model;

            DataContext = _model;
            // GridIntegration exists only after InitializeComponent, so the grid source and events
            // are wired here and not earlier.
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            Loaded += DlgIntegrationRecruiteeAuswaehlen_Loaded;
        }

        private void DlgIntegrationRecruiteeAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // When the dialog has loaded, the model's parent page is asked to refresh with the
            // child-page action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            DataBridalorIntegrationRecruitee data = _model.NewIntegration();
            // The newly created entry is selected at once, so CheckButtons afterwards sees a
            // non-null selection if the grid accepts it.
            GridIntegration.SelectedItem = data;
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // The row item is cast twice; a row that is not a RadRowItem, or an item of another
            // type, gives null, which reaches both calls unchanged.
            _model.SaveIntegration((e.Row as RadRowItem)?.Item as DataBridalorIntegrationRecruitee);
            _model.AktIntegration.CopyFrom((e.Row as RadRowItem)?.Item as DataBridalorIntegrationRecruitee);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            // Each element of AddedItems is cast by foreach to the integration type and handed to
            // RemoveIntegration; a foreign type throws InvalidCastException.
            foreach (DataBridalorIntegrationRecruitee integration in e.AddedItems)
            {
                _model.RemoveIntegration(integration);
            }
            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Rows leaving the selection are saved so that edits made on them are written before
            // the next row becomes active.
            foreach (DataBridalorIntegrationRecruitee? integration in e.RemovedItems)
            {
                _model.SaveIntegration(integration);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            // The select button is usable only while a row is selected.
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationRecruitee);
            _model.AktIntegration.CopyFrom(GridIntegration.SelectedItem as DataBridalorIntegrationRecruitee);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel still writes the selected row back and only then clears the current
            // integration, so edits survive while the choice is dropped.
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationRecruitee);
            _model.AktIntegration.Clear();
            Close();
        }
    }
}
