/*
 * Evaluation page whose model exists only once OnParamSet receives a
 * DataLohnAuswertungEinstellungenClient. The model is built from that object's
 * BridalorAuswertungenEinstellungenLfdNr, linked back to the page, set as background model and
 * binding context, and then loaded by a RefreshChildPage refresh.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenPagesNeu;

public partial class PageLohnAuswertungArbeitsmittel : MyPageBackgroundWorker, IMyPageParameter, IMyPage
{
    public PageLohnAuswertungArbeitsmittel()
    {
        InitializeComponent();
        PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
    }

    public void OnParamSet(object param)
    {
        // Param keeps any value, but a parameter of another type leaves Model null and starts no
        // refresh.
        Param = param;
        if (param is DataLohnAuswertungEinstellungenClient einstellungClient)
        {
            Model = new ModelLohnAuswertungArbeitsmittel(einstellungClient.BridalorAuswertungenEinstellungenLfdNr);
            Model.ParentPage = this;
            _backgroundModel = Model;
            DataContext = Model;
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
    }

    public ModelLohnAuswertungArbeitsmittel Model { get; set; }

    public object Param { get; set; }
}
