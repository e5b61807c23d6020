/*
 * Holds the settings of a Reisekostenabrechnung workflow template with two approval stages. Each
 * stage has a BindableBaseBezeichnung name, a FunktionMatrixGruppe number, an ...Erforderlich flag
 * and a PushNachricht flag, and the template adds the flags GenehmigungenParallelAnfragen,
 * KeineGenehmigungErforderlich, IsManuelleFestschreibungErforderlich and PushNachrichtAnReisenden.
 * Unlike the other templates it has no action list and implements IWorkflowCopyable. Clear
 * replaces both stage names with new objects, and CopyFrom copies the source into fresh name
 * objects and plain values. CopyWorkflow copies the template to another Mandant and remaps the two
 * stage group numbers.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowReisekostenabrechnung : DataWorkflow, IWorkflowCopyable
    {
        /// <summary>
        /// The stage index constants are 1 for Stufe1 and 2 for Stufe2, matching the numbering of
        /// the ...1 and ...2 members below.
        /// </summary>
        public const int WorkflowFunktionsmatrixGruppeIndexGenehmigungStufe1 = 1;
        public const int WorkflowFunktionsmatrixGruppeIndexGenehmigungStufe2 = 2;

        #region Property - BezeichnungStufe1

        /// <summary>
        /// The field starts null, but the constructor's call to Clear always assigns a new object,
        /// so a freshly constructed instance never has a null stage name. Nothing prevents
        /// assigning null later through the setter.
        /// </summary>
        private BindableBaseBezeichnung _bezeichnungStufe1 = null;

        public BindableBaseBezeichnung BezeichnungStufe1
        {
            get
            {
                return _bezeichnungStufe1;
            }

            set
            {
                SetProperty(ref _bezeichnungStufe1, value);
            }
        }
        #endregion

        #region Property - PushNachrichtAnReisenden

        private bool _pushNachrichtAnReisenden = false;

        public bool PushNachrichtAnReisenden
        {
            get
            {
                return _pushNachrichtAnReisenden;
            }

            set
            {
                SetProperty(ref _pushNachrichtAnReisenden, value);
            }
        }
        #endregion

        #region Property - FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr

        /// <summary>
        /// Group number for stage 1. CopyFrom copies it as is, while CopyWorkflow replaces it on
        /// the copy with the value from GetMappedGruppenLfdNr.
        /// </summary>
        private int _fkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = 0;

        public int FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr;
            }

            set
            {
                SetProperty(ref _fkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr, value);
            }
        }
        #endregion

        #region Property - GenehmigungenParallelAnfragen

        /// <summary>
        /// GenehmigungenParallelAnfragen, KeineGenehmigungErforderlich and the two ...Erforderlich
        /// flags are stored side by side with no check here that they agree. For example,
        /// KeineGenehmigungErforderlich and Genehmigung1Erforderlich can both be true.
        /// </summary>
        private bool _genehmigungenParallelAnfragen = false;

        public bool GenehmigungenParallelAnfragen
        {
            get
            {
                return _genehmigungenParallelAnfragen;
            }

            set
            {
                SetProperty(ref _genehmigungenParallelAnfragen, value);
            }
        }
        #endregion

        #region Property - KeineGenehmigungErforderlich

        private bool _keineGenehmigungErforderlich = false;

        public bool KeineGenehmigungErforderlich
        {
            get
            {
                return _keineGenehmigungErforderlich;
            }

            set
            {
                SetProperty(ref _keineGenehmigungErforderlich, value);
            }
        }
        #endregion

        #region Property - PushNachrichtAnGenehmigung1

        private bool _pushNachrichtAnGenehmigung1 = false;

        public bool PushNachrichtAnGenehmigung1
        {
            get
            {
                return _pushNachrichtAnGenehmigung1;
            }

            set
            {
                SetProperty(ref _pushNachrichtAnGenehmigung1, value);
            }
        }
        #endregion
        
        #region Property - Genehmigung1Erforderlich

        private bool _genehmigung1Erforderlich = false;

        public bool Genehmigung1Erforderlich
        {
            get
            {
                return _genehmigung1Erforderlich;
            }

            set
            {
                SetProperty(ref _genehmigung1Erforderlich, value);
            }
        }
        #endregion

        #region Property - IsManuelleFestschreibungErforderlich

        private bool _isManuelleFestschreibungErforderlich = false;

        public bool IsManuelleFestschreibungErforderlich
        {
            get
            {
                return _isManuelleFestschreibungErforderlich;
            }

            set
            {
                SetProperty(ref _isManuelleFestschreibungErforderlich, value);
            }
        }
        #endregion

        #region Property - BezeichnungStufe2

        /// <summary>
        /// The stage-2 name follows the same rules as BezeichnungStufe1: null until Clear runs,
        /// then always replaced by a new object in Clear and CopyFrom.
        /// </summary>
        private BindableBaseBezeichnung _bezeichnungStufe2 = null;

        public BindableBaseBezeichnung BezeichnungStufe2
        {
            get
            {
                return _bezeichnungStufe2;
            }

            set
            {
                SetProperty(ref _bezeichnungStufe2, value);
            }
        }
        #endregion

        #region Property - PushNachrichtAnGenehmigung2

        private bool _pushNachrichtAnGenehmigung2 = false;

        public bool PushNachrichtAnGenehmigung2
        {
            get
            {
                return _pushNachrichtAnGenehmigung2;
            }

            set
            {
                SetProperty(ref _pushNachrichtAnGenehmigung2, value);
            }
        }
        #endregion

        #region Property - FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr

        /// <summary>
        /// Group number for stage 2, remapped by CopyWorkflow alongside the stage-1 number.
        /// </summary>
        private int _fkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = 0;

        public int FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr;
            }

            set
            {
                SetProperty(ref _fkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr, value);
            }
        }
        #endregion

        #region Property - Genehmigung2Erforderlich

        private bool _genehmigung2Erforderlich = false;

        public bool Genehmigung2Erforderlich
        {
            get
            {
                return _genehmigung2Erforderlich;
            }

            set
            {
                SetProperty(ref _genehmigung2Erforderlich, value);
            }
        }
        #endregion

        public DataWorkflowReisekostenabrechnung() : base()
        {
            Category = eWorkflowCategory.Reisekostenabrechnung;
            // No object has to be created before Clear here, because Clear assigns both stage
            // names itself instead of calling methods on existing ones.
            Clear();
        }

        /// <summary>
        /// Resets the base part, gives each stage a fresh empty name object, and sets both group
        /// numbers to 0 and every flag to false. Because the name objects are replaced rather than
        /// emptied, code still holding the old BezeichnungStufe1 or BezeichnungStufe2 keeps the old
        /// text.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();
            BezeichnungStufe1 = new BindableBaseBezeichnung();
            BezeichnungStufe2 = new BindableBaseBezeichnung();
    
            FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = 0;
            FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = 0;

            Genehmigung1Erforderlich = false;
            Genehmigung2Erforderlich = false;
            GenehmigungenParallelAnfragen = false;
            IsManuelleFestschreibungErforderlich = false;
            KeineGenehmigungErforderlich = false;
            PushNachrichtAnReisenden = false;
            PushNachrichtAnGenehmigung1 = false;
            PushNachrichtAnGenehmigung2 = false;
        }

        /// <summary>
        /// A null source clears instead of copying. Otherwise the base fields are copied first
        /// through base.CopyFrom, then this class's own values.
        /// </summary>
        public void CopyFrom(DataWorkflowReisekostenabrechnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            // Both stage names are copied as new instances, so editing a name on the copy does not
            // change the source template.
            BezeichnungStufe1 = new BindableBaseBezeichnung();
            BezeichnungStufe1.CopyFrom(source.BezeichnungStufe1);
            BezeichnungStufe2 = new BindableBaseBezeichnung();
            BezeichnungStufe2.CopyFrom(source.BezeichnungStufe2);
            // Group numbers are copied unmapped here. Only CopyWorkflow translates them for
            // another Mandant.
            FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = source.FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr;
            FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = source.FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr;
            Genehmigung1Erforderlich = source.Genehmigung1Erforderlich;
            Genehmigung2Erforderlich = source.Genehmigung2Erforderlich;
            GenehmigungenParallelAnfragen = source.GenehmigungenParallelAnfragen;
            IsManuelleFestschreibungErforderlich = source.IsManuelleFestschreibungErforderlich;
            KeineGenehmigungErforderlich = source.KeineGenehmigungErforderlich;
            PushNachrichtAnReisenden = source.PushNachrichtAnReisenden;
            PushNachrichtAnGenehmigung1 = source.PushNachrichtAnGenehmigung1;
            PushNachrichtAnGenehmigung2 = source.PushNachrichtAnGenehmigung2;
        }

        /// <summary>
        /// Builds a copy for targetMandantLfdNr through CreateCopyForMandant. The first lambda
        /// copies everything via CopyFrom(this), and mappingTuples and skipMapping are passed
        /// through unchanged.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant<DataWorkflowReisekostenabrechnung>(this, targetMandantLfdNr, w =>
            {
                w.CopyFrom(this);
            }, mappingTuples, skipMapping, nw =>
            {
                // The two approval group numbers are the only values remapped. They are read from
                // this source template and written to nw, while the stage names and flags stay as
                // CopyFrom set them.
                nw.FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr);
                nw.FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr);
            });
        }
    }
}
