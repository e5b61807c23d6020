using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using drateTro.Global;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Qualitaetssicherung;
using privoRo.Lohn.Tickets;
using privoRo.WorkflowsShared;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Data;
using eArtHinweis = privoRo.Lohn.Qualitaetssicherung.DataQsStammRegelBesonderheiten.eArtHinweis;

namespace drateTro.LohnTicketModel.Control
{
    /// <summary>
    ///     Represents a view model for managing chat interactions related to an employee's
    ///     payroll feedback.
    /// </summary>
    /// <remarks>This view model encapsulates the state and logic required to coordinate chat-based
    ///     communication about probe payroll calculations for a specific employee. It tracks the selected employee,
    ///     current chat context, message history, and approval status, and provides properties for UI binding and user
    ///     interaction. Use this class to facilitate employee-specific chat workflows in payroll feedback or approval
    ///     scenarios.</remarks>
    public class EmployeeChatViewModel : BindableBase
    {
        private bool _isCurrentChat;
        private bool _isExpanded;
        private eArtHinweis _artHinweis;
        private Employee _employee;
        private RadObservableCollection<GroupedChatMessage> _messages;

        private RadObservableCollection<privoRo.Lohn.Qualitaetssicherung.DataQsMandantMitarbeiterHinweis>
            _hinweise;

        private string _currentMessage;
        private Author _currentAuthor;
        private DataDmsDocumentLohn _document;
        private bool _isZweiFreigabenJeAbrechnung;
        private DataWorkflowGenehmigung _genehmigung1;
        private DataWorkflowGenehmigung _genehmigung2;
        private bool _hatAktuellerBenutzerGenehmigt;
        private bool _isKannGenehmigen;
        private bool _isGesamtfreigabeAbgeschlossen;
        private DataBridalorTicketProbeabrechnungClient _ticket;

        /// <summary>
        ///     Initializes a new instance of the EmployeeChatViewModel class for the specified employee and current user.
        /// </summary>
        /// <remarks>If the employee's name contains "(0)", the employee's name is automatically replaced
        ///     with "Anmerkungen für alle Mitarbeiter" to indicate general comments for all employees.</remarks>
        /// <param name="employee">The employee associated with this chat session. This value identifies the person whose information is being
        ///     displayed or managed.</param>
        /// <param name="currentUser">The author representing the current user. This value is used to identify the user participating in the
        ///     chat.</param>
        public EmployeeChatViewModel(Employee employee, Author currentUser)
        {
            Employee = employee;
            CurrentAuthor = currentUser;
            Messages = new RadObservableCollection<GroupedChatMessage>();
            Hinweise =
                new
                    RadObservableCollection<privoRo.Lohn.Qualitaetssicherung.DataQsMandantMitarbeiterHinweis>();

            // Placeholder rows whose name carries "(0)" are renamed to the all-employees label.
            // Initials checks for the substring "alle Mitarbeiter" to return an empty string, so
            // this text and that check must stay in step.
            if (employee.Name.Contains("(0)")) employee.Name = "Anmerkungen für alle Mitarbeiter";
        }

        /// <summary>
        ///     Gets or sets the employee associated with this record.
        /// </summary>
        public Employee Employee
        {
            get => _employee;
            set
            {
                _employee = value;
                OnPropertyChanged(nameof(Employee));
            }
        }

        /// <summary>
        ///     Gets or sets the collection of chat messages associated with the current conversation.
        /// </summary>
        public RadObservableCollection<GroupedChatMessage> Messages
        {
            get => _messages;
            set
            {
                _messages = value;
                OnPropertyChanged(nameof(Messages));
            }
        }

        /// <summary>
        ///     Gets or sets the collection of payroll statement hints associated with the employee.
        /// </summary>
        public RadObservableCollection<privoRo.Lohn.Qualitaetssicherung.DataQsMandantMitarbeiterHinweis>
            Hinweise
        {
            get => _hinweise;
            set
            {
                _hinweise = value;
                // HasHinweise and Title are computed from this collection and are raised only when
                // the collection is replaced. Adding or removing items in the existing collection
                // does not refresh them.
                OnPropertyChanged(nameof(Hinweise));
                OnPropertyChanged(nameof(HasHinweise));
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        ///     Gets a value indicating whether there is at least one hint available.
        /// </summary>
        /// <remarks>This property returns true if the Hinweise collection is non-null and contains one
        ///     or more elements; otherwise, it returns false. Use this property to determine if any hints are present
        ///     before attempting to access or display them.</remarks>
        public bool HasHinweise => Hinweise != null && Hinweise.Any();

        /// <summary>
        ///     Gets a string that describes the number of hints or errors related to the payroll probe, formatted according to
        ///     the current hint type and count.
        /// </summary>
        /// <remarks>The returned string uses either singular or plural terminology for 'Hinweis' or
        ///     'Fehler', depending on the current hint type and the number of items. If no hints are present, an
        ///     empty string is returned.</remarks>
        public string Title
        {
            get
            {
                // With no hints, the result is an empty string, so the count header renders blank.
                if (!HasHinweise)
                    return string.Empty;

                var count = Hinweise.Count;
                // Fehler keeps the same word in the plural, while Hinweis becomes Hinweise. For
                // example, 1 becomes "1 Hinweis zur Probeabrechnung" and 3 becomes "3 Hinweise zur
                // Probeabrechnung". Changes to ArtHinweis do not raise Title.
                var sicherheit = ArtHinweis == eArtHinweis.Fehler ? "Fehler" : "Hinweis";
                var sicherheitPlural = ArtHinweis == eArtHinweis.Fehler ? "Fehler" : "Hinweise";

                if (count == 1)
                    return $"1 {sicherheit} zur Probeabrechnung";
                return $"{count} {sicherheitPlural} zur Probeabrechnung";
            }
        }

        /// <summary>
        ///     Gets the date and time of the most recent message in the chat, if available.
        /// </summary>
        public DateTime? LastMessageTime
        {
            get
            {
                // Max throws on an empty sequence, so an empty chat yields null instead. A null
                // Messages collection would throw here.
                if (!Messages.Any())
                    return null;

                // This takes the latest CreationDate, not CreatedOn. Both fields exist on
                // GroupedChatMessage.
                return Messages.Max(m => m.CreationDate);
            }
        }

        /// <summary>
        ///     Gets or sets the text content of the current message.
        /// </summary>
        public string CurrentMessage
        {
            get => _currentMessage;
            set
            {
                _currentMessage = value;
                OnPropertyChanged(nameof(CurrentMessage));
            }
        }

        /// <summary>
        ///     Gets or sets the author of the current message or item.
        /// </summary>
        public Author CurrentAuthor
        {
            get => _currentAuthor;
            set
            {
                _currentAuthor = value;
                OnPropertyChanged(nameof(CurrentAuthor));
            }
        }

        /// <summary>
        /// The setter is internal, so DocId can only be assigned inside this assembly.
        /// </summary>
        public Guid DocId { get; internal set; }

        /// <summary>
        ///     Gets or sets a value indicating whether the chat should be shown expanded or collapsed.
        /// </summary>
        /// <remarks>
        ///     When setting the value of this property, the associated event is raised.
        ///     It means the subscripted user interface elements are updated.
        /// </remarks>
        public bool IsExpanded
        {
            get => _isExpanded;
            set => SetProperty(ref _isExpanded, value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the chat agent is associated with the current chat (for example for the
        ///     feedback process).
        /// </summary>
        /// <remarks>
        ///     When setting the value of this property, the associated event is raised.
        ///     It means the subscripted user interface elements are updated.
        /// </remarks>
        public bool IsCurrentChat
        {
            get => _isCurrentChat;
            set => SetProperty(ref _isCurrentChat, value);
        }

        public eArtHinweis ArtHinweis
        {
            get => _artHinweis;
            set => SetProperty(ref _artHinweis, value);
        }

        public bool IsZweiFreigabenJeAbrechnung
        {
            get => _isZweiFreigabenJeAbrechnung;
            set => SetProperty(ref _isZweiFreigabenJeAbrechnung, value);
        }

        public DataWorkflowGenehmigung Genehmigung1
        {
            get => _genehmigung1;
            set
            {
                // SetProperty only covers Genehmigung1 itself. The dependent computed properties
                // have no setters of their own, so each one is raised here explicitly. A new
                // property that reads Genehmigung1 must be added to this list, or bindings will
                // show stale values.
                SetProperty(ref _genehmigung1, value);
                OnPropertyChanged(nameof(IsGenehmigung1Gesetzt));
                OnPropertyChanged(nameof(Genehmigung1TooltipText));
                OnPropertyChanged(nameof(GenehmigungIndikatorTooltipText));
                OnPropertyChanged(nameof(HatJemandGenehmigt));
                OnPropertyChanged(nameof(IsFreigabeButtonAktiv));
            }
        }

        public DataWorkflowGenehmigung Genehmigung2
        {
            get => _genehmigung2;
            set
            {
                // This mirrors the Genehmigung1 setter. Every computed property that reads
                // Genehmigung2 must be raised here.
                SetProperty(ref _genehmigung2, value);
                OnPropertyChanged(nameof(IsGenehmigung2Gesetzt));
                OnPropertyChanged(nameof(Genehmigung2TooltipText));
                OnPropertyChanged(nameof(GenehmigungIndikatorTooltipText));
                OnPropertyChanged(nameof(HatJemandGenehmigt));
                OnPropertyChanged(nameof(IsFreigabeButtonAktiv));
            }
        }

        public DataBridalorTicketProbeabrechnungClient Ticket
        {
            get => _ticket;
            set => SetProperty(ref _ticket, value);
        }

        #region Genehmigungs-Properties

        /// <summary>
        ///     Gibt an, ob Genehmigung 1 gesetzt ist
        /// </summary>
        public bool IsGenehmigung1Gesetzt => Genehmigung1?.GenehmigungStatus ==
                                             DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;

        /// <summary>
        ///     Gibt an, ob Genehmigung 2 gesetzt ist
        /// </summary>
        public bool IsGenehmigung2Gesetzt => Genehmigung2?.GenehmigungStatus ==
                                             DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;

        /// <summary>
        ///     Gibt an, ob bereits jemand genehmigt hat
        /// </summary>
        public bool HatJemandGenehmigt => IsGenehmigung1Gesetzt || IsGenehmigung2Gesetzt;

        /// <summary>
        ///     Gibt an, ob der aktuelle Benutzer bereits genehmigt hat
        /// </summary>
        public bool HatAktuellerBenutzerGenehmigt
        {
            get => _hatAktuellerBenutzerGenehmigt;
            set
            {
                SetProperty(ref _hatAktuellerBenutzerGenehmigt, value);
                // IsFreigabeButtonAktiv is computed from this flag, so the button state is
                // refreshed whenever the flag changes.
                OnPropertyChanged(nameof(IsFreigabeButtonAktiv));
            }
        }

        /// <summary>
        ///     Gibt an, ob der aktuelle Benutzer freigeben kann
        /// </summary>
        public bool IsKannGenehmigen
        {
            get => _isKannGenehmigen;
            set
            {
                // IsFreigabeButtonAktiv is computed from this flag, so it is raised again on every
                // change.
                SetProperty(ref _isKannGenehmigen, value);
                OnPropertyChanged(nameof(IsFreigabeButtonAktiv));
            }
        }

        /// <summary>
        ///     Gibt an, ob die Gesamtfreigabe abgeschlossen ist
        /// </summary>
        public bool IsGesamtfreigabeAbgeschlossen
        {
            get => _isGesamtfreigabeAbgeschlossen;
            set
            {
                // Both the button state and the indicator tooltip depend on this flag. The tooltip
                // appends the closing note only when it is true.
                SetProperty(ref _isGesamtfreigabeAbgeschlossen, value);
                OnPropertyChanged(nameof(IsFreigabeButtonAktiv));
                OnPropertyChanged(nameof(GenehmigungIndikatorTooltipText));
            }
        }

        /// <summary>
        ///     Gibt an, ob der Freigabe-Button aktiv ist
        /// </summary>
        public bool IsFreigabeButtonAktiv
        {
            get
            {
                // The button is active only if the user may approve and the overall release is not
                // closed. Beyond that, either the user has already approved, which keeps the
                // button usable for their existing approval, or at least one of the two approvals
                // is still open. With both approvals set by other users, it is disabled.
                return IsKannGenehmigen &&
                       !IsGesamtfreigabeAbgeschlossen &&
                       (HatAktuellerBenutzerGenehmigt ||
                        (!IsGenehmigung1Gesetzt || !IsGenehmigung2Gesetzt)); // Wenn noch Freigaben offen sind
            }
        }

        /// <summary>
        ///     Tooltip-Text für Genehmigung 1
        /// </summary>
        public string Genehmigung1TooltipText
        {
            get
            {
                if (!IsGenehmigung1Gesetzt)
                    return MyGlobal.GetTranslation("GlobalHeader-NochNichtFreigegeben");

                // IsGenehmigung1Gesetzt has already proved that Genehmigung1 is non-null, so it is
                // dereferenced without a null check. The name and the timestamp go on separate
                // lines.
                return $"{Genehmigung1.GenehmigtDurch}\n{Genehmigung1.GenehmigtAm:dd.MM.yyyy HH:mm}";
            }
        }

        /// <summary>
        ///     Tooltip-Text für Genehmigung 2
        /// </summary>
        public string Genehmigung2TooltipText
        {
            get
            {
                if (!IsGenehmigung2Gesetzt)
                    return MyGlobal.GetTranslation("GlobalHeader-NochNichtFreigegeben");

                return $"{Genehmigung2.GenehmigtDurch}\n{Genehmigung2.GenehmigtAm:dd.MM.yyyy HH:mm}";
            }
        }

        /// <summary>
        ///     Tooltip-Text für den gesamten Genehmigungs-Indikator
        /// </summary>
        public string GenehmigungIndikatorTooltipText
        {
            get
            {
                var nochNichtFreigegeben = MyGlobal.GetTranslation("GlobalHeader-NochNichtFreigegeben");
                var sb = new StringBuilder();

                // The first line ends with AppendLine and the second uses Append, so the text has
                // no trailing newline unless the closing note follows.
                sb.Append("Freigabe 1:  ");
                // The tooltip reads, for example, "Freigabe 1:  <name>  31.01.2024 14:05". Each
                // open approval shows the translated not-yet-released text instead.
                sb.AppendLine(IsGenehmigung1Gesetzt
                    ? $"{Genehmigung1.GenehmigtDurch}  {Genehmigung1.GenehmigtAm:dd.MM.yyyy HH:mm}"
                    : nochNichtFreigegeben);
                sb.Append("Freigabe 2:  ");
                sb.Append(IsGenehmigung2Gesetzt
                    ? $"{Genehmigung2.GenehmigtDurch}  {Genehmigung2.GenehmigtAm:dd.MM.yyyy HH:mm}"
                    : nochNichtFreigegeben);

                if (IsGesamtfreigabeAbgeschlossen)
                {
                    // The two line breaks leave one blank line between the approval lines and the
                    // closing note.
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.Append("Die Gesamtfreigabe ist abgeschlossen - die Freigabe kann nicht mehr geändert werden.");
                }

                return sb.ToString();
            }
        }

        #endregion
    }

    /// <summary>
    ///     Represents an individual employee and provides information related to their identity and main identifier.  
    /// </summary>
    /// <remarks>The Employee class is typically used to store and manage basic employee data, such as name and
    ///     employee number.</remarks>
    public class Employee
    {
        /// <summary>
        ///     Gets or sets the unique identifier for the entity.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///     Gets or sets the name of the employee.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the unique identifier assigned to the employee.
        /// </summary>
        public string Mitarbeiternummer { get; set; }

        /// <summary>
        ///     Returns the employee number formatted with surrounding parentheses, or an empty string if the number or name is
        ///     not available.
        /// </summary>
        /// <remarks>If the employee number is null, empty, or already present in the name, the
        ///     property returns an empty string. Otherwise, the returned value is the employee number wrapped in
        ///     parentheses.</remarks>
        public string NummerText
        {
            get
            {
                // Whitespace-only numbers count as absent.
                if (string.IsNullOrWhiteSpace(Mitarbeiternummer))
                    return "";

                // The trimmed number is compared against the name, so a name like "Muster (123)"
                // with number " 123 " yields an empty string. This avoids showing the number
                // twice.
                if (!string.IsNullOrEmpty(Name) && Name.Contains("(" + Mitarbeiternummer.Trim() + ")"))
                    return "";
                return "(" + Mitarbeiternummer.Trim() + ")";
            }
        }

        /// <summary>
        ///     Gets the initials derived from each word in the employee's name.
        /// </summary>
        /// <remarks>The returned string contains the first letter of each word in the Name property,
        ///     concatenated without delimiters. If the Name property is null or empty, or if it contains the
        ///     substring "alle Mitarbeiter", an empty string is returned.</remarks>
        public string Initials
        {
            get
            {
                // The all-employees row gets no initials. This test must match the label that the
                // view model constructor assigns.
                if (Name != null && Name.Contains("alle Mitarbeiter")) return "";

                if (string.IsNullOrEmpty(Name)) return "";

                // Only the text before the first "(" is used, so a number in parentheses adds no
                // initial. For example, "Max Muster (12)" gives "MM".
                var firstPart = Name.Split('(')[0].Trim();

                // Repeated spaces produce empty parts, and FirstOrDefault turns each of those into
                // '\0', which is then joined into the result.
                return string.Join("", firstPart
                    .Split(' ')
                    .Select(n => n.FirstOrDefault()));
            }
        }

        public string WatermarkContent => "Anmerkung für " + Name + " eingeben...";
    }

    /// <summary>
    ///     Provides a value converter that translates between author objects and UI alignment types.
    /// </summary>
    /// <remarks>This converter is typically used in data binding scenarios to determine the horizontal
    ///     alignment based on whether the author is the current user. It only supports one-way binding; attempting to
    ///     convert a value back using the ConvertBack method will result in a NotSupportedException.</remarks>
    public class AuthorToAlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values that are not authors return UnsetValue, so the binding falls back to its
            // default alignment.
            if (!(value is DataBridalorTicketAuthorClient author)) return DependencyProperty.UnsetValue;

            // Die Ausrichtung hängt vom Author ab, nicht vom Nachrichtentyp
            return author.IsCurrentAuthor ? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Left;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The converter is one-way only. A TwoWay binding that writes back will throw.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    ///     Represents a chat message that can be grouped with other messages from the same author or context.
    /// </summary>
    /// <remarks>This class extends BindableBase to support data binding in user interfaces. It is
    ///     typically used to display chat messages with author and timestamp information, and to manage grouping and
    ///     formatting in a conversational UI.</remarks>
    public class GroupedChatMessage : BindableBase
    {
        private string _text;
        private string _stichwort;
        private DateTime _createdOn;
        private DateTime _creationDate;
        private DataBridalorTicketAuthorClient _author;
        private bool _isFromCurrentUser;
        private bool _isFirstMessageOfDay;
        private bool _showAuthorInfo;
        private bool _isLastInGroup;
        private string _authorInitials;
        private DataBridalorTicketChatMessage.eArtEintrag _artEintrag;

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public string Stichwort
        {
            get => _stichwort;
            set => SetProperty(ref _stichwort, value);
        }

        public DateTime CreatedOn
        {
            get => _createdOn;
            set => SetProperty(ref _createdOn, value);
        }

        public DateTime CreationDate
        {
            get => _creationDate;
            set => SetProperty(ref _creationDate, value);
        }

        public DataBridalorTicketAuthorClient Author
        {
            get => _author;
            set => SetProperty(ref _author, value);
        }

        public bool IsFromCurrentUser
        {
            get => _isFromCurrentUser;
            set => SetProperty(ref _isFromCurrentUser, value);
        }

        public bool IsFirstMessageOfDay
        {
            get => _isFirstMessageOfDay;
            set => SetProperty(ref _isFirstMessageOfDay, value);
        }

        public bool ShowAuthorInfo
        {
            get => _showAuthorInfo;
            set => SetProperty(ref _showAuthorInfo, value);
        }

        public bool IsLastInGroup
        {
            get => _isLastInGroup;
            set => SetProperty(ref _isLastInGroup, value);
        }

        public string AuthorInitials
        {
            get => _authorInitials;
            set => SetProperty(ref _authorInitials, value);
        }

        public DataBridalorTicketChatMessage.eArtEintrag ArtEintrag
        {
            get => _artEintrag;
            set => SetProperty(ref _artEintrag, value);
        }

        public DataDmsDocumentLohn DmsDocumentLohn { get; internal set; }
        public DataBridalorTicketProbeabrechnungClient Message { get; internal set; }
    }
}
