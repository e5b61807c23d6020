/*
 * Handles a workflow task that the user only acknowledges, for the SofortmeldungGesendet case. A
 * LoadAufgabe refresh fetches the task with SelectSofortmeldungGesendet in BeginRefresh and keeps
 * the response in _result. EndRefresh then copies the returned task onto AktAufgabe, so the two
 * calls must run in that order. Reading sends UpdateSofortmeldungGesendet for AktAufgabe, ignores
 * the reply and refreshes the task list.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowSofortmeldungGesendetZurKenntnis : ModelLohnAufgabenBase
{
    private LohnResult _result;
        
    public ModelWorkflowSofortmeldungGesendetZurKenntnis(DataWorkflowAufgabeClient aufgabe) :
            base(aufgabe)
    {
        // Clears the base buttons first, so the task shows only the default read button.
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
            _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectSofortmeldungGesendet, encodeObj);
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

        WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateSofortmeldungGesendet, encodeObj);
        
        RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
    }

    /// <summary>
    /// Only forwards to the base handler and adds no step of its own for this task type.
    /// </summary>
    public override void OnCancel()
    {
        base.OnCancel();
    }
}
