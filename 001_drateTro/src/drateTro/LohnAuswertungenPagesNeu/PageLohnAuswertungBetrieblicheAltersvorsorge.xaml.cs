/*
 * Evaluation page that is wired up only when its parameter is a
 * DataLohnAuswertungEinstellungenClient. That object's BridalorAuswertungenEinstellungenLfdNr
 * creates the model, which then points back to the page, serves as background model and
 * DataContext, and is filled through a RefreshChildPage refresh.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenPagesNeu;

public partial class PageLohnAuswertungBetrieblicheAltersvorsorge : MyPageBackgroundWorker, IMyPageParameter, IMyPage
{
    public PageLohnAuswertungBetrieblicheAltersvorsorge()
    {
        InitializeComponent();
        PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
    }

    public void OnParamSet(object param)
    {
        Param = param;
        // Other parameter types are stored in Param but leave Model null, with nothing loaded.
        if (param is DataLohnAuswertungEinstellungenClient einstellungClient)
        {
            Model = new ModelLohnAuswertungBetrieblicheAltersvorsorge(einstellungClient.BridalorAuswertungenEinstellungenLfdNr);
            Model.ParentPage = this;
            _backgroundModel = Model;
            DataContext = Model;
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
    }

    public ModelLohnAuswertungBetrieblicheAltersvorsorge Model { get; set; }

    public object Param { get; set; }
}
