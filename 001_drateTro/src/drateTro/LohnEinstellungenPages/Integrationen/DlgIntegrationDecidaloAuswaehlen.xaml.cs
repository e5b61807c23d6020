/*
 * Lists the Decidalo integration records from the model's table in a grid inside a window owned by
 * the main window, where the user can add a record, pick one or cancel. Grid selection changes
 * drive the model: deselected rows are saved, then newly selected rows are selected in the model.
 * Picking via the button or a row activation saves and selects the current row before closing,
 * while cancelling saves it and selects null. Buttons are rechecked after each change.
 */
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen.Decidalo;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaction logic for DlgIntegrationDecidaloAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationDecidaloAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// One model instance acts as DataContext and as the grid's row source for the window's
        /// lifetime.
        /// </summary>
        ModelLohnEinstellungenIntegrationDecidalo _model { get; set; }

        public DlgIntegrationDecidaloAuswaehlen(ModelLohnEinstellungenIntegrationDecidalo model)
        {
            // The owner is assigned before InitializeComponent; the grid handlers can only be
            // attached after InitializeComponent creates the grid.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            _model = model;

            this.DataContext = _model;
            this.GridIntegration.ItemsSource = _model.TableIntegrationen;
            this.GridIntegration.RowActivated += GridAuswahl_RowActivated;
            this.GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            this.Loaded += DlgIntegrationDecidaloAuswaehlen_Loaded;
        }

        private void DlgIntegrationDecidaloAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // After loading, the parent page of the model's parent reloads its child page data.
            _model.Parent.ParentPage.RefreshData(eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // The assignment triggers the selection handler, so the row left behind is saved and
            // the new record becomes the model's selection.
            this.GridIntegration.SelectedItem = _model.NewIntegration();
            this.CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A null row or an item of another type becomes null through the as cast and is passed
            // as such to both calls.
            _model.SaveIntegration((e.Row?.Item as DataBridalorIntegrationDecidalo));
            _model.SelectIntegration((e.Row?.Item as DataBridalorIntegrationDecidalo));
            this.Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationDecidalo kon in e.AddedItems)
            {
                _model.RemoveIntegration(kon);
            }
            this.CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Saving the deselected rows before selecting the new ones keeps their edits from
            // being lost when the model switches rows.
            foreach (DataBridalorIntegrationDecidalo integration in e.RemovedItems)
            {
                _model.SaveIntegration(integration);
            }
            foreach (DataBridalorIntegrationDecidalo integration in e.AddedItems)
            {
                _model.SelectIntegration(integration);
            }
            this.CheckButtons();

        }

        public override void CheckButtons()
        {
            // Base checks, then model checks; Auswaehlen is set last and is enabled only while the
            // grid has a selected row.
            base.CheckButtons();
            _model.CheckButtons();
            this.BtnAuswaehlen.IsEnabled = this.GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // With nothing selected, both calls receive null.
            _model.SaveIntegration(this.GridIntegration.SelectedItem as DataBridalorIntegrationDecidalo);
            _model.SelectIntegration(this.GridIntegration.SelectedItem as DataBridalorIntegrationDecidalo);
            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel does not discard edits: the selected row is still saved, and only the model's
            // selection is cleared.
            _model.SaveIntegration(this.GridIntegration.SelectedItem as DataBridalorIntegrationDecidalo);
            _model.SelectIntegration(null);
            this.Close();
        }
    }
}
