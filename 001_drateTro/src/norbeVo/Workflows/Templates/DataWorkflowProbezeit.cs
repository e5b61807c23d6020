/*
 * Holds the settings of a Probezeit workflow template. It has the same relative Von/Bis offsets,
 * three FunktionMatrixGruppe numbers, event flag with message and action list as the onboarding
 * template, but no data-exchange flag and no IWorkflowDataExchange. Its constructor, Clear,
 * CopyFrom and CopyWorkflow work in the same order: create the list and message, reset, copy field
 * by field, then copy to another Mandant and remap the three group numbers via
 * GetMappedGruppenLfdNr.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.Text.Json.Serialization;
using gv3kServerShared.Json;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowProbezeit : DataWorkflow, IWorkflowTemplateWithActions
    {
        #region Property - ZeitpunktRelativTageVon

        /// <summary>
        /// Von and Bis are plain ints with no ordering or range check here. Clear sets both to 0.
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
        /// The three group numbers are copied unchanged by CopyFrom and replaced with mapped values
        /// only by CopyWorkflow.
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
        /// Created once by the constructor and afterwards only filled through its own CopyFrom,
        /// never replaced.
        /// </summary>
        public BindableBaseBezeichnung EreignisNachricht { get; set; } = null;

        [JsonConverter(typeof(gv3kJsonSystemArrayConverter<DataWorkflowAction[]>))]
        public List<DataWorkflowAction> WorkflowActions { get; set; } = null;

        public DataWorkflowProbezeit() : base()
        {
            Category = eWorkflowCategory.Probezeit;
            WorkflowActions = new List<DataWorkflowAction>();
            // Both objects must exist before Clear runs, since Clear calls WorkflowActions.Clear()
            // and EreignisNachricht.CopyFrom(null).
            EreignisNachricht = new BindableBaseBezeichnung();
            Clear();
        }

        /// <summary>
        /// Empties the template: base fields through ClearWorkflow, flags false, offsets and group
        /// numbers 0. The message is emptied via CopyFrom(null), and the actions are removed while
        /// the same list object is kept.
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
            EreignisNachricht.CopyFrom(null);
            WorkflowActions.Clear();
        }

        /// <summary>
        /// A null source resets the template through Clear rather than throwing.
        /// </summary>
        public void CopyFrom(DataWorkflowProbezeit source)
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
            // The message content is copied into this instance's existing object, so the copy and
            // the source do not share one EreignisNachricht instance.
            EreignisNachricht.CopyFrom(source.EreignisNachricht);
            // Clearing first makes this a replacement, not an append. source.WorkflowActions must
            // be non-null for AddRange.
            WorkflowActions.Clear();
            WorkflowActions.AddRange(source.WorkflowActions);
        }

        /// <summary>
        /// Creates a copy for targetMandantLfdNr through CreateCopyForMandant. mappingTuples and
        /// skipMapping go to it unchanged.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant<DataWorkflowProbezeit>(this, targetMandantLfdNr, w =>
            {
                w.CopyFrom(this);
            }, mappingTuples, skipMapping, nw =>
            {
                // The mapping lambda reads each group number from this source and writes the
                // mapped value to the new copy nw, overriding the value CopyFrom copied.
                nw.FkEreignis1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis1FunktionMatrixGruppeLfdNr);
                nw.FkEreignis2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis2FunktionMatrixGruppeLfdNr);
                nw.FkEreignis3FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkEreignis3FunktionMatrixGruppeLfdNr);
            });
        }
    }
}
