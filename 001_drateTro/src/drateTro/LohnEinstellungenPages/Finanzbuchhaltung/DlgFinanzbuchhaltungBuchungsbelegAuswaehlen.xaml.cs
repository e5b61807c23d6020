/*
 * Lets the user pick, create or remove a Buchungsbeleg setting in a grid bound to the model's
 * TableEinstellungen. The model comes from the opening page, so every save and select goes into
 * that model. A selection change saves the rows being left and selects the new one. Activating a
 * row or clicking Auswaehlen saves and selects the current row and closes. Abbrechen saves that
 * row but selects null. Once loaded, the dialog asks the model's parent page to refresh with
 * RefreshChildPage.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Finanzbuchhaltung;
using privoRo.Lohn.Finanzbuchhaltung;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages.Finanzbuchhaltung;

/// <summary>
/// Interaction logic for DlgFinanzbuchhaltungBuchungsbelegAuswaehlen.xaml
/// </summary>
public partial class DlgFinanzbuchhaltungBuchungsbelegAuswaehlen : MyRadWindowBase
{
    /// <summary>
    /// Model handed in by the opening page; every handler below reads and writes the settings only
    /// through it.
    /// </summary>
    private ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg _model { get; set; }

    public DlgFinanzbuchhaltungBuchungsbelegAuswaehlen(ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg model)
    {
        Owner = Application.Current.MainWindow;
        InitializeComponent();

        _model = model;
        DataContext = _model;

        GridEinstellungen.ItemsSource = _model.TableEinstellungen;
        GridEinstellungen.RowActivated += GridAuswahl_RowActivated;

        Loaded += DlgFinanzbuchhaltungBuchungsbelegAuswaehlen_Loaded;
    }

    private void DlgFinanzbuchhaltungBuchungsbelegAuswaehlen_Loaded(object sender, RoutedEventArgs e)
    {
        // Runs after the window is shown, so the grid is filled through the page's refresh cycle
        // rather than in the constructor.
        _model.Parent.ParentPage.RefreshData(eAction.RefreshChildPage);
    }

    private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
    {
        // If NewEinstellung returns the new entry, it becomes the grid's selection, and
        // CheckButtons then enables Auswaehlen because SelectedItem is no longer null.
        GridEinstellungen.SelectedItem = _model.NewEinstellung();
        CheckButtons();
    }

   
    private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
    {
        // The item is null when the row is missing or holds another type; it is still passed to
        // SaveEinstellung and SelectEinstellung as it is.
        DataBridalorFinanzbuchhaltungBuchungsbeleg dataFinanzbuchhaltungBuchungsbeleg = e.Row?.Item as DataBridalorFinanzbuchhaltungBuchungsbeleg;
        _model.SaveEinstellung(dataFinanzbuchhaltungBuchungsbeleg);
        _model.SelectEinstellung(dataFinanzbuchhaltungBuchungsbeleg);

        Close();
    }

    private void OnClickRemoveEinstellung(object sender, SelectionChangedEventArgs e)
    {
        // Every entry in e.AddedItems of this selection event is removed from the model, then the
        // buttons are re-evaluated.
        foreach (DataBridalorFinanzbuchhaltungBuchungsbeleg item in e.AddedItems)
        {
            _model.RemoveEinstellung(item);
        }

        CheckButtons();
    }

    private void GridEinstellungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Saving the rows being left comes first, so their edits are written before the newly
        // added row becomes the model's current setting.
        foreach (DataBridalorFinanzbuchhaltungBuchungsbeleg item in e.RemovedItems)
        {
            _model.SaveEinstellung(item);
        }

        foreach (DataBridalorFinanzbuchhaltungBuchungsbeleg item in e.AddedItems)
        {
            _model.SelectEinstellung(item);
        }

        CheckButtons();
    }

    public override void CheckButtons()
    {
        base.CheckButtons();

        _model.CheckButtons();
        // Auswaehlen can only be clicked while a row is selected.
        BtnAuswaehlen.IsEnabled = GridEinstellungen.SelectedItem != null;
    }

    private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
    {
        _model.SaveEinstellung(GridEinstellungen.SelectedItem as DataBridalorFinanzbuchhaltungBuchungsbeleg);
        _model.SelectEinstellung(GridEinstellungen.SelectedItem as DataBridalorFinanzbuchhaltungBuchungsbeleg);

        Close();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        // Cancelling still saves edits to the selected row, but SelectEinstellung gets null, so no
        // setting is picked.
        _model.SaveEinstellung(GridEinstellungen.SelectedItem as DataBridalorFinanzbuchhaltungBuchungsbeleg);
        _model.SelectEinstellung(null);

        Close();
    }
}
