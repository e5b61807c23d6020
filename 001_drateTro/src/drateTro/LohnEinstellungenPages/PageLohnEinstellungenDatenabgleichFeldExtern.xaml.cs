/*
 * Edits the external fields of a data-comparison source. A dialog picks the data source for the
 * model. The field grid reads the model's field table, and its selection changes save the outgoing
 * field and load the incoming one. The combo boxes get their lists from static tables and the
 * model's transfer table.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn.Datenabgleich;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenDatenabgleichFeldExtern : MyPageEinstellungen
{
    private ModelLohnEinstellungenDatenabgleichFeldExtern _model;

    public PageLohnEinstellungenDatenabgleichFeldExtern()
    {
        _model = new ModelLohnEinstellungenDatenabgleichFeldExtern();
        InitializeComponent();
        _model.Parent = this;

        GridFelder.ItemsSource = _model.TableFelder;
        // The field grid starts disabled. Nothing in this class enables it again.
        GridFelder.IsEnabled = false;
        CbFeldnameBridalor.ItemsSource = DataLohnDatenabgleichMitarbeiterstammdaten.TableFeldliste;
        CbKonverter.ItemsSource = DataLohnDatenabgleichFeldExtern.TableKonverter;
        CbUeberleitung.ItemsSource = _model.TableUeberleitungen;

        DataContext = _model;
    }

    private void OnDatenquelleClick(object sender, RoutedEventArgs e)
    {
        DlgDatenquelleAuswaehlen dialog = new DlgDatenquelleAuswaehlen();
        dialog.ShowDialog();
        // Auswahl stays null when the dialog closes without a choice, and then the model keeps its
        // current data source.
        if (dialog.Auswahl != null)
            _model.SelectDatenquelle(dialog.Auswahl);
    }

    private void GridFelder_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Removed items are handled before added ones, so the field being left is saved before the
        // next one is loaded into the model.
        foreach (DataLohnDatenabgleichFeldExtern item in e.RemovedItems)
            _model.SaveFeld(item);
        foreach (DataLohnDatenabgleichFeldExtern item in e.AddedItems)
            _model.SelectFeld(item);
    }

    private void OnClickNewFeld(object sender, RoutedEventArgs e)
    {
        _model.NewFeld();
    }

    private void OnClickRemoveFeld(object sender, SelectionChangedEventArgs e)
    {
        // Each item that arrives in AddedItems is deleted through the model. No confirmation is
        // asked here.
        foreach (DataLohnDatenabgleichFeldExtern item in e.AddedItems)
            _model.LoescheFeld(item);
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
