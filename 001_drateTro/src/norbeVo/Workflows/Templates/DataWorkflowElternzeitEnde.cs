using privoRo.Global;
using privoRo.WorkflowsShared.Templates;
using System;
using System.Collections.Generic;

namespace norbeVo.Workflows.Templates {
    /// <summary>
    /// Workflow-Template für das Ende einer Elternzeit.
    /// </summary>
    public class DataWorkflowElternzeitEnde : DataWorkflow, IWorkflowTemplateWithActions, IWorkflowDataExchange {

        /// <summary>
        /// The list and the message object are created before Clear because Clear calls Clear and
        /// CopyFrom on them and would fail on null.
        /// </summary>
        public DataWorkflowElternzeitEnde() {
            Category = eWorkflowCategory.ElternzeitEnde;
            WorkflowActions = new List<DataWorkflowAction>();
            EreignisNachricht = new BindableBaseBezeichnung();
            Clear();
        }


        /// <summary>
        /// Initialisiert alle Eigenschaften auf die Standardwerte
        /// </summary>
        public void Clear() {
            ClearWorkflow();                                        
            IsAlsEreignisAnzeigen = false;
            ZeitpunktRelativTageVon = 0;
            ZeitpunktRelativTageBis = 0;
            FkEreignis1FunktionMatrixGruppeLfdNr = 0;
            FkEreignis2FunktionMatrixGruppeLfdNr = 0;
            FkEreignis3FunktionMatrixGruppeLfdNr = 0;
            NoDataExchange = false;
            // Passing null resets the message text in place instead of replacing the object, so
            // references held elsewhere stay valid.
            EreignisNachricht.CopyFrom(null);
            WorkflowActions.Clear();
        }

        /// <summary>
        /// Übernimmt die Werte in diese Instanz
        /// </summary> 
        /// <param name="source"></param>
        public void CopyFrom(DataWorkflowElternzeitEnde source) {
            // A null source resets this template to defaults, emptying the step list and the event
            // message.
            if(source == null) {
                Clear();
                return;
            }

            base.CopyFrom(source);

            IsAlsEreignisAnzeigen = source.IsAlsEreignisAnzeigen;
            ZeitpunktRelativTageVon = source.ZeitpunktRelativTageVon;
            ZeitpunktRelativTageBis = source.ZeitpunktRelativTageBis;
            FkEreignis1FunktionMatrixGruppeLfdNr = source.FkEreignis1FunktionMatrixGruppeLfdNr;
            FkEreignis2FunktionMatrixGruppeLfdNr = source.FkEreignis2FunktionMatrixGruppeLfdNr;
            FkEreignis3FunktionMatrixGruppeLfdNr = source.FkEreignis3FunktionMatrixGruppeLfdNr;
            NoDataExchange = source.NoDataExchange;
            // The message is copied into the existing object instead of sharing the source's
            // instance.
            EreignisNachricht.CopyFrom(source.EreignisNachricht);
            // The list is cleared before AddRange so repeated copies do not duplicate steps. Only
            // the list is new; the step objects themselves are shared with the source, so editing
            // a step changes both templates.
            WorkflowActions.Clear();
            WorkflowActions.AddRange(source.WorkflowActions);
        }

        /// <summary>
        /// Diese Methode kopiert einen Workflow in einen neuen Workflow für die gewünschte Zielmandantennummer.
        /// </summary>
        /// <param name="targetMandantLfdNr"></param>
        /// <param name="mappingTuples"></param>
        /// <param name="skipMapping"></param>
        /// <returns></returns>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false) {
            // The copy first takes every value from this template via CopyFrom, then the mapping
            // callback rewrites the three event group numbers for the target tenant. The mapping
            // must run after CopyFrom, or CopyFrom would overwrite the mapped numbers with the
            // source tenant's values.
            return CreateCopyForMandant<DataWorkflowElternzeitEnde>(this, targetMandantLfdNr, (w) => { w.CopyFrom(this); },
                mappingTuples, skipMapping,
                (nw) => {
                    // The mapping reads the source's own numbers, not the copy's, so the result
                    // does not depend on what CopyFrom left in the new instance.
                    nw.FkEreignis1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis1FunktionMatrixGruppeLfdNr);
                    nw.FkEreignis2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis2FunktionMatrixGruppeLfdNr);
                    nw.FkEreignis3FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis3FunktionMatrixGruppeLfdNr);
                });
        }


        #region "Felder"

        /// <summary>
        /// Zeitpunkt (Relativ Tage)
        /// </summary>
        public int ZeitpunktRelativTageVon { get { return _zeitpunktRelativTageVon; } set { SetProperty(ref _zeitpunktRelativTageVon, value); } } int _zeitpunktRelativTageVon;

        /// <summary>
        /// Zeitpunkt (Relativ Tage)
        /// </summary>
        public int ZeitpunktRelativTageBis { get { return _zeitpunktRelativTageBis; } set { SetProperty(ref _zeitpunktRelativTageBis, value); } } int _zeitpunktRelativTageBis;

        /// <summary>
        /// Workflowereignis 1 (welches Ereignis soll erzeugt werden)
        /// </summary>
        public int FkEreignis1FunktionMatrixGruppeLfdNr { get { return _fkEreignis1FunktionMatrixGruppeLfdNr; } set { SetProperty(ref _fkEreignis1FunktionMatrixGruppeLfdNr, value); } } int _fkEreignis1FunktionMatrixGruppeLfdNr;

        /// <summary>
        /// Workflowereignis 2 (welches Ereignis soll erzeugt werden)
        /// </summary>
        public int FkEreignis2FunktionMatrixGruppeLfdNr { get { return _fkEreignis2FunktionMatrixGruppeLfdNr; } set { SetProperty(ref _fkEreignis2FunktionMatrixGruppeLfdNr, value); } } int _fkEreignis2FunktionMatrixGruppeLfdNr;

        /// <summary>
        /// Workflowereignis 3 (welches Ereignis soll erzeugt werden)
        /// </summary>
        public int FkEreignis3FunktionMatrixGruppeLfdNr { get { return _fkEreignis3FunktionMatrixGruppeLfdNr; } set { SetProperty(ref _fkEreignis3FunktionMatrixGruppeLfdNr, value); } } int _fkEreignis3FunktionMatrixGruppeLfdNr;

        /// <summary>
        /// Workflowereignis als solches anzeigen, d.h. als Ereignis
        /// </summary>
        public bool IsAlsEreignisAnzeigen { get { return _IsAlsEreignisAnzeigen; } set { SetProperty(ref _IsAlsEreignisAnzeigen, value); } } bool _IsAlsEreignisAnzeigen;

        /// <summary>
        /// Die individuelle Bezeichnung für die ausgelöste Ereignisnachricht.
        /// </summary>
        public BindableBaseBezeichnung EreignisNachricht { get; set; }

		/// <summary>
		/// Workflowschritte
		/// </summary>
		public List<DataWorkflowAction> WorkflowActions { get; set; }

        /// <summary>
        /// Gibt an, ob für diesen Workflow kein Datenaustausch gestartet werden soll.
        /// </summary>
        public bool NoDataExchange { get { return _noDataExchange; } set { SetProperty(ref _noDataExchange, value); } } bool _noDataExchange;
        #endregion
    }
}
