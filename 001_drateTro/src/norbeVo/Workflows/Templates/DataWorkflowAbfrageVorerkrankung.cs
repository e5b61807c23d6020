/*
 * Holds a retry count and retry interval for send errors for the AbfrageVorerkrankung template, on
 * top of the shared workflow fields. The constructor sets the category and calls Clear, which
 * takes the defaults from the two static fields. CopyFrom copies the values from another instance.
 * The class declares neither IWorkflowCopyable nor a CopyWorkflow method, so it offers no copy to
 * another mandant.
 */
using System;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowAbfrageVorerkrankung : DataWorkflow
    {
        /// <summary>
        /// These statics are separate from the same-named ones in
        /// DataWorkflowAbfrageVersicherungsnummer, so changing one set leaves the other class's
        /// defaults alone.
        /// </summary>
        public static int DefaultAnzahlDerSendeversucheBeiSendefehler = 5;
        public static int AutomatischeWiederholungIntervalStundenBeiSendefehler = 1;

        #region Ctor/Initialization

        public DataWorkflowAbfrageVorerkrankung()
        {
            Category = eWorkflowCategory.AbfrageVorerkrankung;
            Clear();
        }

        /// <summary>
        /// Clear resets the retry count and interval to the static defaults.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();
            AnzahlDerSendeversucheBeiSendefehler = DefaultAnzahlDerSendeversucheBeiSendefehler;
            AutomatischeWiederholungIntervalBeiSendefehler = TimeSpan.FromHours(AutomatischeWiederholungIntervalStundenBeiSendefehler);
        }

        /// <summary>
        /// Copies the base fields together with the retry count and interval.
        /// </summary>
        public void CopyFrom(DataWorkflowAbfrageVorerkrankung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            AnzahlDerSendeversucheBeiSendefehler = source.AnzahlDerSendeversucheBeiSendefehler;
            AutomatischeWiederholungIntervalBeiSendefehler = source.AutomatischeWiederholungIntervalBeiSendefehler;
        }

        #endregion

        #region Properties

        private int _anzahlDerSendeversucheBeiSendefehler;

        public int AnzahlDerSendeversucheBeiSendefehler
        {
            get => _anzahlDerSendeversucheBeiSendefehler;
            set => SetProperty(ref _anzahlDerSendeversucheBeiSendefehler, value);
        }

        private TimeSpan _automatischeWiederholungIntervalBeiSendefehler;

        public TimeSpan AutomatischeWiederholungIntervalBeiSendefehler
        {
            get => _automatischeWiederholungIntervalBeiSendefehler;
            set => SetProperty(ref _automatischeWiederholungIntervalBeiSendefehler, value);
        }

        #endregion
    }
}
