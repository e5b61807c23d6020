/*
 * Runs the same ticket flow as ModelTicketMonatserfassungAnlegen, but the files arrive as FileItem
 * objects that already carry their bytes and document record. CreateTicket first loads each
 * FileItem passed to it into its slot. It then inserts the ticket with the optional comment and
 * employment-office form. Only if the server returns a ticket number of 1 or more does it upload
 * each slot that holds bytes. Init fills the ticket master and document type lists for the
 * container given to the constructor.
 */
using drateTro.Global;
using drateTro.LohnTicketPages;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel
{
    public class ModelTicketMonatserfassungAnlegenWizard : BindableBase
    {
        //======================================================================
        //= private
        //======================================================================
        int _lohnMonatsdatenVorerfassungContainerLfdNr;

        /// <summary>
        /// Backing field of ArtTicket, copied into AktTicket by CreateTicket.
        /// </summary>
        DataBridalorTicket.eArtTicket _artTicket;
        /// <summary>
        /// In this class only the constructor sets Stichwort1 and Stichwort2, and it sets them to
        /// empty text.
        /// </summary>
        string _stichwort1;
        string _stichwort2;

        /// <summary>
        /// Bytes for slot 1 and slot 2, taken from the FileItem by LiesDatei; null skips that
        /// upload.
        /// </summary>
        byte[] _content1;
        byte[] _content2;
        //======================================================================
        //= public
        //======================================================================
        public ModelTicketMonatserfassungAnlegenWizard(int lohnMonatsdatenVorerfassungContainerLfdNr)
        {
            // The members are all created here, so the methods can use them without null checks;
            // LiesDatei replaces the empty document records when a file is passed.
            AktTicketShort = new DataLohnMonatsdatenVorerfassungTicketShort();
            AktTicket = new DataBridalorTicketClient();

            AktKommentar = new DataBridalorTicketChatMessageClient();
            AktArbeitsbescheinigung = new DataBridalorTicketFormArbeitsbescheinigung();

            ArtTicket = DataBridalorTicket.eArtTicket.Unbekannt;

            AktDatei1 = new DataBridalorTicketChatMessageClient();
            AktDatei1.DmsDocumentLohn = new DataDmsDocumentLohnAblageFile();

            AktDatei2 = new DataBridalorTicketChatMessageClient();
            AktDatei2.DmsDocumentLohn = new DataDmsDocumentLohnAblageFile();

            Stichwort1 = "";
            Stichwort2 = "";

            _content1 = null;
            _content2 = null;

            TableTicketStamm = new RadObservableCollection<DataBridalorTicketStammClient>();
            TableDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();

            _lohnMonatsdatenVorerfassungContainerLfdNr = lohnMonatsdatenVorerfassungContainerLfdNr;
        }
        //----------------------------------------------------------------------
        public void Init()
        {
            // Loads the ticket master list and document types of this container; a null result
            // hands null to both Replace calls.
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
            LohnResult result = drateTro.WebApi.WebApiLohn
                .Execute(LohnRequestXamarin.eCommand.InitTicketMonatserfassung, request);

            TableTicketStamm.Replace(result?.BridalorTicketStammClient);
            TableDokumenttypen.Replace(result?.BridalorDokumenttypen);
        }
        //----------------------------------------------------------------------
        public void CreateTicket(FileItem datei1 = null, FileItem datei2 = null)
        {
            // A slot whose FileItem is left null keeps whatever an earlier LiesDatei call stored,
            // so a second CreateTicket on the same instance uploads that file again.
            if (datei1 != null)
            {
                LiesDatei(datei1, "1");
            }

            if (datei2 != null)
            {
                LiesDatei(datei2, "2");
            }

            // The kind is copied in at send time, so the server receives the latest ArtTicket.
            AktTicket.ArtTicket = ArtTicket;

            //erst neuen Ticket anlegen
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
            request.BridalorTicketClient = AktTicket;
            // Blank or whitespace-only comments are left out of the request.
            if (!string.IsNullOrWhiteSpace(AktKommentar.Message))
            {
                request.BridalorTicketChatMessageClient = AktKommentar;
            }

            // Form data goes only with the employment-office kind.
            if (AktTicket.ArtTicket == DataBridalorTicket.eArtTicket.BescheinigungArbeitsamt)
            {
                request.BridalorTicketFormArbeitsbescheinigung = AktArbeitsbescheinigung;
            }

            LohnResult result = drateTro.WebApi.WebApiLohn
                .Execute(LohnRequestXamarin.eCommand.InsertTicketMonatserfassung, request);

            AktTicketShort.CopyFrom(result?.LohnMonatsdatenVorerfassungTicketShort);

            // A ticket number below 1 ends the method here, before any file is sent.
            if (AktTicketShort.BridalorTicketLfdNr < 1)
            {
                return;
            }
            //--------------------------------------------   
            //danach 1. Datei anlegen .....
            if (_content1 != null)
            {
                // Unlike ModelTicketMonatserfassungAnlegen, no document type is checked here;
                // bytes alone trigger the upload, which uses the document record that came with
                // the FileItem.
                request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
                request.BridalorTicketChatMessageClient = AktDatei1;
                // This writes the ticket number into AktDatei1 itself, because the request refers
                // to that object.
                request.BridalorTicketChatMessageClient.FkBridalorTicketLfdNr = AktTicketShort.BridalorTicketLfdNr;
                request.Content = _content1;

                result = drateTro.WebApi.WebApiLohn
                    .Execute(LohnRequestXamarin.eCommand.InsertTicketMessageFileMonatserfassung, request);
            }
            //--------------------------------------------   
            //danach 2.Datei anlegen ....
            if (_content2 != null)
            {
                // Slot 2 follows the same rule and does not depend on slot 1.
                request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
                request.BridalorTicketChatMessageClient = AktDatei2;
                request.BridalorTicketChatMessageClient.FkBridalorTicketLfdNr = AktTicketShort.BridalorTicketLfdNr;
                request.Content = _content2;

                result = drateTro.WebApi.WebApiLohn
                    .Execute(LohnRequestXamarin.eCommand.InsertTicketMessageFileMonatserfassung, request);
            }
        }
        //----------------------------------------------------------------------
        //= Datei anfügen
        //----------------------------------------------------------------------
        public void LiesDatei(FileItem datei, string tag)
        {
            // A tag other than "1" or "2" changes nothing; a null datei throws here, which
            // CreateTicket avoids by checking first.
            if (tag == "1")
            {
                _content1 = datei.Content;
                AktDatei1.DmsDocumentLohn = datei.DmsDocumentLohn;
            }

            else if (tag == "2")
            {
                _content2 = datei.Content;
                AktDatei2.DmsDocumentLohn = datei.DmsDocumentLohn;
            }
            return;
        }
        //----------------------------------------------------------------------
        //======================================================================
        //= Eigenschaften
        //======================================================================
        public DataBridalorTicket.eArtTicket ArtTicket
        {
            get { return _artTicket; }
            // The extra name given to SetPropertyEx is IsArbeitsbescheinigung, which is computed
            // from this field.
            set { SetPropertyEx(ref _artTicket, value, "IsArbeitsbescheinigung"); }
        }

        public string Stichwort1
        {
            get { return _stichwort1; }
            set { SetPropertyEx(ref _stichwort1, value); }
        }

        public string Stichwort2
        {
            get { return _stichwort2; }
            set { SetPropertyEx(ref _stichwort2, value); }
        }

        public bool IsArbeitsbescheinigung
        {
            // True only for the employment-office kind, the same test CreateTicket uses to decide
            // whether to attach the form.
            get { return ArtTicket == DataBridalorTicket.eArtTicket.BescheinigungArbeitsamt; }
        }

        /// <summary>
        /// Filled by Init through Replace on these same instances.
        /// </summary>
        public RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

        /// <summary>
        /// CreateTicket replaces this with the server's answer; a ticket number of 1 or more means
        /// the ticket exists.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungTicketShort AktTicketShort { get; set; }
        public DataBridalorTicketFormArbeitsbescheinigung AktArbeitsbescheinigung { get; set; }

        public DataBridalorTicketChatMessageClient AktKommentar { get; set; }
        public DataBridalorTicketChatMessageClient AktDatei1 { get; set; }
        public DataBridalorTicketChatMessageClient AktDatei2 { get; set; }

        public DataBridalorTicketClient AktTicket { get; set; }

    }
}
