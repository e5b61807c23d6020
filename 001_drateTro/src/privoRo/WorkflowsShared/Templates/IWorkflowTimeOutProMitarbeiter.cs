/*
 * Adds a separate per-employee time-out to the workflow callback time-out.
 */
namespace privoRo.WorkflowsShared.Templates;

public interface IWorkflowTimeOutProMitarbeiter : IWorkflowTimeOut
{
    double TimeOutProMitarbeiter { get; set; }
}
