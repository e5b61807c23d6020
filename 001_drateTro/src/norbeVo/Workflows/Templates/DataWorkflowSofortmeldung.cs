/*
 * Holds the settings of one Sofortmeldung workflow template on top of the DataWorkflow base. These
 * are twelve notification and push flags for three recipient groups (Zustaendig, Mitarbeiter,
 * Ersteller) on two events (Rueckmeldung, Versendung), plus a group number, retry settings for
 * send failures and NoDataExchange. Clear resets all sixteen of these properties and CopyFrom
 * copies them from another instance after base.CopyFrom. CopyWorkflow reuses CopyFrom to build a
 * copy for another Mandant, then remaps the group number. Every setter stores its value through
 * SetProperty into a private backing field.
 */
using System;
using System.Collections.Generic;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowSofortmeldung : DataWorkflow, IWorkflowCopyable, IWorkflowTemplate, privoRo.Global.IBaseBezeichnung, privoRo.WorkflowsShared.Templates.IWorkflowDataExchange
    {
        #region Constructor

        /// <summary>
        /// The constructor fixes Category to Sofortmeldung before Clear runs. Clear does not assign
        /// Category itself.
        /// </summary>
        public DataWorkflowSofortmeldung()
        {
            Category = eWorkflowCategory.Sofortmeldung;
            Clear();
        }

        #endregion

        #region Methoden

        public void Clear()
        {
            ClearWorkflow();       // Alle Basisfelder auf default

            ZustaendigBenachrichtigungBeiRueckmeldung = false;
            ZustaendigPushNachrichtBeiRueckmeldung = false;
            MitarbeiterBenachrichtigungBeiRueckmeldung = false;
            MitarbeiterPushNachrichtBeiRueckmeldung = false;
            ErstellerBenachrichtigungBeiRueckmeldung = false;
            ErstellerPushNachrichtBeiRueckmeldung = false;
            ZustaendigBenachrichtigungBeiVersendung = false;
            MitarbeiterBenachrichtigungBeiVersendung = false;
            ErstellerBenachrichtigungBeiVersendung = false;
            ZustaendigPushNachrichtBeiVersendung = false;
            MitarbeiterPushNachrichtBeiVersendung = false;
            ErstellerPushNachrichtBeiVersendung = false;
            FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = 0;
            // The static default is read at call time. With its initial value 5, a cleared
            // instance gets 5 send attempts. Changing the static later affects only instances
            // cleared after the change.
            AnzahlDerSendeversucheBeiSendefehler = DefaultAnzahlDerSendeversucheBeiSendefehler;
            // TimeSpan.FromHours(1) gives a one-hour interval. The static holds an int, so this
            // default can only be a whole number of hours.
            AutomatischeWiederholungIntervalBeiSendefehler = TimeSpan.FromHours(AutomatischeWiederholungIntervalStundenBeiSendefehler);
            NoDataExchange = false;
        }


        /// <summary>
        /// A null source resets this instance to the cleared state instead of throwing, so
        /// CopyFrom(null) has the same effect as Clear().
        /// </summary>
        public void CopyFrom(DataWorkflowSofortmeldung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Base fields are copied first. The sixteen assignments below cover every property
            // this class declares, so a new property needs a line here, a line in Clear and a
            // backing field.
            base.CopyFrom(source);
            ZustaendigBenachrichtigungBeiRueckmeldung = source.ZustaendigBenachrichtigungBeiRueckmeldung;
            ZustaendigPushNachrichtBeiRueckmeldung = source.ZustaendigPushNachrichtBeiRueckmeldung;
            MitarbeiterBenachrichtigungBeiRueckmeldung = source.MitarbeiterBenachrichtigungBeiRueckmeldung;
            MitarbeiterPushNachrichtBeiRueckmeldung = source.MitarbeiterPushNachrichtBeiRueckmeldung;
            ErstellerBenachrichtigungBeiRueckmeldung = source.ErstellerBenachrichtigungBeiRueckmeldung;
            ErstellerPushNachrichtBeiRueckmeldung = source.ErstellerPushNachrichtBeiRueckmeldung;
            FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = source.FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
            AnzahlDerSendeversucheBeiSendefehler = source.AnzahlDerSendeversucheBeiSendefehler;
            AutomatischeWiederholungIntervalBeiSendefehler = source.AutomatischeWiederholungIntervalBeiSendefehler;
            ZustaendigBenachrichtigungBeiVersendung = source.ZustaendigBenachrichtigungBeiVersendung;
            MitarbeiterBenachrichtigungBeiVersendung = source.MitarbeiterBenachrichtigungBeiVersendung;
            ErstellerBenachrichtigungBeiVersendung = source.ErstellerBenachrichtigungBeiVersendung;
            ZustaendigPushNachrichtBeiVersendung = source.ZustaendigPushNachrichtBeiVersendung;
            MitarbeiterPushNachrichtBeiVersendung = source.MitarbeiterPushNachrichtBeiVersendung;
            ErstellerPushNachrichtBeiVersendung = source.ErstellerPushNachrichtBeiVersendung;
            NoDataExchange = source.NoDataExchange;
        }

        /// <summary>
        /// Builds a copy of this template for the Mandant targetMandantLfdNr; skipMapping is passed
        /// on unchanged. The first delegate fills the new workflow with all settings of this
        /// instance. The second replaces the copied group number with the value
        /// GetMappedGruppenLfdNr returns for it from mappingTuples. If both delegates run, the
        /// first must run before the second, or CopyFrom would overwrite the mapped number.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant(this, targetMandantLfdNr, w => w.CopyFrom(this), mappingTuples, skipMapping,

                nw =>
                {
                    // The lookup uses this source instance's group number, not nw's, so it always
                    // starts from the original value.
                    nw.FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr);
                });
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Backing field for NoDataExchange, whose property is declared after the region.
        /// </summary>
        private bool _noDataExchange;
        public bool ZustaendigBenachrichtigungBeiRueckmeldung
        {
            get => _zustaendigBenachrichtigungBeiRueckmeldung;
            set => SetProperty(ref _zustaendigBenachrichtigungBeiRueckmeldung, value);
        }

        public bool ZustaendigPushNachrichtBeiRueckmeldung
        {
            get => _zustaendigPushNachrichtBeiRueckmeldung;
            set => SetProperty(ref _zustaendigPushNachrichtBeiRueckmeldung, value);
        }

        public bool MitarbeiterBenachrichtigungBeiRueckmeldung
        {
            get => _mitarbeiterBenachrichtigungBeiRueckmeldung;
            set => SetProperty(ref _mitarbeiterBenachrichtigungBeiRueckmeldung, value);
        }

        public bool ErstellerBenachrichtigungBeiRueckmeldung
        {
            get => _erstellerBenachrichtigungBeiRueckmeldung;
            set => SetProperty(ref _erstellerBenachrichtigungBeiRueckmeldung, value);
        }

        public bool ErstellerPushNachrichtBeiRueckmeldung
        {
            get => _erstellerPushNachrichtBeiRueckmeldung;
            set => SetProperty(ref _erstellerPushNachrichtBeiRueckmeldung, value);
        }

        public bool MitarbeiterPushNachrichtBeiRueckmeldung
        {
            get => _mitarbeiterPushNachrichtBeiRueckmeldung;
            set => SetProperty(ref _mitarbeiterPushNachrichtBeiRueckmeldung, value);
        }


        /// <summary>
        /// Clear sets this to 0. It is the only value CopyWorkflow remaps for the target Mandant.
        /// </summary>
        public int FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr
        {
            get => _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
            set => SetProperty(ref _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr, value);
        }

        /// <summary>
        /// This and the static below are shared by all instances and read only by Clear. CopyFrom
        /// and existing instances keep their own per-instance values.
        /// </summary>
        public static int DefaultAnzahlDerSendeversucheBeiSendefehler = 5;
        public static int AutomatischeWiederholungIntervalStundenBeiSendefehler = 1;

        public int AnzahlDerSendeversucheBeiSendefehler
        {
            get => anzahlDerSendeversucheBeiSendefehler;
            set => SetProperty(ref anzahlDerSendeversucheBeiSendefehler, value);
        }

        /// <summary>
        /// A value type, so the assignment in CopyFrom leaves source and copy independent.
        /// </summary>
        public TimeSpan AutomatischeWiederholungIntervalBeiSendefehler
        {
            get => _automatischeWiederholungIntervalBeiSendefehler;
            set => SetProperty(ref _automatischeWiederholungIntervalBeiSendefehler, value);
        }


        public bool ZustaendigBenachrichtigungBeiVersendung
        {
            get => _zustaendigBenachrichtigungBeiVersendung;
            set => SetProperty(ref _zustaendigBenachrichtigungBeiVersendung, value);
        }

        public bool MitarbeiterBenachrichtigungBeiVersendung
        {
            get => _mitarbeiterBenachrichtigungBeiVersendung;
            set => SetProperty(ref _mitarbeiterBenachrichtigungBeiVersendung, value);
        }

        public bool ZustaendigPushNachrichtBeiVersendung
        {
            get => _zustaendigPushNachrichtBeiVersendung;
            set => SetProperty(ref _zustaendigPushNachrichtBeiVersendung, value);
        }

        public bool MitarbeiterPushNachrichtBeiVersendung
        {
            get => _mitarbeiterPushNachrichtBeiVersendung;
            set => SetProperty(ref _mitarbeiterPushNachrichtBeiVersendung, value);
        }


        public bool ErstellerBenachrichtigungBeiVersendung
        {
            get => _erstellerBenachrichtigungBeiVersendung;
            set => SetProperty(ref _erstellerBenachrichtigungBeiVersendung, value);
        }

        public bool ErstellerPushNachrichtBeiVersendung
        {
            get => _erstellerPushNachrichtBeiVersendung;
            set => SetProperty(ref _erstellerPushNachrichtBeiVersendung, value);
        }
        #endregion

        /// <summary>
        /// Clear resets this to false and CopyFrom copies it, like the notification flags.
        /// </summary>
        public bool NoDataExchange { get => _noDataExchange; set => SetProperty(ref _noDataExchange, value); }

        /// <summary>
        /// Backing fields for the properties above. Each is written only through SetProperty in its
        /// matching setter.
        /// </summary>
        private bool _mitarbeiterPushNachrichtBeiRueckmeldung;
        private int _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
        private int anzahlDerSendeversucheBeiSendefehler;
        private TimeSpan _automatischeWiederholungIntervalBeiSendefehler;
        private bool _mitarbeiterBenachrichtigungBeiRueckmeldung;
        private bool _erstellerBenachrichtigungBeiRueckmeldung;
        private bool _zustaendigPushNachrichtBeiRueckmeldung;
        private bool _zustaendigBenachrichtigungBeiRueckmeldung;
        private bool _erstellerPushNachrichtBeiRueckmeldung;
        private bool _zustaendigBenachrichtigungBeiVersendung;
        private bool _mitarbeiterBenachrichtigungBeiVersendung;
        private bool _zustaendigPushNachrichtBeiVersendung;
        private bool _mitarbeiterPushNachrichtBeiVersendung;
        private bool _erstellerPushNachrichtBeiVersendung;
        private bool _erstellerBenachrichtigungBeiVersendung;


    }
}
