
namespace norbeVo.Workflows.Templates {
    /// <summary>
    /// Workflow-Template für Compliance.
    /// </summary>
    public class DataWorkflowCompliance : DataWorkflow {

        /// <summary>
        /// Category is set before Clear so the template is already tagged as a compliance workflow
        /// when the base defaults are applied.
        /// </summary>
        public DataWorkflowCompliance() {
            Category = eWorkflowCategory.Compliance;
            Clear();
        }


        /// <summary>
        /// Initialisiert alle Eigenschaften auf die Standardwerte
        /// </summary>
        public void Clear() {
            ClearWorkflow();                                        
        }

        /// <summary>
        /// Übernimmt die Werte in diese Instanz
        /// </summary> 
        /// <param name="source"></param>
        public void CopyFrom(DataWorkflowCompliance source) {
            // A null source resets this instance to defaults instead of throwing, so copying from
            // nothing yields an empty template.
            if(source == null) {
                Clear();
                return;
            }

            base.CopyFrom(source);            
        }

    }
}
