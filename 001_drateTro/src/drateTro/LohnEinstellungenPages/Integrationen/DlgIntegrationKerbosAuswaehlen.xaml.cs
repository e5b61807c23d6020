/*
 * Lists Kerbos integration records from the model in a Telerik grid so the user can add one, take
 * one over or cancel. Unlike a plain selection, choosing copies the chosen record into the model's
 * AktIntegration via CopyFrom, and cancelling clears AktIntegration instead. Changing the grid
 * selection only saves the row being left; nothing is copied until the user confirms by
 * double-click or button. Each path saves the current row before closing, and CheckButtons
 * combines base, model and button state.
 */
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgIntegrationKerbosAuswaehlen : GlobalPages.MyRadWindowBase
{
    /// <summary>
    /// One model serves the bindings, the grid and all handlers.
    /// </summary>
    private ModelLohnEinstellungenIntegrationKerbos _model {  get; set; }

	public DlgIntegrationKerbosAuswaehlen(ModelLohnEinstellungenIntegrationKerbos model)
	{
        Owner = Application.Current.MainWindow;
        InitializeComponent();
        _model = model;
        DataContext = _model;
        GridIntegration.ItemsSource = _model.TableIntegrationen;
        GridIntegration.RowActivated += GridAuswahl_RowActivated;
        GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;
        Loaded += DlgIntegrationKerbosAuswaehlen_Loaded;
    }

    private void DlgIntegrationKerbosAuswaehlen_Loaded(object sender, RoutedEventArgs e)
    {
        //Da alle Aufrufer auch einen ChildPage sind kann das so gemacht werden...
        _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void OnClickNewIntegration(object sender, RoutedEventArgs e)
    {
        // Setting SelectedItem raises SelectionChanged, which saves the row that was selected
        // before.
        GridIntegration.SelectedItem = _model.NewIntegration();
        CheckButtons();
    }

    private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // Save runs before the copy so AktIntegration receives the saved state; a null row or an
        // item of another type gives null to both calls.
        _model.SaveIntegration(e.Row?.Item as privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos);
        _model.AktIntegration.CopyFrom(e.Row?.Item as privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos);
        Close();
    }

   
    private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
    {
        // Passes each entry of the event's AddedItems to RemoveIntegration, then recomputes the
        // buttons.
        foreach (privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos added in e.AddedItems)
        {
                 _model.RemoveIntegration(added);

        }
		CheckButtons();             
    }
    
	private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
	{
        // Only saving happens here; AktIntegration changes solely on confirm or cancel.
        foreach ( privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos removed in e.RemovedItems)
        {
            _model.SaveIntegration(removed);
        }
        CheckButtons();
	} 

    public override void CheckButtons()
	{
		base.CheckButtons();
		_model.CheckButtons();
		// Enabled only while a grid row is selected.
		BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
	}

	private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos);
        // Copies the selected record's values into AktIntegration.
        _model.AktIntegration.CopyFrom(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos); 
        Close();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationKerbos);
        // The current row's edits are kept by the save above, while AktIntegration itself is
        // emptied.
        _model.AktIntegration.Clear();
        Close();
    }

   
}
