/*
 * Handles a task that only has to be acknowledged, with no buttons and no editable data. A load
 * fetches the task and copies it into AktAufgabe. CommandOpenStammdaten starts a save, which sends
 * only the task to the server. Once that save finishes, EndRefresh opens the page for changing
 * employee-portal master data. The server answer is kept in a private field rather than in a
 * shared Result.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Lohn;
using static privoRo.Lohn.LohnRequestXamarin;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowMitarbeiterstammdatenBearbeitet : ModelLohnAufgabenBase
{
    private LohnResult _result;
    public ModelWorkflowMitarbeiterstammdatenBearbeitet(DataWorkflowAufgabeClient aufgabe)
        : base(aufgabe)
    {
        // This task offers no header buttons; its only action is CommandOpenStammdaten.
        DynamicButtons.Clear();
    }
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);
        // Both actions send only the task. No master data or document is attached.
        var request = new LohnRequest { WorkflowAufgabe = AktAufgabe };
        switch (action)
        {
            case MyPageBackgroundWorker.eAction.LoadAufgabe:
                _result = WebApiLohn.Execute(eCommand.SelectMitarbeiterportalStammdatenBearbeitetWorkflow, request);
                break;

            case MyPageBackgroundWorker.eAction.SaveAufgabe:
                _result = WebApiLohn.Execute(eCommand.UpdateMitarbeiterportalStammdatenBearbeitetWorkflow, request);
                break;
        }
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
        }

        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            // Navigation happens only after the save round trip, so the task has already been
            // updated when the page opens.
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalStammdatenAendern), null, null);
        }
    }
    private DelegateCommand _commandOpenStammdaten;
    public DelegateCommand CommandOpenStammdaten =>
            _commandOpenStammdaten ?? (_commandOpenStammdaten = new DelegateCommand(ExecuteCommandOpenStammdaten));

    /// <summary>
    /// Opening the master data is done by saving the task; navigation then follows in EndRefresh.
    /// </summary>
    private void ExecuteCommandOpenStammdaten(object obj)
    {
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }
}
