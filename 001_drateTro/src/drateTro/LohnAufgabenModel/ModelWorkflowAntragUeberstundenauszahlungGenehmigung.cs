using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;

namespace drateTro.LohnAufgabenModel;

/// <summary>
/// Manager task for a request to pay out overtime; it is decided like a time correction, with the
/// commands of the payout and the hours entered in the request as its duration.
/// </summary>
public class ModelWorkflowAntragUeberstundenauszahlungGenehmigung : ModelWorkflowZeitkorrekturGenehmigung
{
    public ModelWorkflowAntragUeberstundenauszahlungGenehmigung(DataWorkflowAufgabeClient aufgabe) :
            base(aufgabe)
    {
    }

    protected override LohnRequestXamarin.eCommand WorkflowSelect => LohnRequestXamarin.eCommand.SelectWorkflowAntragUeberstundenauszahlungGenehmigung;
    protected override LohnRequestXamarin.eCommand WorkflowUpdate => LohnRequestXamarin.eCommand.UpdateWorkflowAntragUeberstundenauszahlungGenehmigung;
    protected override LohnRequestXamarin.eCommand WorkflowRemove => LohnRequestXamarin.eCommand.RemoveWorkflowAntragUeberstundenauszahlungGenehmigung;
    protected override DataWorkflowAufgabe.eAufgabeArt ArtGenehmigung1 => DataWorkflowAufgabe.eAufgabeArt.AntragUeberstundenauszahlungGenehmigung1;
    protected override DataWorkflowAufgabe.eAufgabeArt ArtGenehmigung2 => DataWorkflowAufgabe.eAufgabeArt.AntragUeberstundenauszahlungGenehmigung2;

    /// <summary>
    /// A loaded request has no time-correction master entry: its duration is the hours entered in
    /// the request. The other actions run as for a time correction.
    /// </summary>
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action != MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            base.EndRefresh(action);
            return;
        }

        IsBusy = false;
        AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
        ZeiterfassungAntragBuchung.CopyFrom(_result?.ZeiterfassungAntragBuchung);
        Dauer = ZeiterfassungAntragBuchung.AnzahlStunden;
        CheckButtons();
    }
}
