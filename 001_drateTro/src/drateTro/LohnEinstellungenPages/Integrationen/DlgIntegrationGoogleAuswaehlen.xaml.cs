/*
 * Shows a Telerik grid of Google integration records from the model's table and lets the user
 * create, pick or cancel. Every way out of the dialog first saves the grid's current item through
 * the model, then selects that item or null, then closes. A change of selection saves the row
 * being left and selects the row being entered, so edits are written back as the user moves
 * through the grid. CheckButtons runs after each change and combines base, model and local button
 * state.
 */
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgIntegrationGoogleAuswaehlen : GlobalPages.MyRadWindowBase
{
	/// <summary>
	/// Shared by the bindings, the grid and every handler below.
	/// </summary>
	private ModelLohnEinstellungenIntegrationGoogle _model {  get; set; }

	public DlgIntegrationGoogleAuswaehlen(ModelLohnEinstellungenIntegrationGoogle model)
	{
	    Owner = Application.Current.MainWindow;
		InitializeComponent();
        _model = model;
        // With the model as DataContext, the XAML bindings resolve against it; the grid's rows are
        // set in code on the next line.
        DataContext = _model;
        GridIntegration.ItemsSource = _model.TableIntegrationen;
        GridIntegration.RowActivated += GridAuswahl_RowActivated;
        GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;
        Loaded += DlgIntegrationGoogleAuswaehlen_Loaded;
    }

    private void DlgIntegrationGoogleAuswaehlen_Loaded(object sender, RoutedEventArgs e)
    {
        //Da alle Aufrufer auch einen ChildPage sind kann das so gemacht werden...
        _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void OnClickNewIntegration(object sender, RoutedEventArgs e)
    {
        // Assigning the new record as SelectedItem raises SelectionChanged, which saves the
        // previous row and selects the new one there.
        GridIntegration.SelectedItem = _model.NewIntegration();
        CheckButtons();
    }

    private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // A missing row or an item of another type passes null to both calls. Saving before
        // selecting stores the chosen row's edits.
        _model.SaveIntegration(e.Row?.Item as privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle);
        _model.SelectIntegration(e.Row?.Item as privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle);
        Close();
    }

   
    private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
    {
        // Each item in the event's AddedItems is passed to the model's RemoveIntegration; buttons
        // are updated afterwards.
        foreach (privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle added in e.AddedItems)
        {
                 _model.RemoveIntegration(added);

        }
		CheckButtons();             
    }
    
	private void GridIntegration_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
	{
        // Rows being left are saved before the new rows are selected in the model.
        foreach ( privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle removed in e.RemovedItems)
        {
            _model.SaveIntegration(removed);
        }
        foreach (privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle added in e.AddedItems)
        {
            _model.SelectIntegration(added);

        }
        CheckButtons();
	} 

    public override void CheckButtons()
	{
		base.CheckButtons();
		_model.CheckButtons();
		// Selecting is possible only while the grid has a current item.
		BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
	}

	private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle);
        _model.SelectIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle); 
        Close();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveIntegration(GridIntegration.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationGoogle);
        // Cancelling still saves edits to the current row, but leaves the model with no selected
        // integration.
        _model.SelectIntegration(null);
        Close();
    }
}
