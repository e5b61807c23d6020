/*
 * Presents the model's integration entries in a grid for adding, deleting and choosing one.
 * Selection changes save the row that was left and immediately make the newly selected row the
 * model's selection via SelectIntegration. Row activation and the select button save the current
 * row, select it again and close. Cancel saves the row but calls SelectIntegration with null, so
 * the selection made while browsing is undone.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaction logic for DlgIntegrationSapSuccessFactorsAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationSapSuccessFactorsAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Model used as DataContext and grid source; it takes every save, removal and selection
        /// made in this dialog.
        /// </summary>
        private ModelLohnEinstellungenIntegrationSapSuccessFactors _model { get; set; }

        public DlgIntegrationSapSuccessFactorsAuswaehlen(ModelLohnEinstellungenIntegrationSapSuccessFactors model)
        {
            Owner = (ContentControl)Application.Current.MainWindow;
            // Unlike some sibling dialogs, the model is stored before InitializeComponent runs, so
            // it is already set while the XAML is loaded.
            _model = model;
            
            InitializeComponent();

            DataContext = _model;
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            Loaded += DlgIntegrationSapSuccessFactorsAuswaehlen_Loaded;
        }

        private void DlgIntegrationSapSuccessFactorsAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Once loaded, the dialog asks the page that owns the model's parent to refresh with
            // the child-page action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // The entry from NewIntegration becomes the grid selection, and the buttons are
            // rechecked for it.
            GridIntegration.SelectedItem = _model.NewIntegration();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // The row item is cast twice; a non-RadRowItem row or an item of another type produces
            // null, which is saved and selected as is.
            _model.SaveIntegration((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataBridalorIntegrationSapSuccessFactors);
            _model.SelectIntegration((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataBridalorIntegrationSapSuccessFactors);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            // foreach casts every added item to the integration type, so an element of another
            // type throws InvalidCastException.
            foreach (DataBridalorIntegrationSapSuccessFactors integration in e.AddedItems)
            {
                _model.RemoveIntegration(integration);
            }
            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Order matters: the row being left is saved before any added row is selected, so the
            // previous entry is written before the model switches.
            foreach (DataBridalorIntegrationSapSuccessFactors? integration in e.RemovedItems)
            {
                _model.SaveIntegration(integration);
            }
            foreach (DataBridalorIntegrationSapSuccessFactors integration in e.AddedItems)
            {
                // Each newly selected row becomes the model's selection at once, not only when the
                // dialog is confirmed.
                _model.SelectIntegration(integration);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            // Select is enabled only while a row is selected; the base and model checks run before
            // this.
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationSapSuccessFactors);
            _model.SelectIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationSapSuccessFactors);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationSapSuccessFactors);
            // Passing null undoes the selection that browsing the grid has already made in the
            // model.
            _model.SelectIntegration(null);
            Close();
        }
    }
}
