/*
 * Lets the user keep document-type groups and assign document types to the selected group. Three
 * grids read directly from model tables: groups, unassigned rows and assigned rows. Changing the
 * group writes the current group back, refreshes the rows that left and entered the selection,
 * copies the new row into the model's AktGruppe and then has the parent page reload details.
 * Creating, removing, assigning and unassigning are delegated to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenBetriebspruefungDokumenttypen : MyPageEinstellungen
{
    private readonly ModelLohnEinstellungenBetriebspruefungDokumenttypen _model;

    public PageLohnEinstellungenBetriebspruefungDokumenttypen()
    {
        _model = new ModelLohnEinstellungenBetriebspruefungDokumenttypen();
        InitializeComponent();
        _model.Parent = this;

        DataContext = _model;
        DataContext = _model;
        GridGruppen.ItemsSource = _model.TableGruppen;
        GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
        GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;

        Loaded += PageLohnEinstellungenBetriebspruefungDokumenttypen_Loaded;
    }

    private void PageLohnEinstellungenBetriebspruefungDokumenttypen_Loaded(object sender, RoutedEventArgs e)
    {
        MyTracking.TrackFeature("Lohn.Einstellungen.BetriebspruefungDokumenttypen");
    }

    private void GridGruppen_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // The current group is written back only when its key is positive, so a group with key 0
        // is skipped. This happens before AktGruppe is overwritten below.
        if (_model.AktGruppe.PrimaryKey > 0)
            _model.LohnBetriebspruefungDokumenttypGruppeZuordnung.Update(_model.AktGruppe, false);

        foreach (object row in e.RemovedItems)
            _model.LohnBetriebspruefungDokumenttypGruppeZuordnung.RefreshRow(row);
        foreach (object row in e.AddedItems)
        {
            _model.LohnBetriebspruefungDokumenttypGruppeZuordnung.RefreshRow(row);
            // AktGruppe now holds a copy of the newly selected row, so the write-back at the top
            // of this handler always concerns the group being left.
            _model.AktGruppe.CopyFrom(row as DataLohnBetriebspruefungDokumenttypGruppe);
        }

        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    private void OnClickNewGruppe(object sender, RoutedEventArgs e)
    {
        _model.OnClickNewGruppe();
    }

    private void OnClickRemoveGruppe(object sender, SelectionChangedEventArgs e)
    {
        foreach (var item in e.AddedItems)
        {
            // Confirmation is asked once per added item. The details refresh below runs whether or
            // not the user agreed.
            if (MyRadWindow.Confirm("GlobalLabel-GruppeLoeschen", false, null))
                _model.RemoveGruppe(item);
        }

        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    private void OnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
    {
        // The row is assigned to the group the group grid has selected at this moment, which is
        // null when none is selected.
        foreach (var item in e.AddedItems)
            _model.SelectZeile(item, GridGruppen.SelectedItem);
    }

    private void OnUnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
    {
        foreach (var item in e.AddedItems)
            _model.UnSelectZeile(item);
    }

    private void GridSelected_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Only rows leaving the selection are passed on, so an assigned row is updated when the
        // user moves away from it.
        foreach (var item in e.RemovedItems)
            _model.UpdateZeile(item);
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
