/*
 * Gives a workflow a settable time-out for its callback, held as a double.
 */
namespace privoRo.WorkflowsShared.Templates;

public interface IWorkflowTimeOut
{
    double TimeOutForWorkflowCallback { get; set; }
}
