/*
 * Holds the data for showing one ticket reply of a workflow task. It carries five key numbers, the
 * Mandant text, a label, a closed state with info text, sender and Bezug with their initials, a
 * comment, a reference document and a result document with display names and type flags, and a
 * history list. It also holds the reply bubble's text, date and author, and whether a Rueckfrage
 * is allowed. Clear sets all 17 strings to empty, all ten flags to false, all five numbers to
 * zero, both documents to null and the history to a new empty list. The constructor runs Clear, so
 * no string or list starts as null. CopyFrom takes every value from another instance, or from the
 * first list entry, and resets on null or empty input.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowAufgabeTicketAntwortClient : Global.BindableBase
    {
        #region "Lokale Variablen"

        /// <summary>
        /// The five key numbers are zero after Clear, and CopyFrom takes them over unchanged.
        /// </summary>
        private Int32 _workflowAufgabeLfdNr;
        private Int32 _bridalorTicketLfdNr;
        private Int32 _fkBridalorMandantGruppeLfdNr;
        private Int32 _fkMandantLfdNr;
        private Int32 _fkInternetMandantLohnMitarbeiterLfdNr;
        private String _mandant;
        private String _idLabel;
        private Boolean _isGeschlossen;
        private String _geschlossenInfo;
        private String _absender;
        private String _absenderInitialen;
        /// <summary>
        /// EingereichtAm and ReplyDatum are strings, not DateTime values, so any formatting has to
        /// happen before they are set.
        /// </summary>
        private String _eingereichtAm;
        private String _bezug;
        private String _bezugInitialen;
        private Boolean _hasBezug;
        private String _kommentar;
        private Boolean _hasReferenzDokument;
        private String _docName;
        private String _docSubtitle;
        private Boolean _docIsPdf;
        private Boolean _docIsImage;
        /// <summary>
        /// Clear gives this a new empty list, and CopyFrom replaces a null source list with a new
        /// one. After either call the property is not null.
        /// </summary>
        private List<DataWorkflowAufgabeTicketAntwortEintrag> _verlauf;
        private Boolean _hasReplyBubble;
        private String _replyText;
        private Boolean _replyHasText;
        private Boolean _replyEmpty;
        private String _replyDatum;
        private String _replyAuthor;
        private String _replyAuthorInitialen;
        private Boolean _hasErgebnisDokument;
        private String _ergebnisDokumentName;
        private String _ergebnisDokumentSubtitle;
        private DataDmsDocumentLohn _ergebnisDokument;
        private DataDmsDocumentLohn _referenzDokument;
        private Boolean _canRueckfrage;

        #endregion

        #region "Constructor"

        public DataWorkflowAufgabeTicketAntwortClient()
        {
            Clear();
        }
        #endregion

        #region "Methoden"

        /// <summary>
        /// Resets the properties in the same order CopyFrom copies them. A new property needs a
        /// line in both methods, or it keeps its old value on Clear or is left out of copies.
        /// </summary>
        public void Clear()
        {
            WorkflowAufgabeLfdNr = 0;
            BridalorTicketLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Mandant = "";
            IdLabel = "";
            IsGeschlossen = false;
            GeschlossenInfo = "";
            Absender = "";
            AbsenderInitialen = "";
            EingereichtAm = "";
            Bezug = "";
            BezugInitialen = "";
            HasBezug = false;
            Kommentar = "";
            HasReferenzDokument = false;
            DocName = "";
            DocSubtitle = "";
            DocIsPdf = false;
            DocIsImage = false;
            ReferenzDokument = null;
            // A new list is assigned instead of emptying the current one. A list this instance
            // shares with another through CopyFrom therefore stays intact for that other instance.
            Verlauf = new List<DataWorkflowAufgabeTicketAntwortEintrag>();
            HasReplyBubble = false;
            ReplyText = "";
            ReplyHasText = false;
            ReplyEmpty = false;
            ReplyDatum = "";
            ReplyAuthor = "";
            ReplyAuthorInitialen = "";
            HasErgebnisDokument = false;
            ErgebnisDokumentName = "";
            ErgebnisDokumentSubtitle = "";
            ErgebnisDokument = null;
            CanRueckfrage = false;
        }

        /// <summary>
        /// A null source resets this instance. Otherwise every property is taken over in the same
        /// order as Clear.
        /// </summary>
        public void CopyFrom(DataWorkflowAufgabeTicketAntwortClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            WorkflowAufgabeLfdNr = source.WorkflowAufgabeLfdNr;
            BridalorTicketLfdNr = source.BridalorTicketLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Mandant = source.Mandant;
            IdLabel = source.IdLabel;
            IsGeschlossen = source.IsGeschlossen;
            GeschlossenInfo = source.GeschlossenInfo;
            Absender = source.Absender;
            AbsenderInitialen = source.AbsenderInitialen;
            EingereichtAm = source.EingereichtAm;
            Bezug = source.Bezug;
            BezugInitialen = source.BezugInitialen;
            HasBezug = source.HasBezug;
            Kommentar = source.Kommentar;
            HasReferenzDokument = source.HasReferenzDokument;
            DocName = source.DocName;
            DocSubtitle = source.DocSubtitle;
            DocIsPdf = source.DocIsPdf;
            DocIsImage = source.DocIsImage;
            ReferenzDokument = source.ReferenzDokument;
            // The history list is not copied entry by entry: this instance takes the source's List
            // object, so adding to one instance's Verlauf also changes the other's. A null source
            // list becomes a new empty list.
            Verlauf = source.Verlauf ?? new List<DataWorkflowAufgabeTicketAntwortEintrag>();
            HasReplyBubble = source.HasReplyBubble;
            ReplyText = source.ReplyText;
            ReplyHasText = source.ReplyHasText;
            ReplyEmpty = source.ReplyEmpty;
            ReplyDatum = source.ReplyDatum;
            ReplyAuthor = source.ReplyAuthor;
            ReplyAuthorInitialen = source.ReplyAuthorInitialen;
            HasErgebnisDokument = source.HasErgebnisDokument;
            ErgebnisDokumentName = source.ErgebnisDokumentName;
            ErgebnisDokumentSubtitle = source.ErgebnisDokumentSubtitle;
            ErgebnisDokument = source.ErgebnisDokument;
            CanRueckfrage = source.CanRueckfrage;
        }

        /// <summary>
        /// Only index 0 is used. For example, a two-element list copies the first entry and ignores
        /// the second, and a null or empty list resets this instance.
        /// </summary>
        public void CopyFrom(List<DataWorkflowAufgabeTicketAntwortClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Each setter hands the backing field by reference to SetProperty of Global.BindableBase.
        /// </summary>
        public Int32 WorkflowAufgabeLfdNr
        {
            get { return _workflowAufgabeLfdNr; }
            set { SetProperty(ref _workflowAufgabeLfdNr, value); }
        }

        public Int32 BridalorTicketLfdNr
        {
            get { return _bridalorTicketLfdNr; }
            set { SetProperty(ref _bridalorTicketLfdNr, value); }
        }

        public Int32 FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public Int32 FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public Int32 FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public String Mandant
        {
            get { return _mandant; }
            set { SetProperty(ref _mandant, value); }
        }

        public String IdLabel
        {
            get { return _idLabel; }
            set { SetProperty(ref _idLabel, value); }
        }

        /// <summary>
        /// IsGeschlossen and GeschlossenInfo are set separately; nothing here derives one from the
        /// other.
        /// </summary>
        public Boolean IsGeschlossen
        {
            get { return _isGeschlossen; }
            set { SetProperty(ref _isGeschlossen, value); }
        }

        public String GeschlossenInfo
        {
            get { return _geschlossenInfo; }
            set { SetProperty(ref _geschlossenInfo, value); }
        }

        public String Absender
        {
            get { return _absender; }
            set { SetProperty(ref _absender, value); }
        }

        public String AbsenderInitialen
        {
            get { return _absenderInitialen; }
            set { SetProperty(ref _absenderInitialen, value); }
        }

        public String EingereichtAm
        {
            get { return _eingereichtAm; }
            set { SetProperty(ref _eingereichtAm, value); }
        }

        public String Bezug
        {
            get { return _bezug; }
            set { SetProperty(ref _bezug, value); }
        }

        public String BezugInitialen
        {
            get { return _bezugInitialen; }
            set { SetProperty(ref _bezugInitialen, value); }
        }

        /// <summary>
        /// HasBezug is a stored flag, not computed from Bezug or BezugInitialen, so whoever fills
        /// the object sets both.
        /// </summary>
        public Boolean HasBezug
        {
            get { return _hasBezug; }
            set { SetProperty(ref _hasBezug, value); }
        }

        public String Kommentar
        {
            get { return _kommentar; }
            set { SetProperty(ref _kommentar, value); }
        }

        /// <summary>
        /// HasReferenzDokument is stored separately from ReferenzDokument. Neither the setter,
        /// Clear nor CopyFrom derives one from the other, so both have to be set together.
        /// </summary>
        public Boolean HasReferenzDokument
        {
            get { return _hasReferenzDokument; }
            set { SetProperty(ref _hasReferenzDokument, value); }
        }

        public String DocName
        {
            get { return _docName; }
            set { SetProperty(ref _docName, value); }
        }

        public String DocSubtitle
        {
            get { return _docSubtitle; }
            set { SetProperty(ref _docSubtitle, value); }
        }

        /// <summary>
        /// DocIsPdf and DocIsImage are independent flags. Nothing here keeps them from both being
        /// true or both being false.
        /// </summary>
        public Boolean DocIsPdf
        {
            get { return _docIsPdf; }
            set { SetProperty(ref _docIsPdf, value); }
        }

        public Boolean DocIsImage
        {
            get { return _docIsImage; }
            set { SetProperty(ref _docIsImage, value); }
        }

        public DataDmsDocumentLohn ReferenzDokument
        {
            get { return _referenzDokument; }
            set { SetProperty(ref _referenzDokument, value); }
        }

        public List<DataWorkflowAufgabeTicketAntwortEintrag> Verlauf
        {
            get { return _verlauf; }
            set { SetProperty(ref _verlauf, value); }
        }

        public Boolean HasReplyBubble
        {
            get { return _hasReplyBubble; }
            set { SetProperty(ref _hasReplyBubble, value); }
        }

        public String ReplyText
        {
            get { return _replyText; }
            set { SetProperty(ref _replyText, value); }
        }

        /// <summary>
        /// ReplyHasText and ReplyEmpty are stored flags, not computed from ReplyText. After Clear
        /// both are false, so a cleared object counts neither as having text nor as empty.
        /// </summary>
        public Boolean ReplyHasText
        {
            get { return _replyHasText; }
            set { SetProperty(ref _replyHasText, value); }
        }

        public Boolean ReplyEmpty
        {
            get { return _replyEmpty; }
            set { SetProperty(ref _replyEmpty, value); }
        }

        public String ReplyDatum
        {
            get { return _replyDatum; }
            set { SetProperty(ref _replyDatum, value); }
        }

        public String ReplyAuthor
        {
            get { return _replyAuthor; }
            set { SetProperty(ref _replyAuthor, value); }
        }

        public String ReplyAuthorInitialen
        {
            get { return _replyAuthorInitialen; }
            set { SetProperty(ref _replyAuthorInitialen, value); }
        }

        /// <summary>
        /// Like HasReferenzDokument, this flag is kept apart from ErgebnisDokument and its name
        /// fields and is not derived from them.
        /// </summary>
        public Boolean HasErgebnisDokument
        {
            get { return _hasErgebnisDokument; }
            set { SetProperty(ref _hasErgebnisDokument, value); }
        }

        public String ErgebnisDokumentName
        {
            get { return _ergebnisDokumentName; }
            set { SetProperty(ref _ergebnisDokumentName, value); }
        }

        public String ErgebnisDokumentSubtitle
        {
            get { return _ergebnisDokumentSubtitle; }
            set { SetProperty(ref _ergebnisDokumentSubtitle, value); }
        }

        public DataDmsDocumentLohn ErgebnisDokument
        {
            get { return _ergebnisDokument; }
            set { SetProperty(ref _ergebnisDokument, value); }
        }

        /// <summary>
        /// False after Clear, so a Rueckfrage is only offered once a caller sets this flag or
        /// copies it from a source that has it.
        /// </summary>
        public Boolean CanRueckfrage
        {
            get { return _canRueckfrage; }
            set { SetProperty(ref _canRueckfrage, value); }
        }

        #endregion
    }
}
