/*
 * Workflow template for time-tracking synchronisation: besides the inherited workflow data it
 * holds an agent data path, two Uhrzeit values as decimals, a switch to turn data exchange off and
 * two timeouts. Clear and CopyFrom handle these six fields after ClearWorkflow and base.CopyFrom,
 * and CopyWorkflow builds a copy for another client through CreateCopyForMandant.
 */
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.WorkflowsShared.Templates
{
    public class DataWorkflowZeiterfassungSync : DataWorkflow, IWorkflowCopyable, IWorkflowTemplate, IWorkflowDataExchange, IWorkflowTimeOutProMitarbeiter
    {
        #region Properties
        /// <summary>
        /// The field initializer sets an empty path even before the base constructor runs; Clear
        /// sets it again.
        /// </summary>
        private string _datenpfadAgent = "";
        public string DatenpfadAgent { get { return _datenpfadAgent; } set { SetProperty(ref _datenpfadAgent, value); } }

        private decimal _uhrzeit1;
        public decimal Uhrzeit1 { get { return _uhrzeit1; } set { SetProperty(ref _uhrzeit1, value); } }

        private decimal _uhrzeit2;
        public decimal Uhrzeit2 { get { return _uhrzeit2; } set { SetProperty(ref _uhrzeit2, value); } }

        private bool _noDataExchange;
        public bool NoDataExchange { get { return _noDataExchange; } set { SetProperty(ref _noDataExchange, value); } }

        private double _timeOutForWorkflowCallback;
        public double TimeOutForWorkflowCallback { get { return _timeOutForWorkflowCallback; } set { SetProperty(ref _timeOutForWorkflowCallback, value); } }

        private double _timeOutProMitarbeiter;
        public double TimeOutProMitarbeiter { get { return _timeOutProMitarbeiter; } set { SetProperty(ref _timeOutProMitarbeiter, value); } }
        #endregion

        #region Constructors
        public DataWorkflowZeiterfassungSync() : base()
        {

            Category = eWorkflowCategory.ZeiterfassungSync;

            Clear();
        }
        #endregion

        #region Clear / Copy / Compare
        /// <summary>
        /// Uhrzeit1 and Uhrzeit2 reset to -1 rather than 0, so a cleared workflow and one holding 0
        /// stay distinguishable; both timeouts reset to 0.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();
            DatenpfadAgent = "";
            Uhrzeit1 = -1;
            Uhrzeit2 = -1;
            NoDataExchange = false;
            TimeOutForWorkflowCallback = 0;
            TimeOutProMitarbeiter = 0;
        }
        /// <summary>
        /// A null source clears instead of copying. All six own fields are strings, decimals,
        /// doubles or a bool, so plain assignment leaves no shared mutable state.
        /// </summary>
        public void CopyFrom(DataWorkflowZeiterfassungSync source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Basisklasse kopieren
            base.CopyFrom(source);
            DatenpfadAgent = source.DatenpfadAgent;
            Uhrzeit1 = source.Uhrzeit1;
            Uhrzeit2 = source.Uhrzeit2;
            NoDataExchange = source.NoDataExchange;
            TimeOutForWorkflowCallback = source.TimeOutForWorkflowCallback;
            TimeOutProMitarbeiter = source.TimeOutProMitarbeiter;
        }

        #endregion

        #region CopyWorkflow

        /// <summary>
        /// 1) Erstelle eine tiefe Kopie des aktuellen DataDocument
        /// 2) passe diese Kopie für den Zielmandanten an
        /// </summary>
        /// <param name="targetMandantLfdNr"></param>
        /// <returns></returns>
        public new DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            // Hands this workflow, the target client number, the mapping tuples and skipMapping to
            // CreateCopyForMandant with a callback that copies this instance into the new workflow
            // w; the last callback is empty, so no sync-specific adjustment is made here.
            return CreateCopyForMandant(
                this,
                targetMandantLfdNr,
                w => w.CopyFrom(this),
                mappingTuples,
                skipMapping,
                nw =>
                {
            }
            );
        }

        #endregion
    }

}
