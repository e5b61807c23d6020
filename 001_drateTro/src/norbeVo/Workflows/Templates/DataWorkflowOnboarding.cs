/*
 * Holds the settings of an onboarding workflow template: a Von/Bis pair of relative day offsets,
 * three FunktionMatrixGruppe numbers, a show-as-event flag with its message, a data-exchange flag
 * and a list of workflow actions. The constructor creates the action list and the message object,
 * then calls Clear to reset everything. CopyFrom overwrites this instance from another one.
 * CopyWorkflow copies it to another Mandant and then rewrites the three group numbers through
 * GetMappedGruppenLfdNr using mappingTuples.
 */
using privoRo.Global;
using privoRo.WorkflowsShared.Templates;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using gv3kServerShared.Json;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowOnboarding : DataWorkflow, IWorkflowTemplateWithActions, IWorkflowDataExchange
    {
        #region Property - ZeitpunktRelativTageVon

        /// <summary>
        /// Von and Bis are independent ints. Nothing here checks that Von is not greater than Bis
        /// or that either is non-negative, and Clear sets both to 0.
        /// </summary>
        private int _zeitpunktRelativTageVon = 0;

        public int ZeitpunktRelativTageVon
        {
            get
            {
                return _zeitpunktRelativTageVon;
            }

            set
            {
                SetProperty(ref _zeitpunktRelativTageVon, value);
            }
        }
        #endregion

        #region Property - ZeitpunktRelativTageBis

        private int _zeitpunktRelativTageBis = 0;

        public int ZeitpunktRelativTageBis
        {
            get
            {
                return _zeitpunktRelativTageBis;
            }

            set
            {
                SetProperty(ref _zeitpunktRelativTageBis, value);
            }
        }
        #endregion

        #region Property - FkEreignis1FunktionMatrixGruppeLfdNr

        /// <summary>
        /// The three Fk...GruppeLfdNr values are the only fields CopyWorkflow remaps for a target
        /// Mandant. Clear gives them 0.
        /// </summary>
        private int _fkEreignis1FunktionMatrixGruppeLfdNr = 0;

        public int FkEreignis1FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkEreignis1FunktionMatrixGruppeLfdNr;
            }

            set
            {
                SetProperty(ref _fkEreignis1FunktionMatrixGruppeLfdNr, value);
            }
        }
        #endregion

        #region Property - FkEreignis2FunktionMatrixGruppeLfdNr

        private int _fkEreignis2FunktionMatrixGruppeLfdNr = 0;

        public int FkEreignis2FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkEreignis2FunktionMatrixGruppeLfdNr;
            }

            set
            {
                SetProperty(ref _fkEreignis2FunktionMatrixGruppeLfdNr, value);
            }
        }
        #endregion

        #region Property - FkEreignis3FunktionMatrixGruppeLfdNr

        private int _fkEreignis3FunktionMatrixGruppeLfdNr = 0;

        public int FkEreignis3FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkEreignis3FunktionMatrixGruppeLfdNr;
            }

            set
            {
                SetProperty(ref _fkEreignis3FunktionMatrixGruppeLfdNr, value);
            }
        }
        #endregion

        #region Property - IsAlsEreignisAnzeigen

        private bool _IsAlsEreignisAnzeigen = false;

        public bool IsAlsEreignisAnzeigen
        {
            get
            {
                return _IsAlsEreignisAnzeigen;
            }

            set
            {
                SetProperty(ref _IsAlsEreignisAnzeigen, value);
            }
        }
        #endregion

        /// <summary>
        /// The constructor assigns this object once. Clear and CopyFrom only change its contents
        /// through its own CopyFrom and never replace it, so it must be non-null before either
        /// runs.
        /// </summary>
        public BindableBaseBezeichnung EreignisNachricht { get; set; } = null;

        [JsonConverter(typeof(gv3kJsonSystemArrayConverter<DataWorkflowAction[]>))]
        public List<DataWorkflowAction> WorkflowActions { get; set; } = null;

        #region Property - NoDataExchange

        private bool _noDataExchange = false;

        public bool NoDataExchange
        {
            get
            {
                return _noDataExchange;
            }

            set
            {
                SetProperty(ref _noDataExchange, value);
            }
        }
        #endregion
        
        public DataWorkflowOnboarding() : base()
        {
            Category = eWorkflowCategory.Onboarding;
            WorkflowActions = new List<DataWorkflowAction>();
            // Both objects are created before Clear because Clear calls WorkflowActions.Clear()
            // and EreignisNachricht.CopyFrom(null), which would fail on the null initializers.
            EreignisNachricht = new BindableBaseBezeichnung();
            Clear();
        }

        /// <summary>
        /// Resets the base part, sets all flags to false and all numbers to 0, hands null to
        /// EreignisNachricht.CopyFrom for the message, and empties the action list in place.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();
            IsAlsEreignisAnzeigen = false;
            ZeitpunktRelativTageVon = 0;
            ZeitpunktRelativTageBis = 0;
            FkEreignis1FunktionMatrixGruppeLfdNr = 0;
            FkEreignis2FunktionMatrixGruppeLfdNr = 0;
            FkEreignis3FunktionMatrixGruppeLfdNr = 0;
            NoDataExchange = false;
            EreignisNachricht.CopyFrom(null);
            WorkflowActions.Clear();
        }

        /// <summary>
        /// A null source clears instead of copying. Scalars are assigned directly. The message
        /// keeps this instance's own object and takes only its content from source. The action list
        /// is emptied and refilled from source.WorkflowActions, which must not be null.
        /// </summary>
        public void CopyFrom(DataWorkflowOnboarding source)
        {
            if (source == null)
            {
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
            EreignisNachricht.CopyFrom(source.EreignisNachricht);
            WorkflowActions.Clear();
            WorkflowActions.AddRange(source.WorkflowActions);
        }

        /// <summary>
        /// Builds a copy for targetMandantLfdNr: the first lambda runs CopyFrom(this), and the
        /// second sets the new template's three group numbers from
        /// GetMappedGruppenLfdNr(mappingTuples, value). skipMapping is passed straight through.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant<DataWorkflowOnboarding>(this, targetMandantLfdNr, w =>
            {
                w.CopyFrom(this);
            }, mappingTuples, skipMapping, nw =>
            {
                // The numbers handed to GetMappedGruppenLfdNr are read from this source template,
                // not from nw, and the results overwrite what CopyFrom had copied onto the new
                // template.
                nw.FkEreignis1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis1FunktionMatrixGruppeLfdNr);
                nw.FkEreignis2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis2FunktionMatrixGruppeLfdNr);
                nw.FkEreignis3FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis3FunktionMatrixGruppeLfdNr);
            });
        }
    }
}
