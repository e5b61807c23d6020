/*
 * Backs a workflow task that the user only has to acknowledge. A LoadAufgabe refresh sends
 * SelectWorkflowReisekostenZurKenntnis in BeginRefresh and copies the returned task onto
 * AktAufgabe in EndRefresh. _result carries the response between those two calls, so BeginRefresh
 * must run first. Marking the task as read sends UpdateWorkflowReisekostenZurKenntnis and then
 * starts a RefreshAufgaben refresh.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowReisekostenZurKenntnis : ModelLohnAufgabenBase
{
    private LohnResult _result;

    public ModelWorkflowReisekostenZurKenntnis(DataWorkflowAufgabeClient aufgabe) :
            base(aufgabe)
    {
        // Replaces whatever buttons the base constructor set up, so the default read button is the
        // only dynamic button.
        DynamicButtons.Clear();
        DynamicButtons.Add(CreateDefaultReadButton());
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);
        
        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;
            
            _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowReisekostenZurKenntnis, encodeObj);
        }
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
        }
    }

    public override void OnRead()
    {
        base.OnRead();

        LohnRequest encodeObj = new LohnRequest();
        encodeObj.WorkflowAufgabe = AktAufgabe;
            
        WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowReisekostenZurKenntnis, encodeObj);
        
        // RefreshAufgaben is not LoadAufgabe, so the overrides above skip their fetch and only the
        // base refresh logic runs.
        RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
    }
}
