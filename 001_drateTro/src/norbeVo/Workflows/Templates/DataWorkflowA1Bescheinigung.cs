/*
 * Holds the settings of the A1Bescheinigung template on top of the shared workflow fields: a set
 * of boolean flags, one Funktionsmatrix group number and the NoDataExchange switch. Clear and
 * CopyFrom first reset or copy the shared fields through the base class and then the fields
 * declared here. CopyWorkflow builds a copy for another mandant through CreateCopyForMandant and
 * remaps the group number along the way unless skipMapping is set.
 */
using System;
using System.Collections.Generic;
using privoRo.WorkflowsShared.Templates;

namespace norbeVo.Workflows.Templates
{
    /// <summary>
    /// Implementing IWorkflowCopyable is what lets CopyWorkflow pass the type check in
    /// CreateCopyForMandant.
    /// </summary>
    public class DataWorkflowA1Bescheinigung : DataWorkflow, IWorkflowCopyable, IWorkflowDataExchange
    {
        #region Konstanten für "Fester" Zugriff auf Workflow-Steps

        // Diese Konstanten spiegeln die Reihenfolge im Template (DataTemplate...) wieder

        // Funktionsmatrixgruppe in der der Vorgesetzte ist, welcher benachrichtigt wird
        public const int WorkflowFunktionsmatrixGruppeIndexVorgesetzter = 1; // gv3k/Vorgesetzte

        #endregion

        #region Ctor/Initialization

        /// <summary>
        /// Category is set before Clear, and this order works because ClearWorkflow leaves Category
        /// as it is.
        /// </summary>
        public DataWorkflowA1Bescheinigung()
        {
            Category = eWorkflowCategory.A1Bescheinigung; 
            Clear();
        }

        /// <summary>
        /// Resets the base fields first, then sets every flag here to false and the group to 0. The
        /// 0 is the same value GetMappedGruppenLfdNr returns for an unmapped group.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();

            PushNachrichtBeiErstellungAntrag = false;
            PushNachrichtBeiBescheinigungOderAblehnung = false;
            PushNachrichtVorgesetzterBeiBescheinigungOderAblehnung = false;
            FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr = default;
            AutomatischeWiederholungBeiAusbleibenderAntwort = false;
            MitarbeiterDarfAntragStornieren = false;
            MitarbeiterDarfAntragAendern = false;
            IsNachrichtVorgesetzterBeiAntrag = false;
            NoDataExchange = false;
        }

        /// <summary>
        /// A null source falls back to Clear. base.CopyFrom binds to DataWorkflow.CopyFrom, so the
        /// shared fields, Category and the extension data are copied before the fields declared
        /// here.
        /// </summary>
        public void CopyFrom(DataWorkflowA1Bescheinigung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            PushNachrichtBeiErstellungAntrag = source.PushNachrichtBeiErstellungAntrag;
            PushNachrichtBeiBescheinigungOderAblehnung = source.PushNachrichtBeiBescheinigungOderAblehnung;
            PushNachrichtVorgesetzterBeiBescheinigungOderAblehnung = source.PushNachrichtVorgesetzterBeiBescheinigungOderAblehnung;
            FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr = source.FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr;
            AutomatischeWiederholungBeiAusbleibenderAntwort = source.AutomatischeWiederholungBeiAusbleibenderAntwort;
            MitarbeiterDarfAntragStornieren = source.MitarbeiterDarfAntragStornieren;
            MitarbeiterDarfAntragAendern = source.MitarbeiterDarfAntragAendern;
            IsNachrichtVorgesetzterBeiAntrag = source.IsNachrichtVorgesetzterBeiAntrag;
            NoDataExchange = source.NoDataExchange;
        }

        #endregion

        /// <summary>
        /// The first lambda calls this class's own CopyFrom overload on the new object. The second
        /// lambda remaps the group using this template's value: with the pair (4, 11), group 4
        /// becomes 11, and a group missing from the list becomes 0. With skipMapping true, the
        /// copied value stays unchanged.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping)
        {
            return CreateCopyForMandant(this, targetMandantLfdNr, w => w.CopyFrom(this), mappingTuples, skipMapping,
                nw => { nw.FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr); } );
        }

        #region Properties

        private bool _pushNachrichtBeiErstellungAntrag;

        public bool PushNachrichtBeiErstellungAntrag
        {
            get => _pushNachrichtBeiErstellungAntrag;
            set => SetProperty(ref _pushNachrichtBeiErstellungAntrag, value);
        }

        private bool _pushNachrichtBeiBescheinigungOderAblehnung;

        public bool PushNachrichtBeiBescheinigungOderAblehnung
        {
            get => _pushNachrichtBeiBescheinigungOderAblehnung;
            set => SetProperty(ref _pushNachrichtBeiBescheinigungOderAblehnung, value);
        }

        private bool _pushNachrichtVorgesetzterBeiBescheinigungOderAblehnung;

        public bool PushNachrichtVorgesetzterBeiBescheinigungOderAblehnung
        {
            get => _pushNachrichtVorgesetzterBeiBescheinigungOderAblehnung;
            set => SetProperty(ref _pushNachrichtVorgesetzterBeiBescheinigungOderAblehnung, value);
        }

        private bool _isNachrichtVorgesetzterBeiAntrag;

        public bool IsNachrichtVorgesetzterBeiAntrag
        {
            get => _isNachrichtVorgesetzterBeiAntrag;
            set => SetProperty(ref _isNachrichtVorgesetzterBeiAntrag, value);
        }


        private int _fkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr;

        public int FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr
        {
            get => _fkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr;
            set => SetProperty(ref _fkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr, value);
        }


        private bool _automatischeWiederholungBeiAusbleibenderAntwort;

        public bool AutomatischeWiederholungBeiAusbleibenderAntwort
        {
            get => _automatischeWiederholungBeiAusbleibenderAntwort;
            set => SetProperty(ref _automatischeWiederholungBeiAusbleibenderAntwort, value);
        }

        private bool _mitarbeiterDarfAntragStornieren;

        public bool MitarbeiterDarfAntragStornieren
        {
            get => _mitarbeiterDarfAntragStornieren;
            set => SetProperty(ref _mitarbeiterDarfAntragStornieren, value);
        }

        private bool _mitarbeiterDarfAntragAendern;

        public bool MitarbeiterDarfAntragAendern
        {
            get => _mitarbeiterDarfAntragAendern;
            set => SetProperty(ref _mitarbeiterDarfAntragAendern, value);
        }

        #endregion

        #region IWorkflowDataExchange Members

        /// <summary>
        /// Clear sets this switch to false, and CopyFrom carries it over from the source.
        /// </summary>
        private bool _noDataExchange;

        public bool NoDataExchange
        {
            get => _noDataExchange;
            set => SetProperty(ref _noDataExchange, value);
        }

        #endregion
    }
}
