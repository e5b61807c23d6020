/*
 * Code-behind for a settings page that passes all its work to its model. The constructor builds
 * the model, links the model back to the page and makes it the binding source. The button click
 * asks the model to select a document-type group, and the refresh and exit hooks forward directly
 * to the model.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenBetriebspruefung : MyPageEinstellungen
{
    private readonly ModelLohnEinstellungenBetriebspruefung _model;

    public PageLohnEinstellungenBetriebspruefung()
    {
        // The model exists before InitializeComponent, so any XAML-wired handler that fires while
        // the markup loads finds a model in the field.
        _model = new ModelLohnEinstellungenBetriebspruefung();
        InitializeComponent();
        _model.Parent = this;
        DataContext = _model;
    }

    private void OnLohnDokumenttypgruppeClick(object sender, RoutedEventArgs e)
    {
        _model.SelectDokumenttypgruppe();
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
