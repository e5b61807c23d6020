/*
 * Lets the user pick, create or remove a Personio integration from the model's TableIntegrationen
 * and keeps the model in step with the grid selection. On each selection change, the rows that
 * lost the selection are saved first, and then the rows that gained it are selected in the model.
 * Choosing, double-clicking and cancelling all save the current row before the dialog closes;
 * cancelling then selects null instead of that row. CheckButtons runs after every change, so the
 * model's buttons and the choose button follow the selection.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgIntegrationPersonioAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationPersonioAuswaehlen : MyRadWindowBase
    {
        private ModelLohnEinstellungenIntegrationPersonio _model { get; set; }

        public DlgIntegrationPersonioAuswaehlen(ModelLohnEinstellungenIntegrationPersonio model)
        {
            Owner = Application.Current.MainWindow;

            InitializeComponent();

            _model = model;
            DataContext = _model;

            // The grid handlers are wired only after _model is stored, because every one of them
            // calls into it.
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;

            Loaded += DlgIntegrationPersonioAuswaehlen_Loaded;
        }

        private void DlgIntegrationPersonioAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Once the window is shown, it asks the parent page to refresh its child page,
            // reaching that page through the model's Parent.ParentPage chain.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Neue Integration anlegen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // Setting SelectedItem raises the grid's SelectionChanged, so the previously selected
            // row is saved and the new integration is selected in the model before the buttons are
            // rechecked.
            GridIntegration.SelectedItem = _model.NewIntegration();
            CheckButtons();
        }

        /// <summary>
        /// Bei Doppelklick auf Grid wird direkt gespeichert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // If the row holds no Personio integration, the cast gives null, and null is passed to
            // both the save and the select call.
            _model.SaveIntegration(e.Row?.Item as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            _model.SelectIntegration(e.Row?.Item as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each item in AddedItems is removed from the model; RemovedItems is not looked at.
            foreach (privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio item in e.AddedItems)
            {
                _model.RemoveIntegration(item);
            }

            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Saving the rows that left the selection comes before selecting the new ones, so the
            // old row is written back before the model switches to another.
            foreach (privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio item in e.RemovedItems)
            {
                _model.SaveIntegration(item as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            }

            foreach (privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio item in e.AddedItems)
            {
                _model.SelectIntegration(item as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            }

            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            _model.CheckButtons();
            // The model updates its own button state first, and then the choose button is enabled
            // only while a grid row is selected.
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            _model.SelectIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling still saves the selected row, but afterwards no integration is selected
            // in the model.
            _model.SaveIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.Personio.DataBridalorIntegrationPersonio);
            _model.SelectIntegration(null);

            Close();
        }
    }
}
