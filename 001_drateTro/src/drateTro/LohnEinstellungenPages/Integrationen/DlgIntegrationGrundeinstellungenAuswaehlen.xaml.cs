/*
 * Presents the model's basic-settings records in a Telerik grid and lets the user add a setting,
 * choose one or cancel. The same model backs the data context, the grid's rows and all handlers.
 * Moving the selection saves the setting being left and selects the one being entered. Choosing by
 * double-click or button saves and selects the current row, and cancelling saves it but selects
 * null; all three then close the window. CheckButtons chains the base class, the model and the
 * local enabling of the select button.
 */
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgIntegrationGrundeinstellungenAuswaehlen : GlobalPages.MyRadWindowBase
{
	/// <summary>
	/// Single model instance for bindings, grid and handlers.
	/// </summary>
	private ModelLohnEinstellungenIntegrationGrundeinstellungen _model {  get; set; }

	public DlgIntegrationGrundeinstellungenAuswaehlen(ModelLohnEinstellungenIntegrationGrundeinstellungen model)
	{
        Owner = Application.Current.MainWindow;
        InitializeComponent();
        _model = model;
        DataContext = _model;
        // Rows come straight from the model's table, so records the model adds or removes there
        // appear in the grid.
        GridEinstellungen.ItemsSource = _model.TableEinstellungen;
        GridEinstellungen.RowActivated += GridAuswahl_RowActivated;
        GridEinstellungen.SelectionChanged += GridEinstellungen_SelectionChanged;
        Loaded += DlgIntegrationGrundeinstellungenAuswaehlen_Loaded;
    }

    private void DlgIntegrationGrundeinstellungenAuswaehlen_Loaded(object sender, RoutedEventArgs e)
    {
        //Da alle Aufrufer auch einen ChildPage sind kann das so gemacht werden...
        _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
    {
        // NewEinstellung returns the created record; making it SelectedItem raises
        // SelectionChanged, so the previously selected setting is saved and the new one selected
        // by that handler.
        GridEinstellungen.SelectedItem = _model.NewEinstellung();
        CheckButtons();
    }

    private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // The item is cast with as, so a null row or a foreign item reaches both calls as null.
        // Save runs first so the selected setting carries its latest edits.
        _model.SaveEinstellung(e.Row?.Item as privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen);
        _model.SelectEinstellung(e.Row?.Item as privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen);
        Close();
    }

   
    private void OnClickRemoveEinstellung(object sender, SelectionChangedEventArgs e)
    {
        // Every entry of the event's AddedItems goes to RemoveEinstellung, after which the buttons
        // are recomputed.
        foreach (privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen added in e.AddedItems)
        {
                 _model.RemoveEinstellung(added);

        }
		CheckButtons();             
    }

    private void GridEinstellungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Saving the rows being left comes first, then the model selects the added ones.
        foreach (privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen removed in e.RemovedItems)
        {
            _model.SaveEinstellung(removed);
        }
        foreach (privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen added in e.AddedItems)
        {
            _model.SelectEinstellung(added);

        }
        CheckButtons();
    }

    public override void CheckButtons()
	{
		base.CheckButtons();
		_model.CheckButtons();
		// The select button stays disabled until a setting is selected in the grid.
		BtnAuswaehlen.IsEnabled = GridEinstellungen.SelectedItem != null;
	}

	private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveEinstellung(GridEinstellungen.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen);
        _model.SelectEinstellung(GridEinstellungen.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen); 
        Close();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveEinstellung(GridEinstellungen.SelectedItem as privoRo.Lohn.Integrationen.DataBridalorIntegrationGrundeinstellungen);
        // Edits to the current row are still saved; passing null leaves the model without a chosen
        // setting.
        _model.SelectEinstellung(null);
        Close();
    }
}
