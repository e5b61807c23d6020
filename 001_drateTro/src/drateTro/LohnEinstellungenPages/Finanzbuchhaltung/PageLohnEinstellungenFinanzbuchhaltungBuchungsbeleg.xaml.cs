/*
 * Settings page for one Buchungsbeleg and its transformation list, backed by a single model that
 * it also hands to the selection dialog. Activating a grid row edits that transformation, and the
 * New and Remove handlers add or delete one. Refresh and exit calls go straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Finanzbuchhaltung;
using privoRo.Lohn.Finanzbuchhaltung;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages.Finanzbuchhaltung;

public partial class PageLohnEinstellungenFinanzbuchhaltungBuchungsbeleg : MyPageEinstellungen
{
    private ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg _model;

    public PageLohnEinstellungenFinanzbuchhaltungBuchungsbeleg()
    {
        _model = new ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg();
        InitializeComponent();
        _model.Parent = this;
        // The software list is a shared static table, not part of the model.
        CbFinanzbuchhaltung.ItemsSource = DataBridalorFinanzbuchhaltungBuchungsbeleg.TableBuchfuehrungssoftware;

        gridTransformation.ItemsSource = _model.TableTransformation;
        gridTransformation.RowActivated += GridTransformation_RowActivated;

        DataContext = _model;
    }

    private void GridTransformation_RowActivated(object sender, RowEventArgs e)
    {
        // Both e and Row may be null; non-transformation items are ignored.
        DataBridalorFinanzbuchhaltungBuchungsbelegTransformation data = e?.Row?.Item as DataBridalorFinanzbuchhaltungBuchungsbelegTransformation;

        if (data != null)
        {
            _model?.EditTransformation(data);
        }
    }

    private void OnEinstellungenClick(object sender, RoutedEventArgs e)
    {
        // The current setting is saved before the dialog opens, because the dialog works on the
        // same model and may change which setting is current.
        _model.SaveEinstellung(_model.AktEinstellung);
        var dlg = new DlgFinanzbuchhaltungBuchungsbelegAuswaehlen(_model);
        dlg.ShowDialog();

        // After the dialog closes, RefreshDetails updates the page for whatever the dialog
        // selected, including null after Abbrechen.
        _model.RefreshDetails();
    }

    private void OnClickNew(object sender, RoutedEventArgs e)
    {
        _model?.AddTransformation();
    }

    private void OnClickRemove(object sender, SelectionChangedEventArgs e)
    {
        // Only the first item in e.AddedItems is removed, even if the event carries several.
        if (e.AddedItems.Count > 0)
        {
            DataBridalorFinanzbuchhaltungBuchungsbelegTransformation data = e.AddedItems[0] as DataBridalorFinanzbuchhaltungBuchungsbelegTransformation;
            if (data != null)
            {
                _model?.RemoveTransformation(data);
            }
        }
    }
  
    public override void BeginRefresh(eAction action)
    {
        _model.BeginRefresh(action);
    }

    public override void EndRefresh(eAction action)
    {
        _model.EndRefresh(action);
    }

    public override void OnPageExit()
    {
        _model.OnPageExit();
    }
}
