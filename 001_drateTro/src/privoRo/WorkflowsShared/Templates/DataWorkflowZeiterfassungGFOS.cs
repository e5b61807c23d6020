/*
 * Workflow template for GFOS time tracking: besides the inherited workflow data it holds a daily
 * closing time and a list of per-event settings, each a nested DataWorkflowEreignisGfos with
 * notification flags, function-matrix groups, a balance range, an overtime limit and field ids.
 * Clear and CopyFrom on the outer class delegate the inherited part to ClearWorkflow and
 * base.CopyFrom, then handle the list, where CopyFrom builds fresh event objects. CopyWorkflow
 * hands a copy callback to CreateCopyForMandant to produce a version for another client.
 */
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.WorkflowsShared.Templates
{
    public class DataWorkflowZeiterfassungGFOS : DataWorkflow, IWorkflowCopyable, IWorkflowTemplate
    {
        /// <summary>
        /// Settings for one event of the workflow, tagged with its ZeiterfassungWorkflow kind; its
        /// name part comes from BindableBaseBezeichnung and every other setter goes through
        /// SetProperty.
        /// </summary>
        public class DataWorkflowEreignisGfos : BindableBaseBezeichnung
        {
            private bool _isPushNachrichtBearbeiter1;
            private bool _isPushNachrichtBearbeiter2;
            private bool _isPushNachrichtMitarbeiter;
            private bool _isGenehmigungParallelAnfragen;
            private bool _isUeberstundenauszahlungBeiNegativemSaldoMoeglich;
            private int _fkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr;
            private int _fkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr;
            private int _tagMitarbeiteranfrageUeberstundenauszahlung;
            private decimal _saldoVon;
            private decimal _saldoBis;
            private string _bezeichnungZeitkonto;
            private MyGlobalEnums.eZeiterfassungWorkflow _zeiterfassungWorkflow;
            private Guid _idFeldUeberstunden;
            private Guid _idFeldUeberstundenJaehrlich;
            private Guid _idFeldStundenStundenlohn;
            private decimal _grenzeUeberstundenJaehrlich;

            public DataWorkflowEreignisGfos() : base()
            {
                Clear();
            }
            /// <summary>
            /// Clears the inherited name through ClearBezeichnung, then sets the kind to Unbekannt,
            /// every flag to false, every number to 0, the label to an empty string and the three
            /// field ids to Guid.Empty.
            /// </summary>
            public void Clear()
            {
                ClearBezeichnung();
                ZeiterfassungWorkflow = MyGlobalEnums.eZeiterfassungWorkflow.Unbekannt;
                IsPushNachrichtBearbeiter1 = false;
                IsPushNachrichtBearbeiter2 = false;
                IsPushNachrichtMitarbeiter = false;
                IsGenehmigungParallelAnfragen = false;
                IsUeberstundenauszahlungBeiNegativemSaldoMoeglich = false;
                FkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr = 0;
                FkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr = 0;
                SaldoVon = 0;
                SaldoBis = 0;
                BezeichnungZeitkonto = "";
                TagMitarbeiteranfrageUeberstundenauszahlung = 0;
                IdFeldUeberstunden = Guid.Empty; ;
                IdFeldUeberstundenJaehrlich = Guid.Empty; ;
                IdFeldStundenStundenlohn = Guid.Empty; ;
                GrenzeUeberstundenJaehrlich = 0;
            }
            /// <summary>
            /// The null check comes before base.CopyFrom, so a null source resets the name part as
            /// well through Clear. Otherwise each of the sixteen own fields is copied by value;
            /// none of them refers to a mutable object.
            /// </summary>
            public void CopyFrom(DataWorkflowEreignisGfos source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                base.CopyFrom(source);
                ZeiterfassungWorkflow = source.ZeiterfassungWorkflow;
                IsPushNachrichtMitarbeiter = source.IsPushNachrichtMitarbeiter;
                IsPushNachrichtBearbeiter1 = source.IsPushNachrichtBearbeiter1;
                IsPushNachrichtBearbeiter2 = source.IsPushNachrichtBearbeiter2;
                IsGenehmigungParallelAnfragen = source.IsGenehmigungParallelAnfragen;
                IsUeberstundenauszahlungBeiNegativemSaldoMoeglich = source.IsUeberstundenauszahlungBeiNegativemSaldoMoeglich;
                FkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr = source.FkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr;
                FkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr = source.FkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr;
                SaldoVon = source.SaldoVon;
                SaldoBis = source.SaldoBis;
                BezeichnungZeitkonto = source.BezeichnungZeitkonto;
                TagMitarbeiteranfrageUeberstundenauszahlung = source.TagMitarbeiteranfrageUeberstundenauszahlung;
                IdFeldUeberstunden = source.IdFeldUeberstunden;
                IdFeldUeberstundenJaehrlich = source.IdFeldUeberstundenJaehrlich;
                IdFeldStundenStundenlohn = source.IdFeldStundenStundenlohn;
                GrenzeUeberstundenJaehrlich = source.GrenzeUeberstundenJaehrlich;
            }

            public bool IsPushNachrichtBearbeiter1
            {
                get { return _isPushNachrichtBearbeiter1; }
                set { SetProperty(ref _isPushNachrichtBearbeiter1, value); }
            }
            public bool IsPushNachrichtBearbeiter2
            {
                get { return _isPushNachrichtBearbeiter2; }
                set { SetProperty(ref _isPushNachrichtBearbeiter2, value); }
            }
            public bool IsPushNachrichtMitarbeiter
            {
                get { return _isPushNachrichtMitarbeiter; }
                set { SetProperty(ref _isPushNachrichtMitarbeiter, value); }
            }
            public bool IsGenehmigungParallelAnfragen
            {
                get { return _isGenehmigungParallelAnfragen; }
                set { SetProperty(ref _isGenehmigungParallelAnfragen, value); }
            }
            public bool IsUeberstundenauszahlungBeiNegativemSaldoMoeglich
            {
                get { return _isUeberstundenauszahlungBeiNegativemSaldoMoeglich; }
                set { SetProperty(ref _isUeberstundenauszahlungBeiNegativemSaldoMoeglich, value); }
            }
            /// <summary>
            /// Function-matrix group number; Clear sets it to 0 and this class does not check it
            /// against any group list.
            /// </summary>
            public int FkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr
            {
                get { return _fkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr; }
                set { SetProperty(ref _fkZustaendigBearbeiter1FunktionMatrixGruppeLfdNr, value); }
            }
            public int FkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr
            {
                get { return _fkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr; }
                set { SetProperty(ref _fkZustaendigBearbeiter2FunktionMatrixGruppeLfdNr, value); }
            }
            /// <summary>
            /// Lower end of the balance range; neither setter relates SaldoVon to SaldoBis, so a
            /// range with SaldoVon above SaldoBis is stored as given.
            /// </summary>
            public decimal SaldoVon
            {
                get { return _saldoVon; }
                set { SetProperty(ref _saldoVon, value); }
            }
            public decimal SaldoBis
            {
                get { return _saldoBis; }
                set { SetProperty(ref _saldoBis, value); }
            }
            public string BezeichnungZeitkonto
            {
                get { return _bezeichnungZeitkonto; }
                set { SetProperty(ref _bezeichnungZeitkonto, value); }
            }
            public int TagMitarbeiteranfrageUeberstundenauszahlung
            {
                get { return _tagMitarbeiteranfrageUeberstundenauszahlung; }
                set { SetProperty(ref _tagMitarbeiteranfrageUeberstundenauszahlung, value); }
            }
            /// <summary>
            /// Guid.Empty after Clear; the three field ids are copied as values, so a copy refers
            /// to the same fields as its source.
            /// </summary>
            public Guid IdFeldUeberstunden
            {
                get { return _idFeldUeberstunden; }
                set { SetProperty(ref _idFeldUeberstunden, value); }
            }
            public Guid IdFeldUeberstundenJaehrlich
            {
                get { return _idFeldUeberstundenJaehrlich; }
                set { SetProperty(ref _idFeldUeberstundenJaehrlich, value); }
            }
            public MyGlobalEnums.eZeiterfassungWorkflow ZeiterfassungWorkflow
            {
                get { return _zeiterfassungWorkflow; }
                set { SetProperty(ref _zeiterfassungWorkflow, value); }
            }

            public Guid IdFeldStundenStundenlohn
            {
                get { return _idFeldStundenStundenlohn; }
                set { SetProperty(ref _idFeldStundenStundenlohn, value); }
            }
            public decimal GrenzeUeberstundenJaehrlich
            {
                get { return _grenzeUeberstundenJaehrlich; }
                set { SetProperty(ref _grenzeUeberstundenJaehrlich, value); }
            }
        }

        #region Properties
        /// <summary>
        /// Daily closing time held as a decimal; Clear sets 0 and CopyFrom copies it unchanged.
        /// </summary>
        private decimal _uhrzeitTagesabschlussGfos;
        public decimal UhrzeitTagesabschlussGfos { get { return _uhrzeitTagesabschlussGfos; } set { SetProperty(ref _uhrzeitTagesabschlussGfos, value); } }
        /// <summary>
        /// Plain auto-property without change notification, so editing or replacing the list raises
        /// nothing through SetProperty. Clear and CopyFrom empty and refill the existing list
        /// rather than replace it.
        /// </summary>
        public List<DataWorkflowEreignisGfos> EreignisseGfos { get; set; }

        #endregion

        #region Constructors
        public DataWorkflowZeiterfassungGFOS() : base()
        {
            // Must run before Clear, which calls EreignisseGfos.Clear() and would throw a
            // NullReferenceException on a null list.
            EreignisseGfos = new();

            Category = eWorkflowCategory.ZeiterfassungGFOS;

            Clear();
        }
        #endregion

        #region Clear / Copy / Compare
        /// <summary>
        /// Inherited workflow fields are reset by ClearWorkflow; the event list is emptied in
        /// place.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();
            EreignisseGfos.Clear();
            UhrzeitTagesabschlussGfos = 0;
        }
        /// <summary>
        /// A null source clears instead of copying. Otherwise base.CopyFrom takes the inherited
        /// part, then the closing time and the events follow.
        /// </summary>
        public void CopyFrom(DataWorkflowZeiterfassungGFOS source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Basisklasse kopieren
            base.CopyFrom(source);

            // Event-Objecte kopieren
            UhrzeitTagesabschlussGfos = source.UhrzeitTagesabschlussGfos;
            // Emptying first keeps events from piling up across repeated copies. Each source event
            // is copied into a new object, so the lists share no entries: with two source events
            // this list ends with two new objects of equal values, and editing one leaves the
            // source unchanged. A null entry in the source list becomes a cleared default event
            // through the nested CopyFrom.
            EreignisseGfos.Clear();
            foreach (DataWorkflowEreignisGfos dataWorkflowEreignisGfosSource in source.EreignisseGfos)
            {
                DataWorkflowEreignisGfos dataWorkflowEreignisGfosNew = new();
                dataWorkflowEreignisGfosNew.CopyFrom(dataWorkflowEreignisGfosSource);
                EreignisseGfos.Add(dataWorkflowEreignisGfosNew);
            }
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
            // Passes this workflow, the target client number, the mapping tuples and skipMapping
            // to CreateCopyForMandant, plus a callback that copies this instance into the new
            // workflow w. The final callback is empty, so this class adds no client-specific
            // change to the copy. The new modifier hides the inherited CopyWorkflow of the same
            // signature.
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
