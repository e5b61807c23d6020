/*
 * Holds a birthday workflow template: the shared workflow settings from the base class plus its
 * own list of workflow actions. The constructor creates the list before Clear runs, Clear and
 * CopyFrom empty or refill that same list, and CopyWorkflow builds a copy for another Mandant
 * through CopyFrom.
 */
using privoRo;
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowGeburtstag : DataWorkflow, IWorkflowTemplateWithActions, IWorkflowTemplate, IBaseBezeichnung, IWorkflowCopyable
    {
        /// <summary>
        /// The list must exist before Clear, because Clear empties it instead of replacing it.
        /// </summary>
        public DataWorkflowGeburtstag() { Category = eWorkflowCategory.Geburtstag; WorkflowActions = new List<DataWorkflowAction>(); Clear(); }

        public void Clear()
        {
            ClearWorkflow();
            WorkflowActions.Clear();
        }

        public void CopyFrom(DataWorkflowGeburtstag source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            WorkflowActions.Clear();
            WorkflowActions.AddRange(source.WorkflowActions);
        }

        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            // No field here holds a group number, so the last callback changes nothing on the
            // copy.
            return CreateCopyForMandant<DataWorkflowGeburtstag>(this, targetMandantLfdNr, w => w.CopyFrom(this), mappingTuples, skipMapping, nw => { });
        }

        public List<DataWorkflowAction> WorkflowActions { get; set; }
    }
}
