/*
 * Holds the settings of an offboarding workflow template: four yes/no steps, each paired with a
 * day count, plus a role number, a data-exchange flag and a list of workflow actions. The
 * constructor creates the action list and then calls Clear, which resets every value. CopyFrom
 * overwrites this instance from another one. CopyWorkflow builds a copy for another Mandant by
 * handing CreateCopyForMandant a lambda that runs CopyFrom. Every property write goes through the
 * base class's SetProperty rather than the backing field, so writes made by Clear and CopyFrom
 * take the same path as writes made by a caller.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.Text.Json.Serialization;
using gv3kServerShared.Json;
using privoRo.WorkflowsShared.Templates;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowOffboarding : DataWorkflow, IWorkflowTemplateWithActions, IWorkflowDataExchange
    {

        #region Property - IsZugriffsrechteAendern
        /// <summary>
        /// The four Is... flags each have a matching day count (...ZugriffsrechteAendern,
        /// ...Mitarbeitergruppen..., ...TeamsFunktionsmatrix..., ...Monatsdatenerfassung...). This
        /// class stores and copies each flag and its count separately and never checks one against
        /// the other.
        /// </summary>
        private bool _isZugriffsrechteAendern = false;

        public bool IsZugriffsrechteAendern
        {
            get
            {
                return _isZugriffsrechteAendern;
            }

            set
            {
                SetProperty(ref _isZugriffsrechteAendern, value);
            }
        }
        #endregion


        #region Property - AnzahTageZugriffsrechteAendern
        /// <summary>
        /// Day counts are plain ints with no range check in this class, so zero or negative values
        /// are stored as given. Clear sets each one back to 0.
        /// </summary>
        private int _anzahTageZugriffsrechteAendern = 0;

        public int AnzahTageZugriffsrechteAendern
        {
            get
            {
                return _anzahTageZugriffsrechteAendern;
            }

            set
            {
                SetProperty(ref _anzahTageZugriffsrechteAendern, value);
            }
        }
        #endregion


        #region Property - RolleAusgeschiedeneMitarbeiter
        /// <summary>
        /// An int that Clear resets to 0. Nothing in this class attaches meaning to particular
        /// values.
        /// </summary>
        private int _rolleAusgeschiedeneMitarbeiter = 0;

        public int RolleAusgeschiedeneMitarbeiter
        {
            get
            {
                return _rolleAusgeschiedeneMitarbeiter;
            }

            set
            {
                SetProperty(ref _rolleAusgeschiedeneMitarbeiter, value);
            }
        }
        #endregion


        #region Property - IsAusMitarbeitergruppenEntfernen
        private bool _isAusMitarbeitergruppenEntfernen = false;

        public bool IsAusMitarbeitergruppenEntfernen
        {
            get
            {
                return _isAusMitarbeitergruppenEntfernen;
            }

            set
            {
                SetProperty(ref _isAusMitarbeitergruppenEntfernen, value);
            }
        }
        #endregion


        #region Property - AnzahTageMitarbeitergruppenentfernen
        private int _anzahTageMitarbeitergruppenentfernen =0;

        public int AnzahTageMitarbeitergruppenentfernen
        {
            get
            {
                return _anzahTageMitarbeitergruppenentfernen;
            }

            set
            {
                SetProperty(ref _anzahTageMitarbeitergruppenentfernen, value);
            }
        }
        #endregion


        #region Property - IsAusTeamsFunktionsmatrixEntfernen
        private bool _isAusTeamsFunktionsmatrixEntfernen = false;

        public bool IsAusTeamsFunktionsmatrixEntfernen
        {
            get
            {
                return _isAusTeamsFunktionsmatrixEntfernen;
            }

            set
            {
                SetProperty(ref _isAusTeamsFunktionsmatrixEntfernen, value);
            }
        }
        #endregion


        #region Property - AnzahlTageTeamsFunktionsmatrixEntfernen
        private int _anzahlTageTeamsFunktionsmatrixEntfernen =0;

        public int AnzahlTageTeamsFunktionsmatrixEntfernen
        {
            get
            {
                return _anzahlTageTeamsFunktionsmatrixEntfernen;
            }

            set
            {
                SetProperty(ref _anzahlTageTeamsFunktionsmatrixEntfernen, value);
            }
        }
        #endregion


        #region Property - IsAusMonatsdatenerfassungEntfernen
        private bool _isAusMonatsdatenerfassungEntfernen = false;

        public bool IsAusMonatsdatenerfassungEntfernen
        {
            get
            {
                return _isAusMonatsdatenerfassungEntfernen;
            }

            set
            {
                SetProperty(ref _isAusMonatsdatenerfassungEntfernen, value);
            }
        }
        #endregion


        #region Property - AnzahlTageMonatsdatenerfassungEntfernen
        private int _anzahlTageMonatsdatenerfassungEntfernen =0;

        public int AnzahlTageMonatsdatenerfassungEntfernen
        {
            get
            {
                return _anzahlTageMonatsdatenerfassungEntfernen;
            }

            set
            {
                SetProperty(ref _anzahlTageMonatsdatenerfassungEntfernen, value);
            }
        }
        #endregion

        /// <summary>
        /// The initializer leaves this null, but the constructor replaces it with an empty list
        /// before Clear runs. Clear and CopyFrom call methods on the list, so assigning null
        /// through the public setter would make them throw NullReferenceException. The JSON
        /// converter is typed on a DataWorkflowAction array while the property is a List.
        /// </summary>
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

        public DataWorkflowOffboarding() : base()
        {
            Category = eWorkflowCategory.Offboarding;
            // The list must exist before Clear on the next line, because Clear ends with
            // WorkflowActions.Clear() and would otherwise hit the null initializer.
            WorkflowActions = new List<DataWorkflowAction>();
            Clear();
        }

        /// <summary>
        /// Returns the template to its empty state: the base part via ClearWorkflow, every flag
        /// false, every count and the role 0. The action list is emptied in place and the list
        /// object itself is kept, so anyone holding a reference to it sees it empty.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();                        
            NoDataExchange = false;
            IsZugriffsrechteAendern = false;
            AnzahTageZugriffsrechteAendern = 0;
            RolleAusgeschiedeneMitarbeiter = 0;
            IsAusMitarbeitergruppenEntfernen = false;
            AnzahTageMitarbeitergruppenentfernen = 0;
            IsAusTeamsFunktionsmatrixEntfernen = false;
            AnzahlTageTeamsFunktionsmatrixEntfernen = 0;
            IsAusMonatsdatenerfassungEntfernen = false;
            AnzahlTageMonatsdatenerfassungEntfernen = 0;
            WorkflowActions.Clear();
        }

        /// <summary>
        /// Makes this instance match source field by field. A null source is treated as a request
        /// to clear, so CopyFrom(null) leaves the same state as Clear().
        /// </summary>
        public void CopyFrom(DataWorkflowOffboarding source)
        {
            if(source == null)
            {
                Clear();
                return;
            }

            // The DataWorkflow part is copied first, then the offboarding-specific values follow.
            base.CopyFrom(source);
            NoDataExchange = source.NoDataExchange;
            IsZugriffsrechteAendern = source.IsZugriffsrechteAendern;
            AnzahTageZugriffsrechteAendern = source.AnzahTageZugriffsrechteAendern;
            RolleAusgeschiedeneMitarbeiter = source.RolleAusgeschiedeneMitarbeiter;
            IsAusMitarbeitergruppenEntfernen = source.IsAusMitarbeitergruppenEntfernen;
            AnzahTageMitarbeitergruppenentfernen = source.AnzahTageMitarbeitergruppenentfernen;
            IsAusTeamsFunktionsmatrixEntfernen = source.IsAusTeamsFunktionsmatrixEntfernen;
            AnzahlTageTeamsFunktionsmatrixEntfernen = source.AnzahlTageTeamsFunktionsmatrixEntfernen;
            IsAusMonatsdatenerfassungEntfernen = source.IsAusMonatsdatenerfassungEntfernen;
            AnzahlTageMonatsdatenerfassungEntfernen = source.AnzahlTageMonatsdatenerfassungEntfernen;

            // Clearing first makes the copy replace the action list instead of appending to it.
            // The source's entries go into this instance's own list object, so the two lists stay
            // separate objects. source.WorkflowActions must not be null, or AddRange throws
            // ArgumentNullException.
            WorkflowActions.Clear();
            WorkflowActions.AddRange(source.WorkflowActions);
        }

        /// <summary>
        /// Returns a new offboarding template for targetMandantLfdNr built by CreateCopyForMandant.
        /// The first lambda fills the new instance via CopyFrom(this), and mappingTuples and
        /// skipMapping are passed straight through. The final lambda is empty because no field of
        /// this class is passed to GetMappedGruppenLfdNr, unlike in the onboarding and Probezeit
        /// templates.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant<DataWorkflowOffboarding>(this, targetMandantLfdNr, w =>
            {
                w.CopyFrom(this);
            }, mappingTuples, skipMapping, nw =>
            {
            });
        }
    }
}
