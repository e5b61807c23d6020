/*
 * Holds one free task as a bindable object: its keys, task kind, topic, dates, status and the
 * conversation entries exchanged about it. Properties write through SetProperty of BindableBase.
 * Thema and AufgabeAbgeschlossen are nested objects that the constructor creates and that Clear
 * and CopyFrom only empty or fill in place. Clear resets all values to fixed defaults. CopyFrom
 * fills this instance from another one, raises ConversationIdCounter to at least the highest
 * conversation Id it finds, and clones every conversation so the copies point back to this task.
 * The nested DataConversation class and the enums describe the entries, the task kinds and the
 * task states.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace privoRo.Lohn.Workflow
{
    /// <summary>
    /// DataBridalorFreieAufgabeClient derives from this class, and its Clear override is reached
    /// through the virtual Clear call in this constructor.
    /// </summary>
    public class DataBridalorFreieAufgabe : BindableBase
    {
        #region Fields 

        private int _bridalorFreieAufgabeLfdNr; //PK
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkAblageFileLfdNr;

        /// <summary>
        /// Wir merken uns hier die Gruppe im Entstehungszeitpunkt. Falls der Mitarbeiter die Gruppe wechselt, sehen wir immer noch an welche Gruppe damals die Frage ging.
        /// Es gibt nämlich Fragen die nur an eine Gruppe geschickt werden wie Facilitymanagement oder Lohn.
        /// Aber für Fragen an den Kollegen oder Integration nehmen wir gerade Kommunikationsteam. 
        /// </summary>
        private int _fkBridalorFunktionsmatrixGruppeLfdNr;

        private int _fkLohnMonatsdatenVorerfassungContainerLfdNr;
        private eArtFreieAufgabe _artFreieAufgabe;
        private Guid _guidThema;

        /// <summary>
        /// Wird mit der Gruppe des Mitarbeiters gefüllt, wenn die Frage abgeschlossen wird.
        /// Binding sollte per SourceUpdated erfolgen, damit dieses Objekt sofort aktualisiert wird.
        /// </summary>
        private DataWorkflowGenehmigung _aufgabeAbgeschlossen;

        private int _fkBridalorAufgabenEinstellungenLfdNr;
        private DateTime _faelligAm;
        private DateTime _anzeigenAb;
        private BindableBaseBezeichnung _thema;
        private DateTime _lastUpdate;       
        private eStatus _status;
        private int _version;
        /// <summary>
        /// Upper limit for conversations. Clear sets it to DefaultMaxConversationsCount, and
        /// CopyFrom takes the source value unchanged.
        /// </summary>
        private int _maxConversationsCount;
        /// <summary>
        /// Highest conversation Id handed out so far. CopyFrom never lets it fall below the largest
        /// Id among the copied conversations.
        /// </summary>
        private int _conversationIdCounter;
        /// <summary>
        /// Nullable on purpose: Clear sets it to null, which is a state distinct from false.
        /// </summary>
        private bool? _isDurchMitarbeiterGestartet;
        private bool _isNurKameraFuerUploadAuswaehlbar;       
        private DateTime _beendetAm;
        private DateTime _createdDate;
        private int _fkBeendetDurchInternetMandantLohnMitarbeiterLfdNr;
        #endregion

        #region Constructor

        public DataBridalorFreieAufgabe()
        {
            // Thema, AufgabeAbgeschlossen and Conversations must exist before Clear runs, because
            // Clear calls ClearBezeichnung and Clear on them. Calling Clear earlier would throw a
            // NullReferenceException.
            AufgabeAbgeschlossen = new DataWorkflowGenehmigung();
            Thema = new BindableBaseBezeichnung();

            Conversations = new ObservableCollection<DataConversation>();
            // Clear is virtual, so in a DataBridalorFreieAufgabeClient this call already runs the
            // subclass override, which also sets that class's string properties.
            Clear();
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Each setter stores its value through SetProperty of BindableBase. This key and the Fk
        /// properties below are all 0 after Clear.
        /// </summary>
        public int BridalorFreieAufgabeLfdNr { get => _bridalorFreieAufgabeLfdNr; set => SetProperty(ref _bridalorFreieAufgabeLfdNr, value); }
        public int Version { get => _version; set => SetProperty(ref _version, value); }
        public int FkMandantLfdNr { get => _fkMandantLfdNr; set => SetProperty(ref _fkMandantLfdNr, value); }
        public int FkBridalorAufgabenEinstellungenLfdNr { get => _fkBridalorAufgabenEinstellungenLfdNr; set => SetProperty(ref _fkBridalorAufgabenEinstellungenLfdNr, value); }
        public int FkInternetMandantLohnMitarbeiterLfdNr { get => _fkInternetMandantLohnMitarbeiterLfdNr; set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        public int FkBridalorFunktionsmatrixGruppeLfdNr { get => _fkBridalorFunktionsmatrixGruppeLfdNr; set => SetProperty(ref _fkBridalorFunktionsmatrixGruppeLfdNr, value); }
        public int FkAblageFileLfdNr { get => _fkAblageFileLfdNr; set => SetProperty(ref _fkAblageFileLfdNr, value); }
        public int FkLohnMonatsdatenVorerfassungContainerLfdNr { get => _fkLohnMonatsdatenVorerfassungContainerLfdNr; set => SetProperty(ref _fkLohnMonatsdatenVorerfassungContainerLfdNr, value); }

        /// <summary>
        /// Written to JSON as the member name instead of its number, so renaming a member of
        /// eArtFreieAufgabe changes the text that is written and what can be read back.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArtFreieAufgabe ArtFreieAufgabe { get => _artFreieAufgabe; set => SetProperty(ref _artFreieAufgabe, value); }
        public Guid GuidThema { get => _guidThema; set => SetProperty(ref _guidThema, value); }

        /// <summary>
        /// Ausgeblendet Datum bis der Mitarbeiter die Aufgabe sehen kann
        /// </summary>
        public DateTime AnzeigenAb { get => _anzeigenAb; set => SetProperty(ref _anzeigenAb, value); }

        /// <summary>
        /// Fälligkeitsdatum der Aufgabe
        /// </summary>
        public DateTime FaelligAm { get => _faelligAm; set => SetProperty(ref _faelligAm, value); }

        /// <summary>
        /// Clear and CopyFrom work on the existing Thema object, so assigning null here makes
        /// either call throw.
        /// </summary>
        public BindableBaseBezeichnung Thema { get => _thema; set => SetProperty(ref _thema, value); }

        /// <summary>
        /// Für Foto bzw. Document Upload können der Mitarbeiter nur Kamera und Liveview auswählen
        /// </summary>
        public bool IsNurKameraFuerUploadAuswaehlbar { get => _isNurKameraFuerUploadAuswaehlbar; set => SetProperty(ref _isNurKameraFuerUploadAuswaehlbar, value); }

        /// <summary>
        /// Wird mit der Gruppe des Mitarbeiters gefüllt, wenn die Frage abgeschlossen wird.
        /// </summary>
        public DataWorkflowGenehmigung AufgabeAbgeschlossen { get => _aufgabeAbgeschlossen; set => SetProperty(ref _aufgabeAbgeschlossen, value); }

        /// <summary>
        /// Also written as the enum name. Clear sets None.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eStatus Status { get => _status; set => SetProperty(ref _status, value); }

        public bool? IsDurchMitarbeiterGestartet { get => _isDurchMitarbeiterGestartet; set => SetProperty(ref _isDurchMitarbeiterGestartet, value); }

        /// <summary>
        /// Anzahl der gleichzeitigen Aufgaben
        /// </summary>
        public int MaxConversationsCount { get => _maxConversationsCount; set => SetProperty(ref _maxConversationsCount, value); }

        /// <summary>
        /// Letzte Änderung
        /// </summary>
        public DateTime LastUpdate { get => _lastUpdate; set => SetProperty(ref _lastUpdate, value); }

        /// <summary>
        /// Aufgabenidenfikation Conversation.Id maximal
        /// </summary>
        public int ConversationIdCounter { get => _conversationIdCounter; set => SetProperty(ref _conversationIdCounter, value); }

        /// <summary>
        /// Datum abgeschlossen
        /// </summary>
        public DateTime BeendetAm { get => _beendetAm; set => SetProperty(ref _beendetAm, value); }

        public int FkBeendetDurchInternetMandantLohnMitarbeiterLfdNr { get => _fkBeendetDurchInternetMandantLohnMitarbeiterLfdNr; set => SetProperty(ref _fkBeendetDurchInternetMandantLohnMitarbeiterLfdNr, value); }

        public DateTime CreatedDate { get => _createdDate; set => SetProperty(ref _createdDate, value); }

        /// <summary>
        /// A plain auto-property without SetProperty, so replacing the collection raises no change
        /// notification. Clear and CopyFrom clear and refill the existing instance instead, and
        /// they fail if it is null.
        /// </summary>
        public ObservableCollection<DataConversation> Conversations { get; set; }

        [JsonIgnore()]
        public static ObservableCollection<DataCombobox<eArtFreieAufgabe>> TableArtFreieAufgaben { get
            {
                // Each get builds a new collection with one entry per eArtFreieAufgabe value, in
                // declaration order, each paired with a BezeichnungKey. Callers can change their
                // copy without affecting any other caller.
                return new ObservableCollection<DataCombobox<eArtFreieAufgabe>>
                {
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eArtFreieAufgabe>()
                    {
                        Wert = eArtFreieAufgabe.AufgabeVonMitarbeiterAnTeam,
                        BezeichnungKey = "Combobox-AufgabeVonMitarbeiterAnTeam",
                    },
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.TextVonTeamAnMitarbeiterZurKenntnis, BezeichnungKey = "Combobox-TextVonTeamAnMitarbeiterZurKenntnis"},
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.DokumentVonTeamAnMitarbeiterZurKenntnis, BezeichnungKey = "Combobox-DokumentVonTeamAnMitarbeiterZurKenntnis"},
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterOhneAbfrageDokument, BezeichnungKey = "Combobox-AufgabeVonTeamAnMitarbeiterOhneAbfrageDokument"},
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterMitAbfrageDokument, BezeichnungKey = "Combobox-AufgabeVonTeamAnMitarbeiterMitAbfrageDokument"},
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.AnforderungUnterschriftVonTeamAnMitarbeiter, BezeichnungKey = "Combobox-AnforderungUnterschriftVonTeamAnMitarbeiter"},
                    new DataCombobox<eArtFreieAufgabe>() { Wert = eArtFreieAufgabe.AufgabeWiedervorlageAnTeam, BezeichnungKey = "Combobox-AufgabeWiedervorlageAnTeam" },
                };
            } }

        /// <summary>
        /// The Version value that Clear writes into every reset instance.
        /// </summary>
        public static int CurrentVersion { get; } = 0;
        /// <summary>
        /// Clear sets MaxConversationsCount to this value, 6.
        /// </summary>
        public static int DefaultMaxConversationsCount { get; } = 6;

        #endregion  

        #region Classes 

        /// <summary>
        /// Basisklasse zur Nachbildung von Konversationen
        /// </summary>
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class DataConversation
        {
            /// <summary>
            /// Eindeutiger Index in EXE BridalorFreieAufgabe.ConversationIdCounter;
            /// </summary>
            public int Id { get; set; }


            /// <summary>
            /// Kind of entry, one of the eArtConversation values.
            /// </summary>
            public eArtConversation ArtOfConversation { get; set; }

            /// <summary>
            /// The author of the entry is kept twice, once as an employee key and once as a group
            /// key.
            /// </summary>
            public int FkAuthorInternetMandantLohnMitarbeiterLfdNr { get; set; }
            public int FkAuthorBridalorFunktionsmatrixGruppeLfdNr { get; set; }

            /// <summary>
            /// Eindeutiger Index des Empfängers
            /// Wird bei ForAcknowledge und Reminder auch das Empfängeknoto benutzt
            /// </summary>
            public int FkReceiverInternetMandantLohnMitarbeiterLfdNr { get; set; }

            public int FkReceiverBridalorFunktionsmatrixGruppeLfdNr { get; set; }

            /// <summary>
            /// Vorname des Mitarbeiters
            /// </summary>
            public string Author { get; set; }

            /// <summary>
            /// Datum der Gesprächsbeginns
            /// </summary>
            public DateTime Date { get; set; }

            /// <summary>
            /// Typisches Fälligkeitsdatum bei Message.ArtOfConversation== eArtConversation.ForAcknowledge
            /// </summary>
            public DateTime DueDate { get; set; }

            /// <summary>
            /// Text des Gesprächs
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// Back reference to the owning task. It is excluded from JSON and XML so that
            /// serializing a task does not follow it back into the same task and its Conversations.
            /// </summary>
            [JsonIgnore]
            [XmlIgnore] 
            public DataBridalorFreieAufgabe FreieAufgabe { get; set; }

            /// <summary>
            /// Auf Server gesetzt, wenn ein Mitarbeiter eine Aufgabe bitte aktivieren ausgelöst hat und der Sachbearbeiter diese bearbeiten soll.
            /// </summary>
            public bool? IsStartedByEmploye { get; set; }

            /// <summary>
            /// Nie serialiseren
            /// </summary>
            public bool ShouldSerialieFreieAufgabe() => false;


            /// <summary>
            /// Makes a shallow copy with MemberwiseClone. Apart from FreieAufgabe, every member is
            /// a value type, a nullable value or a string, so the copy shares no mutable state with
            /// the original.
            /// </summary>
            public DataConversation Clone(DataBridalorFreieAufgabe aufgabe)
            {
                var newCopy = (DataConversation)this.MemberwiseClone();

                // A null argument keeps the original's owner reference. CopyFrom passes the new
                // owner so that the clone belongs to it.
                newCopy.FreieAufgabe = aufgabe ?? this.FreieAufgabe;

                return newCopy;
            }
        }

        #endregion

        #region Enum 

        /// <summary>
        /// Unknown is the first member and so has the value 0, which makes it the value
        /// ArtOfConversation holds in a new DataConversation.
        /// </summary>
        public enum eArtConversation
        {
            Unknown,
            Request,
            Response,
            ForAcknowledge,
            Reminder
        }

        public enum eArtFreieAufgabe
        {
            /// <summary>
            /// First member, value 0. This is the default of a fresh field and the value Clear
            /// sets.
            /// </summary>
            Unbekannt,
            AufgabeVonMitarbeiterAnTeam,
            TextVonTeamAnMitarbeiterZurKenntnis,
            DokumentVonTeamAnMitarbeiterZurKenntnis,
            AufgabeVonTeamAnMitarbeiterOhneAbfrageDokument,
            AufgabeVonTeamAnMitarbeiterMitAbfrageDokument,
            AnforderungUnterschriftVonTeamAnMitarbeiter,
            AufgabeWiedervorlageAnTeam,
        }

        public enum eStatus
        {
            /// <summary>
            /// Value 0, set by Clear.
            /// </summary>
            None,
            WaitForResponse,        //Frage wurde gestellt
            Responsed,              //Antwort wurde geben
            Completed,
            Cancelled
        }

        #endregion

        #region Methods 
        /// <summary>
        /// Copies every property from source into this instance; a null source resets it through
        /// Clear instead. Nested objects are filled through their own CopyFrom, so existing
        /// references to Thema and AufgabeAbgeschlossen stay valid and see the new values.
        /// </summary>
        public void CopyFrom(DataBridalorFreieAufgabe? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Version = source.Version;
            BridalorFreieAufgabeLfdNr = source.BridalorFreieAufgabeLfdNr;
            FkBridalorAufgabenEinstellungenLfdNr = source.FkBridalorAufgabenEinstellungenLfdNr;

            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkBridalorFunktionsmatrixGruppeLfdNr = source.FkBridalorFunktionsmatrixGruppeLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = source.FkLohnMonatsdatenVorerfassungContainerLfdNr;
            ArtFreieAufgabe = source.ArtFreieAufgabe;
            GuidThema = source.GuidThema;
            FaelligAm = source.FaelligAm;
            AnzeigenAb = source.AnzeigenAb;

            Status = source.Status;
            MaxConversationsCount = source.MaxConversationsCount;
            LastUpdate = source.LastUpdate;           
            IsDurchMitarbeiterGestartet = source.IsDurchMitarbeiterGestartet;
            IsNurKameraFuerUploadAuswaehlbar = source.IsNurKameraFuerUploadAuswaehlbar;

            // Taken from the source first, then possibly raised below once the conversation Ids
            // are known.
            ConversationIdCounter = source.ConversationIdCounter;
            BeendetAm = source.BeendetAm;
            FkBeendetDurchInternetMandantLohnMitarbeiterLfdNr= source.FkBeendetDurchInternetMandantLohnMitarbeiterLfdNr;
            CreatedDate = source.CreatedDate;

            Thema.CopyFrom(source.Thema);
            AufgabeAbgeschlossen.CopyFrom(source.AufgabeAbgeschlossen);

            // The current conversations are dropped before the source's are added, so the result
            // matches the source list instead of extending the current one.
            Conversations.Clear();

            // The largest Id in the source list. The cast to int? makes Max return null on an
            // empty list, which then becomes 0 instead of throwing. For example, Ids 2, 5 and 3
            // give 5.
            int max = (from i in source.Conversations select (int?)i.Id).Max().GetValueOrDefault();

            // Keeps the counter at least as high as any existing Id. A copied counter of 4 with a
            // max of 5 becomes 5; a counter of 7 stays 7.
            ConversationIdCounter = Math.Max(ConversationIdCounter, max);

            // Runs after the counter is settled and before the cloned conversations are added.
            this.UpdateConversationIds();

            // Each source conversation is cloned with this task as its owner. The source's entry
            // objects are therefore not shared, and FreieAufgabe points to this copy.
            foreach (DataConversation conversation in source.Conversations.Select(i => i.Clone(this)))
            {
                Conversations.Add(conversation);
            }
        }

        /// <summary>
        /// Uses only the first element of the list. A null or empty list resets this instance.
        /// </summary>
        public void CopyFrom(List<DataBridalorFreieAufgabe> ? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Virtual so that DataBridalorFreieAufgabeClient can reset its extra fields. It is called
        /// from the constructor and whenever CopyFrom gets null. Numbers become 0, dates
        /// DateTime.MinValue, GuidThema Guid.Empty, the kind Unbekannt and the status None.
        /// </summary>
        public virtual void Clear()
        {
            Version = CurrentVersion;
            BridalorFreieAufgabeLfdNr = 0;  
            FkBridalorAufgabenEinstellungenLfdNr = 0;

            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkBridalorFunktionsmatrixGruppeLfdNr = 0;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;
            FkAblageFileLfdNr = 0;

            ArtFreieAufgabe = eArtFreieAufgabe.Unbekannt;
            GuidThema = Guid.Empty;
            FaelligAm = DateTime.MinValue;
            AnzeigenAb = DateTime.MinValue;

            Status = eStatus.None;
            // Unlike the other counts, this is set to DefaultMaxConversationsCount, 6, not to 0.
            MaxConversationsCount = DefaultMaxConversationsCount;
            LastUpdate = DateTime.MinValue;
            ConversationIdCounter = 0;
            IsDurchMitarbeiterGestartet = null;
            IsNurKameraFuerUploadAuswaehlbar = false;
            BeendetAm = DateTime.MinValue;
            FkBeendetDurchInternetMandantLohnMitarbeiterLfdNr = 0;

            CreatedDate = DateTime.MinValue;

            // The nested objects are emptied in place rather than replaced.
            Thema.ClearBezeichnung();
            AufgabeAbgeschlossen.Clear();

            Conversations.Clear();
        }
        #endregion
    }
}
