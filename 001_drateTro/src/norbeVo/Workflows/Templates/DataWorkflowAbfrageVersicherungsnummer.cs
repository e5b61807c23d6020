/*
 * Holds the settings of the AbfrageVersicherungsnummer template on top of the shared workflow
 * fields: five flags, one Funktionsmatrix group number, and a retry count and interval for send
 * errors. Clear takes the retry values from two public static fields, while CopyFrom copies
 * whatever the source holds. CopyWorkflow copies the template to another mandant through
 * CreateCopyForMandant and remaps the group number unless skipMapping is set.
 */
using System;
using System.Collections.Generic;
using privoRo.WorkflowsShared.Templates;

namespace norbeVo.Workflows.Templates
{
    /// <summary>
    /// IWorkflowCopyable is required here, because CreateCopyForMandant throws for a source that
    /// lacks it.
    /// </summary>
    public class DataWorkflowAbfrageVersicherungsnummer : DataWorkflow, IWorkflowCopyable, IWorkflowDataExchange
    {
        /// <summary>
        /// Both statics are mutable and are read each time Clear runs, so changing them alters the
        /// defaults given by every later Clear. With the values 5 and 1, Clear sets 5 attempts and
        /// an interval of TimeSpan.FromHours(1), which is one hour.
        /// </summary>
        public static int DefaultAnzahlDerSendeversucheBeiSendefehler = 5;
        /// <summary>
        /// The interval is given in whole hours, and Clear converts it with TimeSpan.FromHours.
        /// </summary>
        public static int AutomatischeWiederholungIntervalStundenBeiSendefehler = 1;

        #region Ctor/Initialization

        public DataWorkflowAbfrageVersicherungsnummer()
        {
            Category = eWorkflowCategory.AbfrageVersicherungsnummer; 
            Clear();
        }

        /// <summary>
        /// Resets the base fields first, then sets the flags to false, the group to 0 and the two
        /// retry settings from the statics.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();
            
            ZustaendigBenachrichtigungBeiRueckmeldung = false;
            ZustaendigPushNachrichtBeiRueckmeldung = false;
            ErstellerBenachrichtigungBeiRueckmeldung = false;
            ErstellerPushBenachrichtigungBeiRueckmeldung = false;

            FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = default;
            AnzahlDerSendeversucheBeiSendefehler = DefaultAnzahlDerSendeversucheBeiSendefehler;
            AutomatischeWiederholungIntervalBeiSendefehler = TimeSpan.FromHours(AutomatischeWiederholungIntervalStundenBeiSendefehler);

            IsFuerAbfrageOhneSofortmeldung = false;

            NoDataExchange = false;
        }

        /// <summary>
        /// A null source falls back to Clear instead of copying. The retry values are copied as
        /// stored, so a template with 3 attempts keeps 3 rather than taking the static default.
        /// </summary>
        public void CopyFrom(DataWorkflowAbfrageVersicherungsnummer source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            ZustaendigBenachrichtigungBeiRueckmeldung = source.ZustaendigBenachrichtigungBeiRueckmeldung;
            ZustaendigPushNachrichtBeiRueckmeldung = source.ZustaendigPushNachrichtBeiRueckmeldung;
            ErstellerBenachrichtigungBeiRueckmeldung = source.ErstellerBenachrichtigungBeiRueckmeldung;
            ErstellerPushBenachrichtigungBeiRueckmeldung = source.ErstellerPushBenachrichtigungBeiRueckmeldung;
            FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = source.FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
            AnzahlDerSendeversucheBeiSendefehler = source.AnzahlDerSendeversucheBeiSendefehler;
            AutomatischeWiederholungIntervalBeiSendefehler = source.AutomatischeWiederholungIntervalBeiSendefehler;

            IsFuerAbfrageOhneSofortmeldung = source.IsFuerAbfrageOhneSofortmeldung;

            NoDataExchange = source.NoDataExchange;
        }

        #endregion

        /// <summary>
        /// skipMapping defaults to false here, so a call that omits it remaps the group. The
        /// mapping callback reads the group from this template, not from the copy, and both hold
        /// the same value after CopyFrom. Example: the pair (2, 8) turns group 2 into 8, while
        /// group 6 with no pair becomes 0.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant(this, targetMandantLfdNr, w => w.CopyFrom(this), mappingTuples, skipMapping, 
                nw => { nw.FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr); });
        }

        #region Properties

        private bool _isFuerAbfrageOhneSofortmeldung;

        public bool IsFuerAbfrageOhneSofortmeldung
        {
            get => _isFuerAbfrageOhneSofortmeldung;
            set => SetProperty(ref _isFuerAbfrageOhneSofortmeldung, value);
        }
        private bool _zustaendigBenachrichtigungBeiRueckmeldung;

        public bool ZustaendigBenachrichtigungBeiRueckmeldung
        {
            get => _zustaendigBenachrichtigungBeiRueckmeldung;
            set => SetProperty(ref _zustaendigBenachrichtigungBeiRueckmeldung, value);
        }

        private bool _zustaendigPushNachrichtBeiRueckmeldung;
        public bool ZustaendigPushNachrichtBeiRueckmeldung
        {
            get => _zustaendigPushNachrichtBeiRueckmeldung;
            set => SetProperty(ref _zustaendigPushNachrichtBeiRueckmeldung, value);
        }

        private bool _erstellerBenachrichtigungBeiRueckmeldung;

        public bool ErstellerBenachrichtigungBeiRueckmeldung
        {
            get => _erstellerBenachrichtigungBeiRueckmeldung;
            set => SetProperty(ref _erstellerBenachrichtigungBeiRueckmeldung, value);
        }

        private bool _erstellerPushBenachrichtigungBeiRueckmeldung;
        public bool ErstellerPushBenachrichtigungBeiRueckmeldung
        {
            get => _erstellerPushBenachrichtigungBeiRueckmeldung;
            set => SetProperty(ref _erstellerPushBenachrichtigungBeiRueckmeldung, value);
        }

        private int _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;

        public int FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr
        {
            get => _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
            set => SetProperty(ref _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr, value);
        }

        private int anzahlDerSendeversucheBeiSendefehler;

        public int AnzahlDerSendeversucheBeiSendefehler
        {
            get => anzahlDerSendeversucheBeiSendefehler;
            set => SetProperty(ref anzahlDerSendeversucheBeiSendefehler, value);
        }

        private TimeSpan _automatischeWiederholungIntervalBeiSendefehler;

        public TimeSpan AutomatischeWiederholungIntervalBeiSendefehler
        {
            get => _automatischeWiederholungIntervalBeiSendefehler;
            set => SetProperty(ref _automatischeWiederholungIntervalBeiSendefehler, value);
        }

        #endregion

        #region IWorkflowDataExchange Members

        private bool _noDataExchange;

        public bool NoDataExchange
        {
            get => _noDataExchange;
            set => SetProperty(ref _noDataExchange, value);
        }

        #endregion
    }
}
