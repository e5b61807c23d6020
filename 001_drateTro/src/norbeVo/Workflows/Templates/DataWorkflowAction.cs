/*
 * Holds the editable settings of one workflow step: responsibility and template keys, removal
 * flags, message texts, timing values, a signature mode, the ids of other steps it depends on, and
 * an ordered task list. Every setter routes through SetProperty from the base class
 * BindableBaseBezeichnung, and the inherited naming part is reset by ClearBezeichnung and copied
 * by base.CopyFrom. The constructor must allocate the twelve text objects and both lists before it
 * calls Clear, because Clear and CopyFrom only fill those existing instances and never replace
 * them. CopyFrom assigns the scalar values, copies each text into this instance's own object,
 * copies the dependency ids into this instance's own list and clones the tasks one by one. The
 * nested DataWorkflowActionTask follows the same Clear and CopyFrom pattern with one extra field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using privoRo.Global;
using System.Collections.ObjectModel;

namespace norbeVo.Workflows.Templates
{
    /// <summary>
    /// Instances are reused rather than swapped out: Clear and CopyFrom overwrite the content in
    /// place, so an object held or bound elsewhere keeps its identity while its values change.
    /// </summary>
    public class DataWorkflowAction : BindableBaseBezeichnung
    {
        /// <summary>
        /// NotSet comes first, so it has the value 0 and is what default(eArtUnterschrift) gives;
        /// Clear also sets it explicitly, and TableArtUnterschrift lists the three values in this
        /// same order.
        /// </summary>
        public enum eArtUnterschrift { NotSet, Keine, ElektronischeSignatur }

        #region Konstruktor
        /// <summary>
        /// The order of allocation matters: Clear dereferences each of these twelve text objects
        /// and both lists, so calling it before they exist would throw a NullReferenceException.
        /// Value-type fields need no setup here because Clear assigns all of them.
        /// </summary>
        public DataWorkflowAction()
        {
            TextBlock1Nachricht = new BindableBaseBezeichnung();
            TextBlock1PushNachricht = new BindableBaseBezeichnung();

            TextBlock2Nachricht = new BindableBaseBezeichnung();
            TextBlock2PushNachricht = new BindableBaseBezeichnung();

            TextBlock2Nachricht2 = new BindableBaseBezeichnung();
            TextBlock2PushNachricht2 = new BindableBaseBezeichnung();

            TextBlock1NachrichtMitarbeiter = new BindableBaseBezeichnung();
            TextBlock1PushNachrichtMitarbeiter = new BindableBaseBezeichnung();

            TextBlock2NachrichtMitarbeiter = new BindableBaseBezeichnung();
            TextBlock2PushNachrichtMitarbeiter = new BindableBaseBezeichnung();

            TextEskalationNachricht = new BindableBaseBezeichnung();
            TextEskalationPushNachricht = new BindableBaseBezeichnung();

            WorkflowActionGuidAbhaengigkeiten = new List<Guid>();

            WorkflowActionTasks = new List<DataWorkflowActionTask>();

            // After this call a new instance is in the same state as one that was used and then
            // cleared.
            Clear();
        }
        #endregion

        #region Global Methoden
        /// <summary>
        /// Resets in place: value fields go to 0, false, Guid.Empty, DateTime.MinValue or NotSet,
        /// while the text objects and lists keep their identity. It is also the branch both
        /// CopyFrom overloads take on null or empty input.
        /// </summary>
        public void Clear()
        {
            // The inherited naming part is reset first; every field declared in this class
            // follows.
            ClearBezeichnung();

            WorkflowActionGuid = Guid.Empty;

            // Zero is the reset value of every Fk key in this method; this class does no lookup on
            // these keys and treats 0 like any other number.
            FkBridalorWorkflowStammActionLfdNr = 0;

            FkZustaendig1FunktionMatrixGruppeLfdNr = 0;
            FkZustaendig2FunktionMatrixGruppeLfdNr = 0;
            FkZustaendig3FunktionMatrixGruppeLfdNr = 0;
            FkZustaendig4FunktionMatrixGruppeLfdNr = 0;
            FkZustaendig5FunktionMatrixGruppeLfdNr = 0;

            FkZustaendig1Mitarbeitergruppenkategorie = 0;
            FkZustaendig2Mitarbeitergruppenkategorie = 0;
            FkZustaendig3Mitarbeitergruppenkategorie = 0;
            FkZustaendig4Mitarbeitergruppenkategorie = 0;

            FkAblageFileVorlageMaennlichLfdNr = 0;
            FkAblageFileVorlageWeiblichLfdNr = 0;
            FkAblageFileVorlageDiversLfdNr = 0;
            FkAblageFileVorlageUnbestimmtLfdNr = 0;

            FkLohnBridalorZugriffRolle1LfdNr = 0;
            FkLohnBridalorZugriffRolle2LfdNr = 0;
            FkLohnBridalorZugriffRolle3LfdNr = 0;

            IsBenutzerAusRollenEntfernen = false;
            IsBenutzerAusMitarbeitergruppenEntfernen = false;
            IsBenutzerAusTeamsFunktionsmatrixEntfernen = false;

            FkComplianceStammDokumentLfdNr = 0;

            FkBridalorAufgabenEinstellungenLfdNr = 0;

            FkBridalorTermintypLfdNr = 0;

            BridalorFreieAufgabeGuid = Guid.Empty;

            IsBlock1PushNachrichtAnGruppe = false;
            IsBlock2PushNachrichtAnGruppe = false;
            IsBlock2PushNachricht2AnGruppe = false;
            IsEskalationPushNachrichtAnGruppe = false;

            IsBlock1NachrichtAnMitarbeiter = false;
            IsBlock1PushNachrichtAnMitarbeiter = false;

            IsBlock2NachrichtAnMitarbeiter = false;
            IsBlock2PushNachrichtAnMitarbeiter = false;

            ZeitpunktRelativTageVon = 0;
            ZeitpunktRelativTageBis = 0;

            ZeitpunktEskalationTage = 0;

            // DateTime.MinValue, not a nullable type, marks the cleared absolute time, so a reader
            // of ZeitpunktAbsolut can only tell an unset value from a real date by comparing with
            // MinValue.
            ZeitpunktAbsolut = DateTime.MinValue;

            ArtUnterschrift = eArtUnterschrift.NotSet;

            // The text objects are not replaced; null is handed to their own CopyFrom, so
            // references to them held elsewhere stay valid. Each must be non-null here, because
            // the public setters accept null and this call would then throw.
            TextBlock1Nachricht.CopyFrom(null);
            TextBlock1PushNachricht.CopyFrom(null);

            TextBlock2Nachricht.CopyFrom(null);
            TextBlock2PushNachricht.CopyFrom(null);

            TextBlock2Nachricht2.CopyFrom(null);
            TextBlock2PushNachricht2.CopyFrom(null);

            TextBlock1NachrichtMitarbeiter.CopyFrom(null);
            TextBlock1PushNachrichtMitarbeiter.CopyFrom(null);

            TextBlock2NachrichtMitarbeiter.CopyFrom(null);
            TextBlock2PushNachrichtMitarbeiter.CopyFrom(null);

            TextEskalationNachricht.CopyFrom(null);
            TextEskalationPushNachricht.CopyFrom(null);

            // Both lists are emptied in place instead of reallocated, for the same reason as the
            // text objects.
            WorkflowActionGuidAbhaengigkeiten.Clear();

            WorkflowActionTasks.Clear();
        }

        /// <summary>
        /// Copies every field of source into this instance; with null it falls back to Clear, so
        /// CopyFrom(null) and Clear end in the same state. The source's two lists must not be null:
        /// AddRange throws ArgumentNullException on a null collection and the foreach below throws
        /// NullReferenceException.
        /// </summary>
        public void CopyFrom(DataWorkflowAction source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base part comes first, then the fields of this class; the assignments below do
            // not read one another, so their order among themselves has no effect.
            base.CopyFrom(source);

            WorkflowActionGuid = source.WorkflowActionGuid;

            FkBridalorWorkflowStammActionLfdNr = source.FkBridalorWorkflowStammActionLfdNr;

            FkZustaendig1FunktionMatrixGruppeLfdNr = source.FkZustaendig1FunktionMatrixGruppeLfdNr;
            FkZustaendig2FunktionMatrixGruppeLfdNr = source.FkZustaendig2FunktionMatrixGruppeLfdNr;
            FkZustaendig3FunktionMatrixGruppeLfdNr = source.FkZustaendig3FunktionMatrixGruppeLfdNr;
            FkZustaendig4FunktionMatrixGruppeLfdNr = source.FkZustaendig4FunktionMatrixGruppeLfdNr;
            FkZustaendig5FunktionMatrixGruppeLfdNr = source.FkZustaendig5FunktionMatrixGruppeLfdNr;

            FkZustaendig1Mitarbeitergruppenkategorie = source.FkZustaendig1Mitarbeitergruppenkategorie;
            FkZustaendig2Mitarbeitergruppenkategorie = source.FkZustaendig2Mitarbeitergruppenkategorie;
            FkZustaendig3Mitarbeitergruppenkategorie = source.FkZustaendig3Mitarbeitergruppenkategorie;
            FkZustaendig4Mitarbeitergruppenkategorie = source.FkZustaendig4Mitarbeitergruppenkategorie;

            FkAblageFileVorlageMaennlichLfdNr = source.FkAblageFileVorlageMaennlichLfdNr;
            FkAblageFileVorlageWeiblichLfdNr = source.FkAblageFileVorlageWeiblichLfdNr;
            FkAblageFileVorlageDiversLfdNr = source.FkAblageFileVorlageDiversLfdNr;
            FkAblageFileVorlageUnbestimmtLfdNr = source.FkAblageFileVorlageUnbestimmtLfdNr;

            FkLohnBridalorZugriffRolle1LfdNr = source.FkLohnBridalorZugriffRolle1LfdNr;
            FkLohnBridalorZugriffRolle2LfdNr = source.FkLohnBridalorZugriffRolle2LfdNr;
            FkLohnBridalorZugriffRolle3LfdNr = source.FkLohnBridalorZugriffRolle3LfdNr;

            IsBenutzerAusRollenEntfernen = source.IsBenutzerAusRollenEntfernen;
            IsBenutzerAusMitarbeitergruppenEntfernen = source.IsBenutzerAusMitarbeitergruppenEntfernen;
            IsBenutzerAusTeamsFunktionsmatrixEntfernen = source.IsBenutzerAusTeamsFunktionsmatrixEntfernen;

            FkComplianceStammDokumentLfdNr = source.FkComplianceStammDokumentLfdNr;

            FkBridalorAufgabenEinstellungenLfdNr = source.FkBridalorAufgabenEinstellungenLfdNr;

            FkBridalorTermintypLfdNr = source.FkBridalorTermintypLfdNr;

            BridalorFreieAufgabeGuid = source.BridalorFreieAufgabeGuid;

            IsBlock1PushNachrichtAnGruppe = source.IsBlock1PushNachrichtAnGruppe;
            IsBlock2PushNachrichtAnGruppe = source.IsBlock2PushNachrichtAnGruppe;
            IsBlock2PushNachricht2AnGruppe = source.IsBlock2PushNachricht2AnGruppe;
            IsEskalationPushNachrichtAnGruppe = source.IsEskalationPushNachrichtAnGruppe;

            IsBlock1NachrichtAnMitarbeiter = source.IsBlock1NachrichtAnMitarbeiter;
            IsBlock1PushNachrichtAnMitarbeiter = source.IsBlock1PushNachrichtAnMitarbeiter;

            IsBlock2NachrichtAnMitarbeiter = source.IsBlock2NachrichtAnMitarbeiter;
            IsBlock2PushNachrichtAnMitarbeiter = source.IsBlock2PushNachrichtAnMitarbeiter;

            ZeitpunktRelativTageVon = source.ZeitpunktRelativTageVon;
            ZeitpunktRelativTageBis = source.ZeitpunktRelativTageBis;

            ZeitpunktEskalationTage = source.ZeitpunktEskalationTage;
            ZeitpunktAbsolut = source.ZeitpunktAbsolut;

            // Each text is copied into this instance's own object through its CopyFrom, so the two
            // actions do not share text objects afterwards; which parts of a text are taken is
            // decided by BindableBaseBezeichnung.
            TextBlock1Nachricht.CopyFrom(source.TextBlock1Nachricht);
            TextBlock1PushNachricht.CopyFrom(source.TextBlock1PushNachricht);

            TextBlock2Nachricht.CopyFrom(source.TextBlock2Nachricht);
            TextBlock2PushNachricht.CopyFrom(source.TextBlock2PushNachricht);

            TextBlock2Nachricht2.CopyFrom(source.TextBlock2Nachricht2);
            TextBlock2PushNachricht2.CopyFrom(source.TextBlock2PushNachricht2);

            TextBlock1NachrichtMitarbeiter.CopyFrom(source.TextBlock1NachrichtMitarbeiter);
            TextBlock1PushNachrichtMitarbeiter.CopyFrom(source.TextBlock1PushNachrichtMitarbeiter);

            TextBlock2NachrichtMitarbeiter.CopyFrom(source.TextBlock2NachrichtMitarbeiter);
            TextBlock2PushNachrichtMitarbeiter.CopyFrom(source.TextBlock2PushNachrichtMitarbeiter);

            TextEskalationNachricht.CopyFrom(source.TextEskalationNachricht);
            TextEskalationPushNachricht.CopyFrom(source.TextEskalationPushNachricht);

            ArtUnterschrift = source.ArtUnterschrift;

            // Guid is a value type, so AddRange copies the ids themselves; the two lists stay
            // separate objects with equal content, keeping order and duplicates. Example: source
            // [g1, g2, g1] gives [g1, g2, g1] here.
            WorkflowActionGuidAbhaengigkeiten.Clear();
            WorkflowActionGuidAbhaengigkeiten.AddRange(source.WorkflowActionGuidAbhaengigkeiten);

            // Each task is copied into a new DataWorkflowActionTask, so editing a task through one
            // step does not change the other. Removing or adding list entries stays separate.
            WorkflowActionTasks.Clear();
            // Null entries are kept as null rather than skipped, so count and positions match the
            // source. Example: source [A, null, B] becomes [copy of A, null, copy of B], three
            // entries with null still at index 1.
            foreach (DataWorkflowActionTask task in source.WorkflowActionTasks)
            {
                DataWorkflowActionTask kopie = null;
                if (task != null)
                {
                    kopie = new DataWorkflowActionTask();
                    // The clone takes its base part and Reihenfolge from the source task;
                    // Reihenfolge is carried over as is and is not renumbered from the list
                    // position.
                    kopie.CopyFrom(task);
                }
                WorkflowActionTasks.Add(kopie);
            }
        }

        /// <summary>
        /// Uses only the first element; a null or empty list leads to Clear. Example: for a list of
        /// three actions the values come from liste[0] and the other two are ignored; a null first
        /// element also ends in Clear through CopyFrom(DataWorkflowAction).
        /// </summary>
        public void CopyFrom(List<DataWorkflowAction> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Guid.Empty after Clear; nothing in this class creates a new value, so a caller has to
        /// assign one.
        /// </summary>
        private Guid _workflowActionGuid;
        public Guid WorkflowActionGuid
        {
            get
            {
                return _workflowActionGuid;
            }
            set
            {
                // Every setter in this class hands its backing field by ref to SetProperty from
                // the base class; none of them checks, clamps or converts the value.
                SetProperty(ref _workflowActionGuid, value);
            }
        }

        private int _fkBridalorWorkflowStammActionLfdNr;
        public int FkBridalorWorkflowStammActionLfdNr
        {
            get
            {
                return _fkBridalorWorkflowStammActionLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorWorkflowStammActionLfdNr, value);
            }
        }

        /// <summary>
        /// Four category slots numbered 1 to 4, beside five FunktionMatrixGruppe slots below; each
        /// slot is stored and copied on its own, is 0 after Clear, and no code here requires them
        /// to be filled in order.
        /// </summary>
        private int _fkZustaendig1Mitarbeitergruppenkategorie;
        public int FkZustaendig1Mitarbeitergruppenkategorie
        {
            get
            {
                return _fkZustaendig1Mitarbeitergruppenkategorie;
            }
            set
            {
                SetProperty(ref _fkZustaendig1Mitarbeitergruppenkategorie, value);
            }
        }

        private int _fkZustaendig2Mitarbeitergruppenkategorie;
        public int FkZustaendig2Mitarbeitergruppenkategorie
        {
            get
            {
                return _fkZustaendig2Mitarbeitergruppenkategorie;
            }
            set
            {
                SetProperty(ref _fkZustaendig2Mitarbeitergruppenkategorie, value);
            }
        }

        private int _fkZustaendig3Mitarbeitergruppenkategorie;
        public int FkZustaendig3Mitarbeitergruppenkategorie
        {
            get
            {
                return _fkZustaendig3Mitarbeitergruppenkategorie;
            }
            set
            {
                SetProperty(ref _fkZustaendig3Mitarbeitergruppenkategorie, value);
            }
        }

        private int _fkZustaendig4Mitarbeitergruppenkategorie;
        public int FkZustaendig4Mitarbeitergruppenkategorie
        {
            get
            {
                return _fkZustaendig4Mitarbeitergruppenkategorie;
            }
            set
            {
                SetProperty(ref _fkZustaendig4Mitarbeitergruppenkategorie, value);
            }
        }

        /// <summary>
        /// Five group slots numbered 1 to 5; like the category slots above, each is independent and
        /// is 0 after Clear.
        /// </summary>
        private int _fkZustaendig1FunktionMatrixGruppeLfdNr;
        public int FkZustaendig1FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendig1FunktionMatrixGruppeLfdNr;
            }
            set
            {
                SetProperty(ref _fkZustaendig1FunktionMatrixGruppeLfdNr, value);
            }
        }

        private int _fkZustaendig2FunktionMatrixGruppeLfdNr;
        public int FkZustaendig2FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendig2FunktionMatrixGruppeLfdNr;
            }
            set
            {
                SetProperty(ref _fkZustaendig2FunktionMatrixGruppeLfdNr, value);
            }
        }

        private int _fkZustaendig3FunktionMatrixGruppeLfdNr;
        public int FkZustaendig3FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendig3FunktionMatrixGruppeLfdNr;
            }
            set
            {
                SetProperty(ref _fkZustaendig3FunktionMatrixGruppeLfdNr, value);
            }
        }

        private int _fkZustaendig4FunktionMatrixGruppeLfdNr;
        public int FkZustaendig4FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendig4FunktionMatrixGruppeLfdNr;
            }
            set
            {
                SetProperty(ref _fkZustaendig4FunktionMatrixGruppeLfdNr, value);
            }
        }

        private int _fkZustaendig5FunktionMatrixGruppeLfdNr;
        public int FkZustaendig5FunktionMatrixGruppeLfdNr
        {
            get
            {
                return _fkZustaendig5FunktionMatrixGruppeLfdNr;
            }
            set
            {
                SetProperty(ref _fkZustaendig5FunktionMatrixGruppeLfdNr, value);
            }
        }

        /// <summary>
        /// Four template keys, one per variant in their names; all four are stored and copied
        /// separately, and none serves as a fallback for another in this class.
        /// </summary>
        private int _fkAblageFileVorlageMaennlichLfdNr;
        public int FkAblageFileVorlageMaennlichLfdNr
        {
            get
            {
                return _fkAblageFileVorlageMaennlichLfdNr;
            }
            set
            {
                SetProperty(ref _fkAblageFileVorlageMaennlichLfdNr, value);
            }
        }

        private int _fkAblageFileVorlageWeiblichLfdNr;
        public int FkAblageFileVorlageWeiblichLfdNr
        {
            get
            {
                return _fkAblageFileVorlageWeiblichLfdNr;
            }
            set
            {
                SetProperty(ref _fkAblageFileVorlageWeiblichLfdNr, value);
            }
        }

        private int _fkAblageFileVorlageDiversLfdNr;
        public int FkAblageFileVorlageDiversLfdNr
        {
            get
            {
                return _fkAblageFileVorlageDiversLfdNr;
            }
            set
            {
                SetProperty(ref _fkAblageFileVorlageDiversLfdNr, value);
            }
        }

        private int _fkAblageFileVorlageUnbestimmtLfdNr;
        public int FkAblageFileVorlageUnbestimmtLfdNr
        {
            get
            {
                return _fkAblageFileVorlageUnbestimmtLfdNr;
            }
            set
            {
                SetProperty(ref _fkAblageFileVorlageUnbestimmtLfdNr, value);
            }
        }

        /// <summary>
        /// Three role slots numbered 1 to 3, each independent and 0 after Clear.
        /// </summary>
        private int _fkLohnBridalorZugriffRolle1LfdNr;
        public int FkLohnBridalorZugriffRolle1LfdNr
        {
            get
            {
                return _fkLohnBridalorZugriffRolle1LfdNr;
            }
            set
            {
                SetProperty(ref _fkLohnBridalorZugriffRolle1LfdNr, value);
            }
        }

        private int _fkLohnBridalorZugriffRolle2LfdNr;
        public int FkLohnBridalorZugriffRolle2LfdNr
        {
            get
            {
                return _fkLohnBridalorZugriffRolle2LfdNr;
            }
            set
            {
                SetProperty(ref _fkLohnBridalorZugriffRolle2LfdNr, value);
            }
        }

        private int _fkLohnBridalorZugriffRolle3LfdNr;
        public int FkLohnBridalorZugriffRolle3LfdNr
        {
            get
            {
                return _fkLohnBridalorZugriffRolle3LfdNr;
            }
            set
            {
                SetProperty(ref _fkLohnBridalorZugriffRolle3LfdNr, value);
            }
        }

        /// <summary>
        /// A single key with 0 as its reset value; CopyFrom takes it over unchanged.
        /// </summary>
        private int _fkComplianceStammDokumentLfdNr;
        public int FkComplianceStammDokumentLfdNr
        {
            get
            {
                return _fkComplianceStammDokumentLfdNr;
            }
            set
            {
                SetProperty(ref _fkComplianceStammDokumentLfdNr, value);
            }
        }

        private int _fkBridalorAufgabenEinstellungenLfdNr;
        public int FkBridalorAufgabenEinstellungenLfdNr
        {
            get
            {
                return _fkBridalorAufgabenEinstellungenLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorAufgabenEinstellungenLfdNr, value);
            }
        }

        private int _fkBridalorTermintypLfdNr;
        public int FkBridalorTermintypLfdNr
        {
            get
            {
                return _fkBridalorTermintypLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorTermintypLfdNr, value);
            }
        }

        /// <summary>
        /// First of eight routing flags; each is false after Clear and changes only through its
        /// setter or CopyFrom. The flags do not decide which text objects exist: all twelve are
        /// always allocated, cleared and copied whatever the flags say.
        /// </summary>
        private bool _isBlock1PushNachrichtAnGruppe;
        public bool IsBlock1PushNachrichtAnGruppe
        {
            get
            {
                return _isBlock1PushNachrichtAnGruppe;
            }
            set
            {
                SetProperty(ref _isBlock1PushNachrichtAnGruppe, value);
            }
        }

        private bool _isBlock2PushNachrichtAnGruppe;
        public bool IsBlock2PushNachrichtAnGruppe
        {
            get
            {
                return _isBlock2PushNachrichtAnGruppe;
            }
            set
            {
                SetProperty(ref _isBlock2PushNachrichtAnGruppe, value);
            }
        }

        /// <summary>
        /// A separate group flag for the second message of block 2; there is no matching
        /// Mitarbeiter flag for that message in this class.
        /// </summary>
        private bool _isBlock2PushNachricht2AnGruppe;
        public bool IsBlock2PushNachricht2AnGruppe
        {
            get
            {
                return _isBlock2PushNachricht2AnGruppe;
            }
            set
            {
                SetProperty(ref _isBlock2PushNachricht2AnGruppe, value);
            }
        }

        private bool _isBlock1NachrichtAnMitarbeiter;
        public bool IsBlock1NachrichtAnMitarbeiter
        {
            get
            {
                return _isBlock1NachrichtAnMitarbeiter;
            }
            set
            {
                SetProperty(ref _isBlock1NachrichtAnMitarbeiter, value);
            }
        }

        private bool _isBlock1PushNachrichtAnMitarbeiter;
        public bool IsBlock1PushNachrichtAnMitarbeiter
        {
            get
            {
                return _isBlock1PushNachrichtAnMitarbeiter;
            }
            set
            {
                SetProperty(ref _isBlock1PushNachrichtAnMitarbeiter, value);
            }
        }

        private bool _isBlock2NachrichtAnMitarbeiter;
        public bool IsBlock2NachrichtAnMitarbeiter
        {
            get
            {
                return _isBlock2NachrichtAnMitarbeiter;
            }
            set
            {
                SetProperty(ref _isBlock2NachrichtAnMitarbeiter, value);
            }
        }

        private bool _isBlock2PushNachrichtAnMitarbeiter;
        public bool IsBlock2PushNachrichtAnMitarbeiter
        {
            get
            {
                return _isBlock2PushNachrichtAnMitarbeiter;
            }
            set
            {
                SetProperty(ref _isBlock2PushNachrichtAnMitarbeiter, value);
            }
        }

        private bool _isEskalationPushNachrichtAnGruppe;
        public bool IsEskalationPushNachrichtAnGruppe
        {
            get
            {
                return _isEskalationPushNachrichtAnGruppe;
            }
            set
            {
                SetProperty(ref _isEskalationPushNachrichtAnGruppe, value);
            }
        }

        /// <summary>
        /// Three removal flags, each false after Clear; this class only stores and copies them and
        /// acts on none.
        /// </summary>
        private bool _isBenutzerAusRollenEntfernen;
        public bool IsBenutzerAusRollenEntfernen
        {
            get
            {
                return _isBenutzerAusRollenEntfernen;
            }
            set
            {
                SetProperty(ref _isBenutzerAusRollenEntfernen, value);
            }
        }

        private bool _isBenutzerAusTeamsFunktionsmatrixEntfernen;
        public bool IsBenutzerAusTeamsFunktionsmatrixEntfernen
        {
            get
            {
                return _isBenutzerAusTeamsFunktionsmatrixEntfernen;
            }
            set
            {
                SetProperty(ref _isBenutzerAusTeamsFunktionsmatrixEntfernen, value);
            }
        }

        private bool _isBenutzerAusMitarbeitergruppenEntfernen;
        public bool IsBenutzerAusMitarbeitergruppenEntfernen
        {
            get
            {
                return _isBenutzerAusMitarbeitergruppenEntfernen;
            }
            set
            {
                SetProperty(ref _isBenutzerAusMitarbeitergruppenEntfernen, value);
            }
        }

        /// <summary>
        /// Plain integers in days as named; no check ties Von to Bis, so negative values or a Von
        /// above Bis are stored as given.
        /// </summary>
        private int _zeitpunktRelativTageVon;
        public int ZeitpunktRelativTageVon
        {
            get
            {
                return _zeitpunktRelativTageVon;
            }
            set
            {
                SetProperty(ref _zeitpunktRelativTageVon, value);
            }
        }

        private int _zeitpunktRelativTageBis;
        public int ZeitpunktRelativTageBis
        {
            get
            {
                return _zeitpunktRelativTageBis;
            }
            set
            {
                SetProperty(ref _zeitpunktRelativTageBis, value);
            }
        }

        /// <summary>
        /// Integer count as named, 0 after Clear, stored without a range check.
        /// </summary>
        private int _zeitpunktEskalationTage;
        public int ZeitpunktEskalationTage
        {
            get
            {
                return _zeitpunktEskalationTage;
            }
            set
            {
                SetProperty(ref _zeitpunktEskalationTage, value);
            }
        }

        /// <summary>
        /// Guid.Empty after Clear, copied unchanged by CopyFrom.
        /// </summary>
        private Guid _bridalorFreieAufgabeGuid;
        public Guid BridalorFreieAufgabeGuid
        {
            get
            {
                return _bridalorFreieAufgabeGuid;
            }
            set
            {
                SetProperty(ref _bridalorFreieAufgabeGuid, value);
            }
        }

        /// <summary>
        /// Stored beside the relative day values; this class does not choose between the absolute
        /// and the relative timing.
        /// </summary>
        private DateTime _zeitpunktAbsolut;
        public DateTime ZeitpunktAbsolut
        {
            get
            {
                return _zeitpunktAbsolut;
            }
            set
            {
                SetProperty(ref _zeitpunktAbsolut, value);
            }
        }

        /// <summary>
        /// Holds NotSet after Clear; the selectable values are offered through
        /// TableArtUnterschrift.
        /// </summary>
        private eArtUnterschrift _artUnterschrift;
        public eArtUnterschrift ArtUnterschrift
        {
            get
            {
                return _artUnterschrift;
            }
            set
            {
                SetProperty(ref _artUnterschrift, value);
            }
        }

        /// <summary>
        /// JsonIgnore keeps Json.NET from writing this list; each get builds a new collection, so a
        /// caller that changes the result affects no other caller, and two reads never return the
        /// same instance.
        /// </summary>
        [JsonIgnore]
        static public ObservableCollection<DataCombobox<eArtUnterschrift>> TableArtUnterschrift
        {
            get
            {
                return new ObservableCollection<DataCombobox<eArtUnterschrift>>()
                {
                    new DataCombobox<eArtUnterschrift>() {Wert = eArtUnterschrift.NotSet,                   BezeichnungKey = ""},
                    new DataCombobox<eArtUnterschrift>() {Wert = eArtUnterschrift.Keine,                    BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eArtUnterschrift>() {Wert = eArtUnterschrift.ElektronischeSignatur,    BezeichnungKey = "Combobox-ElektronischeSignatur"}
                };
            }
        }

        /// <summary>
        /// Twelve text objects paired as message and push message; the setters are public, but
        /// Clear and CopyFrom expect every one of them to be non-null.
        /// </summary>
        public BindableBaseBezeichnung TextBlock1Nachricht { get; set; }
        public BindableBaseBezeichnung TextBlock1PushNachricht { get; set; }

        public BindableBaseBezeichnung TextBlock2Nachricht { get; set; }
        public BindableBaseBezeichnung TextBlock2PushNachricht { get; set; }

        public BindableBaseBezeichnung TextBlock2Nachricht2 { get; set; }
        public BindableBaseBezeichnung TextBlock2PushNachricht2 { get; set; }

        public BindableBaseBezeichnung TextBlock1NachrichtMitarbeiter { get; set; }
        public BindableBaseBezeichnung TextBlock1PushNachrichtMitarbeiter { get; set; }

        public BindableBaseBezeichnung TextBlock2NachrichtMitarbeiter { get; set; }
        public BindableBaseBezeichnung TextBlock2PushNachrichtMitarbeiter { get; set; }

        public BindableBaseBezeichnung TextEskalationNachricht { get; set; }
        public BindableBaseBezeichnung TextEskalationPushNachricht { get; set; }

        /// <summary>
        /// Ids are copied by value; nothing here checks them against WorkflowActionGuid or removes
        /// duplicates.
        /// </summary>
        public List<Guid> WorkflowActionGuidAbhaengigkeiten { get; set; }

        /// <summary>
        /// An ordered list that may hold null entries; CopyFrom keeps the source order and the
        /// nulls.
        /// </summary>
        public List<DataWorkflowActionTask> WorkflowActionTasks { get; set; }

        #region DataWorkflowActionTask
        /// <summary>
        /// A single task of a step, nested so that it is reached as
        /// DataWorkflowAction.DataWorkflowActionTask; it has the inherited naming part plus one
        /// order number.
        /// </summary>
        public class DataWorkflowActionTask : BindableBaseBezeichnung
        {
            #region Konstruktor
            public DataWorkflowActionTask()
            {
                // Clear sets the naming part and Reihenfolge, so a new task starts in the cleared
                // state.
                Clear();
            }
            #endregion

            #region Global Methoden
            /// <summary>
            /// Resets the inherited naming part first, then the one field of its own.
            /// </summary>
            public void Clear()
            {
                ClearBezeichnung();

                Reihenfolge = 0;
            }

            /// <summary>
            /// Null falls back to Clear, so CopyFrom(null) and Clear end in the same state;
            /// otherwise the base part is copied, then Reihenfolge.
            /// </summary>
            public void CopyFrom(DataWorkflowAction.DataWorkflowActionTask source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                base.CopyFrom(source);

                Reihenfolge = source.Reihenfolge;
            }

            /// <summary>
            /// Uses only the first element; a null or empty list leads to Clear. Example: for a
            /// list of two tasks only liste[0] is copied.
            /// </summary>
            public void CopyFrom(List<DataWorkflowAction.DataWorkflowActionTask> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }

                CopyFrom(liste[0]);
            }
            #endregion

            #region Properties
            private int _reihenfolge;
            /// <summary>
            /// Plain integer, 0 after Clear; nothing checks it for uniqueness among the tasks of
            /// one step, and it is independent of the task's position in WorkflowActionTasks.
            /// </summary>
            public int Reihenfolge
            {
                get
                {
                    return _reihenfolge;
                }
                set
                {
                    SetProperty(ref _reihenfolge, value);
                }
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
