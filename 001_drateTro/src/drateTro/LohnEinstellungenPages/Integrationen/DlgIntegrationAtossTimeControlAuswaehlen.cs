/*
 * Dialog for choosing one Atoss Time Control integration from the model's TableIntegrationen,
 * where the user can also add and remove entries. Selection changes feed the model: deselected
 * rows go to SaveIntegration, newly selected rows go to SelectIntegration, and CheckButtons then
 * updates the base, the model and the select button. Each way of closing first passes the current
 * row to SaveIntegration. Choosing then passes the row to SelectIntegration, while cancelling
 * passes null.
 */
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgIntegrationAtossTimeControlAuswaehlen
{
    #region private

    private ModelLohnEinstellungenIntegrationAtossTimeControl _model { get; set; }
    #endregion

    #region public

    public DlgIntegrationAtossTimeControlAuswaehlen(ModelLohnEinstellungenIntegrationAtossTimeControl model)
    {
        Owner = System.Windows.Application.Current.MainWindow;

        InitializeComponent();

        _model = model;
        DataContext = _model;
        GridIntegration.ItemsSource = _model.TableIntegrationen;
        GridIntegration.RowActivated += GridAuswahl_RowActivated;
        GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;
        Loaded += DlgIntegrationAtossTimeControlAuswaehlen_Loaded;
    }

    private void DlgIntegrationAtossTimeControlAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        // Once the window is loaded, the parent page of the model's parent is asked to refresh
        // with RefreshChildPage.
        _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void OnClickNewIntegration(object sender, System.Windows.RoutedEventArgs e)
    {
        // Assigning the new entry to SelectedItem raises SelectionChanged when the row changes.
        // The previous row thus reaches SaveIntegration and the new one reaches SelectIntegration
        // before the buttons are checked.
        GridIntegration.SelectedItem = _model.NewIntegration();
        CheckButtons();
    }

    private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
    {
        // SaveIntegration comes before SelectIntegration, as in OnAuswaehlenClick. When no row is
        // present, both calls receive null.
        _model.SaveIntegration(e?.Row?.Item as DataBridalorIntegrationAtossTimeControl);
        _model.SelectIntegration(e?.Row?.Item as DataBridalorIntegrationAtossTimeControl);
        Close();
    }

    private void OnClickRemoveIntegration(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        // Each item in the event's AddedItems is handed to RemoveIntegration. CheckButtons
        // afterwards makes the select button follow the grid's current SelectedItem.
        foreach (DataBridalorIntegrationAtossTimeControl item in e.AddedItems)
        {
            _model.RemoveIntegration(item);
        }
        CheckButtons();
    }

    private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Deselected rows are handled first, so a switch from row A to row B gives A to
        // SaveIntegration before B goes to SelectIntegration.
        foreach (DataBridalorIntegrationAtossTimeControl item in e.RemovedItems)
        {
            _model.SaveIntegration(item);
        }

        foreach (DataBridalorIntegrationAtossTimeControl item in e.AddedItems)
        {
            _model.SelectIntegration(item);
        }
        CheckButtons();
    }

    public override void CheckButtons()
    {
        base.CheckButtons();
        _model.CheckButtons();
        // The select button is enabled only while a row is selected, which keeps OnAuswaehlenClick
        // from running without one.
        BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
    }

    private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationAtossTimeControl);
        _model.SelectIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationAtossTimeControl);
        Close();
    }

    private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationAtossTimeControl);
        // The current row is still passed to SaveIntegration on cancel, and only the model's
        // selected integration becomes null.
        _model.SelectIntegration(null);
        Close();
    }
    #endregion
}
