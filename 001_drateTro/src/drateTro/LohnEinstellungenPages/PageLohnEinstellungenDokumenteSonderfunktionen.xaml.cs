/*
 * Assigns document types to special functions. The combo box picks the special function, and the
 * model then fills the unassigned and assigned grids for it. Clicks move rows between the two
 * lists through the model. Page loading starts tracking and preselects the first function.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenDokumenteSonderfunktionen : MyPageEinstellungen
{
    /// <summary>
    /// Declared as a private auto-property rather than a field, and set only in the constructor.
    /// </summary>
    private ModelLohnEinstellungenDokumenteSonderfunktionen _model { get; set; }

    public PageLohnEinstellungenDokumenteSonderfunktionen()
    {
        _model = new ModelLohnEinstellungenDokumenteSonderfunktionen();
        InitializeComponent();
        _model.Parent = this;

        DataContext = _model;

        GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
        GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;

        CbSonderfunktion.ItemsSource = DataLohnBridalorDokumenttypSonderfunktion.TableSonderfunktion;

        Loaded += PageLohnEinstellungenDokumenteSonderfunktionen_Loaded;
    }

    private void PageLohnEinstellungenDokumenteSonderfunktionen_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again when the page re-enters the visual tree, so the tracking call may
        // run more than once per page instance.
        MyTracking.TrackFeature("Lohn.Einstellungen.DokumenteSonderfunktionen");

        // Choosing index 0 raises CbSonderfunktion_SelectionChanged when the selection actually
        // changes, which hands the first special function to the model and fills both grids.
        CbSonderfunktion.SelectedIndex = 0;
    }
    private void CbSonderfunktion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Combo items are typed wrappers around the eSonderfunktion enum, and each newly selected
        // one goes to the model.
        foreach (DataCombobox<DataLohnBridalorDokumenttypSonderfunktion.eSonderfunktion> item in e.AddedItems)
            _model.Select(item);
    }

    private void OnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
    {
        // Unlike the group page, no group is passed. The model resolves the target from the
        // special function selected in the combo box.
        foreach (DataLohnBridalorDokumenttypSonderfunktion item in e.AddedItems)
            _model.SelectZeile(item);
    }

    private void OnUnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
    {
        foreach (DataLohnBridalorDokumenttypSonderfunktion item in e.AddedItems)
            _model.UnSelectZeile(item);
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
