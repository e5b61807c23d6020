/*
 * A bindable record that gathers one ticket's data: integer keys, four dates, ticket status,
 * billing kind, a message with its author text and time, a document reference, three flags and
 * three DataWorkflowGenehmigung records. Every property except BmpImage goes through SetProperty
 * on a backing field. The constructor creates the three approval objects before calling Clear,
 * which resets the scalar values and clears those objects in place. CopyFrom assigns scalars and
 * the document reference directly, but copies approvals into this instance's own objects.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using static norbeVo.Workflows.Templates.DataWorkflowMonatsfreigabe;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketProbeabrechnungClient : BindableBase
    {
        private int _bridalorTicketLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _bridalorTicketChatMessageLfdNr;

        private DateTime _datumErstellt;
        private DateTime _datumGeschlossen;
        private DateTime _zeitraum;

        /// <summary>
        /// Clear resets StatusTicket and Abrechnungsart to their Unbekannt members.
        /// </summary>
        private DataBridalorTicket.eStatusTicket _statusTicket;
        private MyGlobalEnums.eAbrechnungsart _abrechnungsart;
        private int _fkInternetMandantLohnMitarbeiterMessageLfdNr;

        private string _message = "";
        private string _bezeichnungMitarbeiter = "";
        private string _bezeichnungFunktionsMatrixGruppe = "";
        private DateTime _datumZeit;
        private DataBridalorTicketChatMessage.eArtEintrag _artEintrag;
        private DataDmsDocumentLohnAblageFile _dmsDocumentLohn;
        /// <summary>
        /// Nothing in this class derives these flags from the approval records; they are set only
        /// by their setters, Clear (false) and CopyFrom.
        /// </summary>
        private bool _isReadOnly;
        private bool _isKannGenehmigen;
        private bool _isHatAktuellerBenutzerGenehmigt;
        /// <summary>
        /// Clear resets this to Guid.Empty. In this class it is not tied to DmsDocumentLohn.
        /// </summary>
        private Guid _idDocument;
        private eFreigabeProbeabrechnungMandant _freigabeProbeabrechnungMandant;

        /// <summary>
        /// These three must stay non-null, because Clear and CopyFrom call methods on them. A null
        /// assigned through a public setter makes those calls throw NullReferenceException.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigung1;
        private DataWorkflowGenehmigung _genehmigung2;
        private DataWorkflowGenehmigung _genehmigung3;

        /// <summary>
        /// JsonIgnore keeps the image bytes out of JSON. As an auto-property, it does not go
        /// through SetProperty. Clear sets it to null, but CopyFrom does not copy it, so the target
        /// keeps its own image.
        /// </summary>
        [JsonIgnore]
        public byte[] BmpImage { get; set; }

        public DataBridalorTicketProbeabrechnungClient()
        {
            // The approval objects must exist before Clear runs, because Clear calls Clear on each
            // of them.
            Genehmigung1 = new DataWorkflowGenehmigung();
            Genehmigung2 = new DataWorkflowGenehmigung();
            Genehmigung3 = new DataWorkflowGenehmigung();

            Clear();
        }

        public void Clear()
        {
            BridalorTicketLfdNr = 0;
            BridalorTicketChatMessageLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterMessageLfdNr = 0;
            // DateTime cannot be null, so all four dates (DatumErstellt, DatumGeschlossen,
            // Zeitraum and DatumZeit) reset to DateTime.MinValue.
            DatumErstellt = DateTime.MinValue;
            DatumGeschlossen = DateTime.MinValue;
            Zeitraum = DateTime.MinValue;

            StatusTicket = DataBridalorTicket.eStatusTicket.Unbekannt;
            Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            Message = "";
            BezeichnungMitarbeiter = "";
            DatumZeit = DateTime.MinValue;
            // ArtEintrag resets to Text, not to a form kind.
            ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Text;
            // Only the reference is dropped; the document object itself is left as it is.
            DmsDocumentLohn = null;
            BmpImage = null;

            IsReadOnly = false;
            IsKannGenehmigen = false;
            IsHatAktuellerBenutzerGenehmigt = false;
            IdDocument = Guid.Empty;
            FreigabeProbeabrechnungMandant = eFreigabeProbeabrechnungMandant.Unbekannt;

            // The approval objects are cleared in place rather than replaced, so any code holding
            // a reference to one of them sees the reset.
            Genehmigung1.Clear();
            Genehmigung2.Clear();
            Genehmigung3.Clear();
        }

        public void CopyFrom(DataBridalorTicketProbeabrechnungClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketLfdNr = source.BridalorTicketLfdNr;
            BridalorTicketChatMessageLfdNr = source.BridalorTicketChatMessageLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkInternetMandantLohnMitarbeiterMessageLfdNr = source.FkInternetMandantLohnMitarbeiterMessageLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            DatumErstellt = source.DatumErstellt;
            DatumGeschlossen = source.DatumGeschlossen;
            StatusTicket = source.StatusTicket;
            Zeitraum = source.Zeitraum;

            Abrechnungsart = source.Abrechnungsart;
            Message = source.Message;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            DatumZeit = source.DatumZeit;
            ArtEintrag = source.ArtEintrag;
            // The document is copied by reference: afterwards both instances point at the same
            // DataDmsDocumentLohnAblageFile object, so a change made through one shows through the
            // other.
            DmsDocumentLohn = source.DmsDocumentLohn;

            IsReadOnly = source.IsReadOnly;
            IsKannGenehmigen = source.IsKannGenehmigen;
            IsHatAktuellerBenutzerGenehmigt = source.IsHatAktuellerBenutzerGenehmigt;
            IdDocument = source.IdDocument;
            FreigabeProbeabrechnungMandant = source.FreigabeProbeabrechnungMandant;

            // Each source approval is passed to the CopyFrom of this instance's own object instead
            // of assigning the source's reference, so the two records do not share approval
            // objects.
            Genehmigung1.CopyFrom(source.Genehmigung1);
            Genehmigung2.CopyFrom(source.Genehmigung2);
            Genehmigung3.CopyFrom(source.Genehmigung3);
        }

        /// <summary>
        /// Only liste[0] is copied. A null or empty list, or a null first element, ends in Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketProbeabrechnungClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorTicketLfdNr
        {
            get { return _bridalorTicketLfdNr; }
            set { SetProperty(ref _bridalorTicketLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterMessageLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterMessageLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterMessageLfdNr, value); }
        }

        public int BridalorTicketChatMessageLfdNr
        {
            get { return _bridalorTicketChatMessageLfdNr; }
            set { SetProperty(ref _bridalorTicketChatMessageLfdNr, value); }
        }

        public DateTime DatumErstellt
        {
            get { return _datumErstellt; }
            set { SetProperty(ref _datumErstellt, value); }
        }

        public DateTime DatumGeschlossen
        {
            get { return _datumGeschlossen; }
            set { SetProperty(ref _datumGeschlossen, value); }
        }

        public DateTime Zeitraum
        {
            get { return _zeitraum; }
            set { SetProperty(ref _zeitraum, value); }
        }

        public DataBridalorTicket.eStatusTicket StatusTicket
        {
            get { return _statusTicket; }
            set { SetProperty(ref _statusTicket, value); }
        }

        public MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get { return _abrechnungsart; }
            set { SetProperty(ref _abrechnungsart, value); }
        }

        public DataBridalorTicketChatMessage.eArtEintrag ArtEintrag
        {
            get { return _artEintrag; }
            set { SetProperty(ref _artEintrag, value); }
        }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value); }
        }

        public DateTime DatumZeit
        {
            get { return _datumZeit; }
            set { SetProperty(ref _datumZeit, value); }
        }

        public DataDmsDocumentLohnAblageFile DmsDocumentLohn
        {
            get { return _dmsDocumentLohn; }
            set { SetProperty(ref _dmsDocumentLohn, value); }
        }
      
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value); }
        }

        public bool IsKannGenehmigen
        {
            get { return _isKannGenehmigen; }
            set { SetProperty(ref _isKannGenehmigen, value); }
        }

        public bool IsHatAktuellerBenutzerGenehmigt
        {
            get { return _isHatAktuellerBenutzerGenehmigt; }
            set { SetProperty(ref _isHatAktuellerBenutzerGenehmigt, value); }
        }

        public Guid IdDocument
        {
            get { return _idDocument; }
            set { SetProperty(ref _idDocument, value); }
        }

        public eFreigabeProbeabrechnungMandant FreigabeProbeabrechnungMandant
        {
            get { return _freigabeProbeabrechnungMandant; }
            set { SetProperty(ref _freigabeProbeabrechnungMandant, value); }
        }

        public DataWorkflowGenehmigung Genehmigung1
        {
            get { return _genehmigung1; }
            set { SetProperty(ref _genehmigung1, value); }
        }

        public DataWorkflowGenehmigung Genehmigung2
        {
            get { return _genehmigung2; }
            set { SetProperty(ref _genehmigung2, value); }
        }

        public DataWorkflowGenehmigung Genehmigung3
        {
            get { return _genehmigung3; }
            set { SetProperty(ref _genehmigung3, value); }
        }

        public string BezeichnungFunktionsMatrixGruppe
        {
            get { return _bezeichnungFunktionsMatrixGruppe; }
            set { SetProperty(ref _bezeichnungFunktionsMatrixGruppe, value); }
        }
    }
}
