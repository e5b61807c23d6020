using System;

namespace norbeVo.Workflows.Templates {

    /// <summary>
    /// Workflow-Template für die Arbeitsunfähigkeitsbescheinigung.
    /// </summary>
    public class DataWorkflowEau : DataWorkflow {

        /// <summary>
        /// These statics are mutable and read by every later Clear, so changing one alters the
        /// defaults for all templates created or reset afterwards, while existing instances keep
        /// their values.
        /// </summary>
        public static int DefaultWorkflowBeendenWennElektronischeAuNichtVorliegtNachTagen = 30;
        public static int DefaultAnzahlDerSendeversucheBeiSendefehler = 5;
        /// <summary>
        /// This is a count of hours, not a TimeSpan; Clear turns it into one, so the default of 1
        /// becomes a one-hour wait between send attempts.
        /// </summary>
        public static int AutomatischeWiederholungIntervalStundenBeiSendefehler = 1;

        /// <summary>
        /// Category is set first and Clear then applies all defaults, so a new instance starts with
        /// 30 days, 5 send attempts and a one-hour retry wait.
        /// </summary>
        public DataWorkflowEau() {
            Category = eWorkflowCategory.Eau;
            Clear();
        }


        /// <summary>
        /// Initialisiert alle Eigenschaften auf die Standardwerte
        /// </summary>
        public void Clear() {
            ClearWorkflow();
            ZustaendigBenachrichtigungBeiRueckmeldung = false;
            ZustaendigPushNachrichtBeiRueckmeldung = false;
            MitarbeiterBenachrichtigungBeiRueckmeldung = false;
            MitarbeiterPushNachrichtBeiRueckmeldung = false;
            FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = 0;
            WorkflowBeendenWennElektronischeAuNichtVorliegtNachTagen = DefaultWorkflowBeendenWennElektronischeAuNichtVorliegtNachTagen;
            AnzahlDerSendeversucheBeiSendefehler = DefaultAnzahlDerSendeversucheBeiSendefehler;
            // With the default of 1 this gives TimeSpan.FromHours(1), that is 01:00:00; a value of
            // 0 would mean a retry with no wait.
            AutomatischeWiederholungIntervalBeiSendefehler = TimeSpan.FromHours(AutomatischeWiederholungIntervalStundenBeiSendefehler);
            IsFuerAbfrageOhneArbeitsunfaegkeit = false;
        }

        /// <summary>
        /// Übernimmt die Werte in diese Instanz
        /// </summary> 
        /// <param name="source"></param>
        public void CopyFrom(DataWorkflowEau source) {
            // A null source resets everything to defaults, including the static defaults for days,
            // attempts and retry interval, rather than keeping the current values.
            if(source == null) {
                Clear();
                return;
            }

            // The base values are copied first; every field of this class has to be listed below
            // as well, or a copy would silently keep the target's old value for it.
            base.CopyFrom(source);

            ZustaendigBenachrichtigungBeiRueckmeldung = source.ZustaendigBenachrichtigungBeiRueckmeldung;
            ZustaendigPushNachrichtBeiRueckmeldung = source.ZustaendigPushNachrichtBeiRueckmeldung;
            MitarbeiterBenachrichtigungBeiRueckmeldung = source.MitarbeiterBenachrichtigungBeiRueckmeldung;
            MitarbeiterPushNachrichtBeiRueckmeldung = source.MitarbeiterPushNachrichtBeiRueckmeldung;
            FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr = source.FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
            WorkflowBeendenWennElektronischeAuNichtVorliegtNachTagen = source.WorkflowBeendenWennElektronischeAuNichtVorliegtNachTagen;
            AnzahlDerSendeversucheBeiSendefehler = source.AnzahlDerSendeversucheBeiSendefehler;
            // TimeSpan is a value type, so the copy does not share the interval with the source.
            AutomatischeWiederholungIntervalBeiSendefehler = source.AutomatischeWiederholungIntervalBeiSendefehler;
            IsFuerAbfrageOhneArbeitsunfaegkeit = source.IsFuerAbfrageOhneArbeitsunfaegkeit;
        }


        #region "Felder"

        /// <summary>
        /// Gibt an, ob diese Vorlage für die AU-Abfrage ohne gleichzeitige Krankschreibung verwendet wird.
        /// </summary>
        public bool IsFuerAbfrageOhneArbeitsunfaegkeit { get { return _isFuerAbfrageOhneArbeitsunfaegkeit; } set { SetProperty(ref _isFuerAbfrageOhneArbeitsunfaegkeit, value); } } bool _isFuerAbfrageOhneArbeitsunfaegkeit;

        /// <summary>
        /// Einstellung für den Zuständigen, ob bei einer Rückmeldung des AU-Grundes eine Nachricht per E-Mail gesendet werden sol.
        /// </summary>
        public bool ZustaendigBenachrichtigungBeiRueckmeldung { get { return _zustaendigBenachrichtigungBeiRueckmeldung; } set { SetProperty(ref _zustaendigBenachrichtigungBeiRueckmeldung, value); } } bool _zustaendigBenachrichtigungBeiRueckmeldung;

        /// <summary>
        /// Einstellung für den Zuständigen, ob bei einer Rückmeldung des AU-Grundes eine Nachricht per Apps gesendet werden sol.
        /// </summary>
        public bool ZustaendigPushNachrichtBeiRueckmeldung { get { return _zustaendigPushNachrichtBeiRueckmeldung; } set { SetProperty(ref _zustaendigPushNachrichtBeiRueckmeldung, value); } } bool _zustaendigPushNachrichtBeiRueckmeldung;

        /// <summary>
        /// Einstellung für den Mitarbeiter, ob bei einer Rückmeldung des AU-Grundes eine Nachricht per E-Mail gesendet werden sol.
        /// </summary>
        public bool MitarbeiterBenachrichtigungBeiRueckmeldung { get { return _mitarbeiterBenachrichtigungBeiRueckmeldung; } set { SetProperty(ref _mitarbeiterBenachrichtigungBeiRueckmeldung, value); } } bool _mitarbeiterBenachrichtigungBeiRueckmeldung;

        /// <summary>
        /// Einstellung für den Mitarbeiter, ob bei einer Rückmeldung des AU-Grundes eine Nachricht per Apps gesendet werden sol.
        /// </summary>
        public bool MitarbeiterPushNachrichtBeiRueckmeldung { get { return _mitarbeiterPushNachrichtBeiRueckmeldung; } set { SetProperty(ref _mitarbeiterPushNachrichtBeiRueckmeldung, value); } } bool _mitarbeiterPushNachrichtBeiRueckmeldung;

        /// <summary>
        /// Funktionsmatrix-Gruppe des Zuständigen für die Rückmeldung.
        /// </summary>
        public int FkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr { get { return _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr; } set { SetProperty(ref _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr, value); } } int _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;

        /// <summary>
        /// Konfiguration für das Beenden des Workflows wenn während der Signaturzeit keine elektronische AU vorliegt 
        /// und somit auch keine Ausfüllung des AU-Grundes durchgeführt werden kann.
        /// </summary>
        public int WorkflowBeendenWennElektronischeAuNichtVorliegtNachTagen { get { return _workflowBeendenWennElektronischeAuNichtVorliegtNachTagen; } set { SetProperty(ref _workflowBeendenWennElektronischeAuNichtVorliegtNachTagen, value); } } int _workflowBeendenWennElektronischeAuNichtVorliegtNachTagen;

        /// <summary>
        /// Anzahl der Sendeversuche bei einem Sendefehler.
        /// </summary>
        public int AnzahlDerSendeversucheBeiSendefehler { get { return anzahlDerSendeversucheBeiSendefehler; } set { SetProperty(ref anzahlDerSendeversucheBeiSendefehler, value); } } int anzahlDerSendeversucheBeiSendefehler;

        /// <summary>
        /// Wartezeit bis zu einem erneuten Sendeversuch nach einem Sendefehler.
        /// </summary>
        public TimeSpan AutomatischeWiederholungIntervalBeiSendefehler { get { return _automatischeWiederholungIntervalBeiSendefehler; } set { SetProperty(ref _automatischeWiederholungIntervalBeiSendefehler, value); } } TimeSpan _automatischeWiederholungIntervalBeiSendefehler;

        #endregion
    }
}
