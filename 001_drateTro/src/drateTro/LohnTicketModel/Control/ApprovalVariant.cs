/*
 * Builds the approval state shown for a trial-payroll ticket. InitializeFromTicket reads the
 * client's approval mode and derives how many approvals are required, then creates one
 * ApprovalStep per approval or placeholder. It then counts completed steps, marks the current step
 * and derives Status. Status also follows the two current-user flags, whose setters recompute it.
 * It also follows IsComplete, which in the optional-second-approval mode reads
 * IsStatusOffenMitarbeiter instead of the counts. IsStatusOffenMitarbeiter must therefore be set
 * before InitializeFromTicket, because the step list is built from it.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn.Tickets;
using privoRo.WorkflowsShared;
using Telerik.Windows.Data;
using static norbeVo.Workflows.Templates.DataWorkflowMonatsfreigabe;

namespace drateTro.LohnTicketModel.Control
{
    // Klasse für einzelne Genehmigung
    // Freigaben verwalten für die Verwendung in RadGridView
    public class ApprovalVariant : BindableBase
    {
        // Private Felder
        private int _requiredApprovals;
        private int _completedApprovals;
        private bool _canCurrentUserApprove;
        private bool _hasCurrentUserApproved;
        /// <summary>
        /// Set through UpdateStatus; drives StatusText and both badge colour strings.
        /// </summary>
        private ApprovalStatus _status;
        private DateTime? _completedDate;
        /// <summary>
        /// Starts as an empty collection and is replaced as a whole by InitializeFromTicket rather
        /// than edited in place.
        /// </summary>
        private RadObservableCollection<ApprovalStep> _approvalSteps;
        private eFreigabeProbeabrechnungMandant _freigabeProbeabrechnungMandant;
        /// <summary>
        /// Group name shown as the pending approver; PendingGroupText is empty while it is null or
        /// whitespace.
        /// </summary>
        private string _pendingGroupName;
        private bool _isStatusOffenMitarbeiter;

        /// <summary>
        /// Read by InitializeFromTicket to choose which steps to list, and by IsComplete in the
        /// optional-second-approval mode. Changing it later neither rebuilds the steps nor
        /// recomputes Status; it only notifies bindings.
        /// </summary>
        public bool IsStatusOffenMitarbeiter
        {
            get => _isStatusOffenMitarbeiter;
            set
            {
                if (_isStatusOffenMitarbeiter != value)
                {
                    _isStatusOffenMitarbeiter = value;
                    OnPropertyChanged(nameof(IsStatusOffenMitarbeiter));
                    OnPropertyChanged(nameof(IsComplete));
                }
            }
        }

        public string PendingGroupName
        {
            get => _pendingGroupName;
            set
            {
                if (_pendingGroupName != value)
                {
                    _pendingGroupName = value;
                    OnPropertyChanged(nameof(PendingGroupName));
                    OnPropertyChanged(nameof(HasPendingGroup));
                    OnPropertyChanged(nameof(PendingGroupText));
                }
            }
        }

        public bool HasPendingGroup => !string.IsNullOrWhiteSpace(PendingGroupName);

        public string PendingGroupText
        {
            get
            {
                if (!HasPendingGroup)
                    return string.Empty;
                
                return $"Ausstehend: {PendingGroupName}";
            }
        }

        public ApprovalVariant()
        {
            _approvalSteps = [];
        }

        /// <summary>
        /// Rebuilds the steps and counts from the ticket; a null ticket leaves every value as it
        /// was. The steps, CompletedApprovals, the step flags and Status are computed in this order
        /// because each uses the one before it.
        /// </summary>
        public void InitializeFromTicket(DataBridalorTicketProbeabrechnungClient ticket)
        {
            if (ticket == null) return;

            // FreigabeProbeabrechnungMandant setzen
            FreigabeProbeabrechnungMandant = ticket.FreigabeProbeabrechnungMandant;

            // RequiredApprovals basierend auf FreigabeProbeabrechnungMandant ermitteln
            switch (FreigabeProbeabrechnungMandant)
            {
                // The mode fixes the required count at one, two or three, and the optional-second
                // mode requires only one. A mode not listed here leaves RequiredApprovals at its
                // previous value, which is zero on a new instance.
                case eFreigabeProbeabrechnungMandant.Unbekannt:
                case eFreigabeProbeabrechnungMandant.EineFreigabeGesamt:
                    RequiredApprovals = 1;
                    break;
                case eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamt:
                    RequiredApprovals = 2;
                    break;
                case eFreigabeProbeabrechnungMandant.DreiFreigabenGesamt:
                    RequiredApprovals = 3;
                    break;
                case eFreigabeProbeabrechnungMandant.ZweiFreigabenJeAbrechnungZweiFreigabenGesamt:
                    RequiredApprovals = 2;
                    break;
                case eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamtZweiteFreigabeOptional:
                    RequiredApprovals = 1; // Nur die erste Freigabe ist erforderlich
                    break;
            }

            // ApprovalSteps basierend auf vorhandenen Genehmigungen erstellen
            RadObservableCollection<ApprovalStep> steps = [];

            // In the optional-second-approval mode the list shows actual approvals, not one slot
            // per required approval. For the open-employee status it holds only approved entries,
            // possibly none. Otherwise it holds the first approval if granted, followed by a
            // placeholder naming the responsible group.
            if (FreigabeProbeabrechnungMandant == eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamtZweiteFreigabeOptional)
            {
                // OFFEN-MITARBEITER: Alle vorhandenen, genehmigten Freigaben anzeigen
                if (IsStatusOffenMitarbeiter)
                {
                    // Zeige alle genehmigten Freigaben
                    if (ticket.Genehmigung1 != null && ticket.Genehmigung1.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
                    {
                        steps.Add(CreateApprovalStep(1, ticket.Genehmigung1));
                    }

                    if (ticket.Genehmigung2 != null && ticket.Genehmigung2.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
                    {
                        steps.Add(CreateApprovalStep(2, ticket.Genehmigung2));
                    }
                    // Für Offen-Mitarbeiter wird kein "Ausstehend"-Step angezeigt
                    // Die Liste kann auch leer sein, wenn noch keine Freigabe vorhanden ist
                }
                // BEARBEITEN-Modus: Erste Freigabe zeigen, zweite als "Ausstehend von Pending-Gruppen"
                else if (ticket.Genehmigung1 != null && ticket.Genehmigung1.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
                {
                    // Erste Freigabe wurde erteilt → zeige diese + "Ausstehend von Pending-Gruppen"
                    steps.Add(CreateApprovalStep(1, ticket.Genehmigung1));
                    // This placeholder becomes current in UpdateApprovalStepsStatus, because one
                    // step is completed and 2 == 1 + 1.
                    steps.Add(CreateEmptyApprovalStep(2, ticket.BezeichnungFunktionsMatrixGruppe));
                }
                else
                {
                    // Noch keine erste Freigabe → korrekt als "Ausstehend von [Pending-Gruppen]" markieren
                    steps.Add(CreateEmptyApprovalStep(1, ticket.BezeichnungFunktionsMatrixGruppe));
                }
            }
            else
            {
                // Normale Logik: Alle Freigaben wie benötigt anlegen
                if (RequiredApprovals >= 1 && ticket.Genehmigung1 != null)
                {
                    // Each required slot shows the ticket's approval if present, whatever its
                    // status, or else a group placeholder. Example: with three required,
                    // Genehmigung1 approved and Genehmigung2 and Genehmigung3 null, the list holds
                    // one completed step and two placeholders. Step 2 becomes current and Status
                    // ends as Pending with text "1 von 3" unless a user flag applies.
                    steps.Add(CreateApprovalStep(1, ticket.Genehmigung1));
                }
                else if (RequiredApprovals >= 1)
                {
                    steps.Add(CreateEmptyApprovalStep(1, ticket.BezeichnungFunktionsMatrixGruppe));
                }

                if (RequiredApprovals >= 2 && ticket.Genehmigung2 != null)
                {
                    steps.Add(CreateApprovalStep(2, ticket.Genehmigung2));
                }
                else if (RequiredApprovals >= 2)
                {
                    steps.Add(CreateEmptyApprovalStep(2, ticket.BezeichnungFunktionsMatrixGruppe));
                }

                if (RequiredApprovals >= 3 && ticket.Genehmigung3 != null)
                {
                    steps.Add(CreateApprovalStep(3, ticket.Genehmigung3));
                }
                else if (RequiredApprovals >= 3)
                {
                    steps.Add(CreateEmptyApprovalStep(3, ticket.BezeichnungFunktionsMatrixGruppe));
                }
            }

            // A new collection is always a different reference, so the setter notifies.
            // CompletedApprovals then counts only completed steps, so rejected and open approvals
            // add nothing to progress.
            ApprovalSteps = steps;

            // CompletedApprovals berechnen
            CompletedApprovals = ApprovalSteps.Count(s => s.IsCompleted);

            // ApprovalStep-Status basierend auf CompletedApprovals setzen
            UpdateApprovalStepsStatus();

            // Status ermitteln
            UpdateStatus();

            // UI aktualisieren
            OnPropertyChanged(nameof(ApprovalSteps));
            // These notifications are raised unconditionally, because the setters above stay
            // silent when a rebuild yields equal values.
            OnPropertyChanged(nameof(CompletedApprovals));
            OnPropertyChanged(nameof(IsComplete));
            OnPropertyChanged(nameof(ProgressText));
        }

        /// <summary>
        /// Copies approver, remark, text and employee key from the approval and sets the step flags
        /// from its status; a null GenehmigtDurch shows as "Ausstehend". The approval must not be
        /// null.
        /// </summary>
        private ApprovalStep CreateApprovalStep(int stepNumber, DataWorkflowGenehmigung genehmigung)
        {
            var step = new ApprovalStep
            {
                StepNumber = stepNumber,
                ApproverName = genehmigung.GenehmigtDurch ?? "Ausstehend",
                Bemerkung = genehmigung.Bemerkung,
                GenehmigungText = genehmigung.GenehmigungText,
                ApproverKey = genehmigung.FkInternetMandantMitarbeiterLfdNr
            };

            // Status basierend auf DataWorkflowGenehmigung.eGenehmigungStatus setzen
            switch (genehmigung.GenehmigungStatus)
            {
                // Only a granted approval counts as completed and carries its approval date.
                case DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt:
                    step.IsCompleted = true;
                    step.IsCurrent = false;
                    step.IsPending = false;
                    step.ApprovedDate = genehmigung.GenehmigtAm;
                    break;

                // Open approvals leave IsCurrent and IsPending to UpdateApprovalStepsStatus, which
                // sets them from the step's position.
                case DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt:
                case DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet:
                    step.IsCompleted = false;
                    // IsCurrent kommt von UpdateApprovalStepsStatus()
                    break;

                // A rejected step is excluded by UpdateApprovalStepsStatus, so it never becomes
                // current and does not count as completed.
                case DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt:
                    step.IsCompleted = false;
                    step.IsCurrent = false;
                    step.IsPending = false;
                    step.IsRejected = true; // Markiere als abgelehnt
                    break;

                // The IsPending set here is overwritten by UpdateApprovalStepsStatus, which
                // handles every step that is neither completed nor rejected.
                default:
                    step.IsPending = true;
                    break;
            }

            return step;
        }

        /// <summary>
        /// A placeholder has no date, remark or key. Its name is the given group, or a fixed
        /// fallback when that is null, empty or whitespace.
        /// </summary>
        private ApprovalStep CreateEmptyApprovalStep(int stepNumber, string? approverGroupName)
        {
            var approverName = !string.IsNullOrWhiteSpace(approverGroupName)
                ? approverGroupName
                : "Lohnbuchhaltung";

            var step = new ApprovalStep
            {
                StepNumber = stepNumber,
                ApproverName = approverName,
                IsCompleted = false
                // IsCurrent und IsPending werden später in UpdateApprovalStepsStatus() gesetzt
            };

            return step;
        }

        /// <summary>
        /// Marks as current only the open step whose number follows the completed count, and all
        /// other open steps as pending. Example: with step 1 rejected and step 2 open, the count is
        /// 0, so step 2 is pending because 2 is not 1, and no step is current.
        /// </summary>
        private void UpdateApprovalStepsStatus()
        {
            // Nur "müssen behandelt sein" setzen, IsCompleted kommt von außen (DataWorkflowGenehmigung.GenehmigungStatus)
            foreach (var step in ApprovalSteps)
            {
                if (!step.IsCompleted && !step.IsRejected)
                {
                    // Ein Teilprozess ist nur aktuell, wenn er davor abgeschlossen wurde
                    step.IsCurrent = step.StepNumber == (CompletedApprovals + 1);
                    step.IsPending = !step.IsCurrent;
                }
            }
        }

        // Hilfsmethode
        private DateTime? ExtractDateFromText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            var parts = text.Split([' ', ','], StringSplitOptions.RemoveEmptyEntries);
            foreach (var part in parts)
            {
                if (DateTime.TryParse(part, out DateTime date))
                {

                    return date;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the first matching status in this order: no approvals required, complete, user
        /// already approved, user may approve, pending.
        /// </summary>
        private void UpdateStatus()
        {
            if (RequiredApprovals == 0)
            {
                Status = ApprovalStatus.NoApprovalRequired;
                return;
            }

            // Status basierend auf Logik setzen
            if (IsComplete)
            {
                Status = ApprovalStatus.Approved;
                // The completion date is that of the last completed step in list order. While not
                // complete, CompletedDate keeps whatever value it held before.
                CompletedDate = ApprovalSteps.LastOrDefault(s => s.IsCompleted)?.ApprovedDate;
            }
            else if (HasCurrentUserApproved)
            {
                Status = ApprovalStatus.UserApproved;
            }
            else if (CanCurrentUserApprove)
            {
                Status = ApprovalStatus.CanApprove;
            }
            else
            {
                Status = ApprovalStatus.Pending;
            }
        }

        public eFreigabeProbeabrechnungMandant FreigabeProbeabrechnungMandant
        {
            get => _freigabeProbeabrechnungMandant;
            set
            {
                if (_freigabeProbeabrechnungMandant != value)
                {
                    _freigabeProbeabrechnungMandant = value;
                    OnPropertyChanged(nameof(FreigabeProbeabrechnungMandant));
                }
            }
        }
        /// <summary>
        /// ProgressText reads this value, so its notification is raised together with this one.
        /// </summary>
        public int RequiredApprovals
        {
            get => _requiredApprovals;
            set
            {
                if (_requiredApprovals != value)
                {
                    _requiredApprovals = value;
                    OnPropertyChanged(nameof(RequiredApprovals));
                    OnPropertyChanged(nameof(ProgressText));
                }
            }
        }

        public int CompletedApprovals
        {
            get => _completedApprovals;
            set
            {
                if (_completedApprovals != value)
                {
                    _completedApprovals = value;
                    OnPropertyChanged(nameof(CompletedApprovals));
                    OnPropertyChanged(nameof(ProgressText));
                    OnPropertyChanged(nameof(IsComplete));
                }
            }
        }

        /// <summary>
        /// Setting either current-user flag recomputes Status immediately, so these flags can be
        /// set after InitializeFromTicket without another rebuild.
        /// </summary>
        public bool CanCurrentUserApprove
        {
            get => _canCurrentUserApprove;
            set
            {
                if (_canCurrentUserApprove != value)
                {
                    _canCurrentUserApprove = value;
                    OnPropertyChanged(nameof(CanCurrentUserApprove));
                    UpdateStatus();
                }
            }
        }

        public bool HasCurrentUserApproved
        {
            get => _hasCurrentUserApproved;
            set
            {
                if (_hasCurrentUserApproved != value)
                {
                    _hasCurrentUserApproved = value;
                    OnPropertyChanged(nameof(HasCurrentUserApproved));
                    UpdateStatus();
                }
            }
        }

        public ApprovalStatus Status
        {
            get => _status;
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged(nameof(Status));
                    OnPropertyChanged(nameof(StatusText));
                    OnPropertyChanged(nameof(StatusBadgeBackground));
                    OnPropertyChanged(nameof(StatusBadgeForeground));
                }
            }
        }

        public DateTime? CompletedDate
        {
            get => _completedDate;
            set
            {
                if (_completedDate != value)
                {
                    _completedDate = value;
                    OnPropertyChanged(nameof(CompletedDate));
                    OnPropertyChanged(nameof(CompletedDateText));
                }
            }
        }

        public RadObservableCollection<ApprovalStep> ApprovalSteps
        {
            get => _approvalSteps;
            set
            {
                // Compares references, so assigning the same collection instance raises nothing
                // even if its contents changed.
                if (_approvalSteps != value)
                {
                    _approvalSteps = value;
                    OnPropertyChanged(nameof(ApprovalSteps));
                    OnPropertyChanged(nameof(CompletedApprovals));
                    OnPropertyChanged(nameof(IsComplete));
                }
            }
        }

        /// <summary>
        /// Example: two completed of three required gives "2 von 3 Freigaben".
        /// </summary>
        public string ProgressText
        {
            get
            {
                if (RequiredApprovals == 0)
                    return "Keine Freigabe erforderlich";
                
                return $"{CompletedApprovals} von {RequiredApprovals} Freigaben";
            }
        }

        /// <summary>
        /// Only the Pending case shows the counts, for example "1 von 3".
        /// </summary>
        public string StatusText
        {
            get
            {
                return Status switch
                {
                    ApprovalStatus.CanApprove => "Freigabe möglich",
                    ApprovalStatus.Pending => $"{CompletedApprovals} von {RequiredApprovals}",
                    ApprovalStatus.Approved => "Freigegeben",
                    ApprovalStatus.UserApproved => "Du hast bereits haben freigegeben",
                    ApprovalStatus.NoApprovalRequired => "Keine Freigabe erforderlich",
                    _ => string.Empty
                };
            }
        }

        /// <summary>
        /// Badge colours are returned as hex strings for binding. Approved and user-approved share
        /// one pair, and any unlisted status gets the same values as no-approval-required.
        /// </summary>
        public string StatusBadgeBackground
        {
            get
            {
                return Status switch
                {
                    ApprovalStatus.CanApprove => "#B3E5FC",
                    ApprovalStatus.Pending => "#FFF9C4",
                    ApprovalStatus.Approved => "#C8E6C9",
                    ApprovalStatus.UserApproved => "#C8E6C9",
                    ApprovalStatus.NoApprovalRequired => "#E0E0E0",
                    _ => "#E0E0E0"
                };
            }
        }

        public string StatusBadgeForeground
        {
            get
            {
                return Status switch
                {
                    ApprovalStatus.CanApprove => "#01579B",
                    ApprovalStatus.Pending => "#F57F17",
                    ApprovalStatus.Approved => "#2E7D32",
                    ApprovalStatus.UserApproved => "#2E7D32",
                    ApprovalStatus.NoApprovalRequired => "#666666",
                    _ => "#666666"
                };
            }
        }

        private ApprovalStep? _currentUserApprovalStep;
        public ApprovalStep? CurrentUserApprovalStep 
        { 
            get => _currentUserApprovalStep; 
            set => SetProperty(ref _currentUserApprovalStep, value); 
        }

        //-- Computed property for display
        public string CompletedDateText => CompletedDate?.ToString("dd.MM. HH:mm") ?? string.Empty;

        /// <summary>
        /// In the optional-second-approval mode completion ignores the counts, so an approved first
        /// step alone does not complete the variant until IsStatusOffenMitarbeiter is true. In
        /// every other mode at least one approval must be required and the completed count must
        /// reach it.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                // Bei optionaler zweiter Freigabe: fertig, wenn der Status Offen-Mitarbeiter gesetzt ist
                if (FreigabeProbeabrechnungMandant == eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamtZweiteFreigabeOptional)
                {
                    return IsStatusOffenMitarbeiter;
                }

                return RequiredApprovals > 0 && CompletedApprovals >= RequiredApprovals;
            }
        }
    }
}
