/*
 * Holds the bindable display state of one step in an approval sequence, used as a row item when
 * the steps are shown in a grid. Every setter goes through the base class SetProperty. The four
 * status flags are independent booleans, so the code that builds a step must keep them consistent
 * itself. The two date texts are computed on each read.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks;
using privoRo.Global;
using Telerik.Windows.Data;


namespace drateTro.LohnTicketModel.Control
{
    //Klasse einzelne Freigabe-Schritt innerhalb der gesamten Freigabe-Reihefolge
    //ApproverStepsListBox um mehrspaltig im Gridview anzuzeigen
    public class ApprovalStep : BindableBase
    {
        // Private Felder
        private bool _isRejected;
        private int _stepNumber;
        private int _approverKey;
        private string _approverName;
        private string _bemerkung;
        private  string _genehmigungText;
        private DateTime? _approvedDate;
        private bool _isCompleted;
        private bool _isCurrent;
        private bool _isPending;

        // Properties
        public int StepNumber
        {
            get => _stepNumber;
            set => SetProperty(ref _stepNumber, value);
        }

        public int ApproverKey
        {
            get => _approverKey;
            set => SetProperty(ref _approverKey, value);
        }

        public string ApproverName
        {
            get => _approverName;
            set => SetProperty(ref _approverName, value);
        }

        public string Bemerkung
        {
            get => _bemerkung;
            set => SetProperty(ref _bemerkung, value);
        }

        public string GenehmigungText
        {
            get => _genehmigungText;
            set => SetProperty(ref _genehmigungText, value);
        }

        public DateTime? ApprovedDate
        {
            get => _approvedDate;
            set
            {
                // The date texts have no fields of their own, so bound views learn of their new
                // values only through these extra notifications. They are raised only when
                // SetProperty reports that the date changed.
                if (SetProperty(ref _approvedDate, value))
                {
                    OnPropertyChanged(nameof(ApprovedDateText));
                    OnPropertyChanged(nameof(ApprovedDateShortText));
                }
            }
        }

        public bool IsCompleted
        {
            get => _isCompleted;
            set => SetProperty(ref _isCompleted, value);
        }

        public bool IsCurrent
        {
            get => _isCurrent;
            set => SetProperty(ref _isCurrent, value);
        }

        public bool IsPending
        {
            get => _isPending;
            set => SetProperty(ref _isPending, value);
        }

        public bool IsRejected
        {
            get => _isRejected;
            set => SetProperty(ref _isRejected, value);
        }

        // Computed properties für Display
        public string ApprovedDateText => ApprovedDate?.ToString("dd.MM. HH:mm") ?? $"Ausstehend: {ApproverName}";
        /// <summary>
        /// Gives day.month.year, hours:minutes of the approval, or an empty string while no date is
        /// set. ApprovedDateText instead drops the year and falls back to a pending text with the
        /// approver name.
        /// </summary>
        public string ApprovedDateShortText => ApprovedDate?.ToString("dd.MM.yyyy, HH:mm") ?? string.Empty;
    }
}
