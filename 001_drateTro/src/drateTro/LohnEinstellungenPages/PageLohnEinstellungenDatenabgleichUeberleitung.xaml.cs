/*
 * Edits transfer tables and their values for the data comparison. A dialog picks the data source.
 * Two grids follow a save-then-select pattern: the table grid saves the row being left and loads
 * the new one, and the value grid does the same for values. New values, and target selection, take
 * the currently selected table from the table grid. Combo-box changes make the model re-check its
 * buttons.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Datenabgleich;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenDatenabgleichUeberleitung : MyPageEinstellungen
{
    private ModelLohnEinstellungenDatenabgleichUeberleitung _model;

    public PageLohnEinstellungenDatenabgleichUeberleitung()
    {
        _model = new ModelLohnEinstellungenDatenabgleichUeberleitung();
        InitializeComponent();
        _model.Parent = this;

        GridUeberleitung.ItemsSource = _model.TableUeberleitungen;
        GridWert.ItemsSource = _model.TableWerte;
        // The table grid starts disabled. Nothing in this class enables it again.
        GridUeberleitung.IsEnabled = false;
        CbDatentyp1.ItemsSource = DataLohnDatenabgleichUeberleitungTabelle.TableDatentyp;
        CbDatentyp2.ItemsSource = DataLohnDatenabgleichUeberleitungTabelle.TableDatentyp;
        CbSonderfunktion.ItemsSource = DataLohnDatenabgleichUeberleitungTabelle.TableSonderfunktion;

        DataContext = _model;
    }

    private void CbKanzleiueberleitung_Click(object sender, RoutedEventArgs e)
    {
        // This checkbox click only triggers a details refresh of the parent page. It does not
        // change the model directly.
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    private void OnDatenquelleClick(object sender, RoutedEventArgs e)
    {
        DlgDatenquelleAuswaehlen dialog = new DlgDatenquelleAuswaehlen();
        dialog.ShowDialog();
        if (dialog.Auswahl != null)
            _model.SelectDatenquelle(dialog.Auswahl);
    }

    private void GridUeberleitung_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Saving the outgoing table before selecting the incoming one keeps edits to the row being
        // left from being lost when the model loads the next row.
        foreach (DataLohnDatenabgleichUeberleitungTabelle item in e.RemovedItems)
            _model.SaveUeberleitung(item);
        foreach (DataLohnDatenabgleichUeberleitungTabelle item in e.AddedItems)
            _model.SelectUeberleitung(item);
    }

    private void OnClickNewUeberleitung(object sender, RoutedEventArgs e)
    {
        _model.NewUeberleitung();
    }

    private void OnClickRemoveUeberleitung(object sender, SelectionChangedEventArgs e)
    {
        foreach (DataLohnDatenabgleichUeberleitungTabelle item in e.AddedItems)
            _model.LoescheUeberleitung(item);
    }

    private void CbDatentyp2_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // CheckButtons runs once for each newly selected item, so clearing the selection leaves
        // the buttons unchanged.
        foreach (object item in e.AddedItems)
            _model.CheckButtons();
    }

    private void CbSonderfunktion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        foreach (object item in e.AddedItems)
            _model.CheckButtons();
    }

    private void GridWert_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        foreach (DataLohnDatenabgleichUeberleitungWert item in e.RemovedItems)
            _model.SaveWert(item);
        foreach (DataLohnDatenabgleichUeberleitungWert item in e.AddedItems)
            _model.SelectWert(item);
    }

    private void OnClickNewWert(object sender, RoutedEventArgs e)
    {
        // When no table is selected, or the selected item is not a transfer table, the cast yields
        // null and the model receives null.
        _model.NewWert(GridUeberleitung.SelectedItem as DataLohnDatenabgleichUeberleitungTabelle);
    }

    private void OnClickRemoveWert(object sender, SelectionChangedEventArgs e)
    {
        foreach (DataLohnDatenabgleichUeberleitungWert item in e.AddedItems)
            _model.LoescheWert(item);
    }

    private void OnSelectTarget(object sender, SelectionChangedEventArgs e)
    {
        // The value selected in the value grid is saved first, so the target assignment that
        // follows works on a stored value. That value is null when none is selected.
        _model.SaveWert(GridWert.SelectedItem as DataLohnDatenabgleichUeberleitungWert);
        foreach (DataLohnDatenabgleichUeberleitungWert item in e.AddedItems)
            _model.SelectTarget(GridUeberleitung.SelectedItem as DataLohnDatenabgleichUeberleitungTabelle, item);
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        _model.BeginRefresh(action);
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        _model.EndRefresh(action);
    }

    public override void OnPageExit()
    {
        _model.OnPageExit();
    }
}
