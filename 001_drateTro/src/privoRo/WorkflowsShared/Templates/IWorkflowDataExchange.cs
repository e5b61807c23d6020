/*
 * Exposes a read-only flag by which a workflow states that it exchanges no data.
 */
namespace privoRo.WorkflowsShared.Templates;

public interface IWorkflowDataExchange
{
    bool NoDataExchange { get; }
}
