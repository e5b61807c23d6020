/*
 * Settings page that only hosts a ModelLohnEinstellungenFinanzbuchhaltung. The constructor creates
 * the model, links it back through Parent and makes it the DataContext. Refresh and page-exit
 * calls are passed to the model unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Finanzbuchhaltung;
using static drateTro.GlobalPages.MyPageBackgroundWorker;


namespace drateTro.LohnEinstellungenPages.Finanzbuchhaltung;

public partial class PageLohnEinstellungenFinanzbuchhaltung : MyPageEinstellungen
{
    private ModelLohnEinstellungenFinanzbuchhaltung _model;

    public PageLohnEinstellungenFinanzbuchhaltung()
    {
        _model = new ModelLohnEinstellungenFinanzbuchhaltung();
        InitializeComponent();
        _model.Parent = this;
        DataContext = _model;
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
