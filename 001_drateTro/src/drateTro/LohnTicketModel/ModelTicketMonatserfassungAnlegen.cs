/*
 * Collects the input for a new monthly-entry ticket and sends it to the payroll web API in up to
 * three calls. Init loads the ticket master entries and document types for the container number
 * given to the constructor. LiesDatei and SelectDokumenttyp fill one of two file slots, chosen by
 * the tag "1" or "2", with bytes, name, format and document type. CreateTicket then inserts the
 * ticket with its optional comment and employment-office form. Only if the server returns a ticket
 * number does it upload each slot that has both content and a document type.
 */
using drateTro.Global;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel
{
    public class ModelTicketMonatserfassungAnlegen : BindableBase
    {
        //======================================================================
        //= private
        //======================================================================
        int _lohnMonatsdatenVorerfassungContainerLfdNr;

        /// <summary>
        /// Backing field of ArtTicket; CreateTicket copies it into AktTicket just before sending.
        /// </summary>
        DataBridalorTicket.eArtTicket _artTicket;
        /// <summary>
        /// Display texts of the document types chosen for slot 1 and slot 2, set by
        /// SelectDokumenttyp.
        /// </summary>
        string _stichwort1;
        string _stichwort2;

        /// <summary>
        /// Raw bytes read by LiesDatei for slot 1 and slot 2; null means no file, and CreateTicket
        /// then skips that upload.
        /// </summary>
        byte[] _content1;
        byte[] _content2;
        //======================================================================
        //= public
        //======================================================================
        public ModelTicketMonatserfassungAnlegen(int lohnMonatsdatenVorerfassungContainerLfdNr)
        {
            // The objects the methods read are all created here, so the methods can use them
            // without null checks; each file slot gets its own empty document record, which
            // LiesDatei and SelectDokumenttyp fill later.
            AktTicketShort = new DataLohnMonatsdatenVorerfassungTicketShort();
            AktTicket = new DataBridalorTicketClient();

            AktKommentar = new DataBridalorTicketChatMessageClient();
            AktArbeitsbescheinigung = new DataBridalorTicketFormArbeitsbescheinigung();

            // CreateTicket sends whatever kind is set at that moment, so this stays Unbekannt
            // unless it is changed.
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
            // Asks the server for the setup data of this container; the ticket master list and the
            // document types replace the current list contents.
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
            LohnResult result = drateTro.WebApi.WebApiLohn
                .Execute(LohnRequestXamarin.eCommand.InitTicketMonatserfassung, request);

            // The result may be null, and the null-conditional then passes null to Replace.
            TableTicketStamm.Replace(result?.BridalorTicketStammClient);
            TableDokumenttypen.Replace(result?.BridalorDokumenttypen);
        }
        //----------------------------------------------------------------------
        public void CreateTicket()
        {
            // The chosen kind is written into the ticket object only now, so any change to
            // ArtTicket before this call still counts.
            AktTicket.ArtTicket = ArtTicket;

            //erst neuen Ticket anlegen
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
            request.BridalorTicketClient = AktTicket;
            // A comment is sent only if it has a non-whitespace character; an empty or blank text
            // leaves the request field unset.
            if (!string.IsNullOrWhiteSpace(AktKommentar.Message))
            {
                request.BridalorTicketChatMessageClient = AktKommentar;
            }

            // Only the employment-office kind carries the form data; for other kinds
            // AktArbeitsbescheinigung is not sent, even if it was filled.
            if (AktTicket.ArtTicket == DataBridalorTicket.eArtTicket.BescheinigungArbeitsamt)
            {
                request.BridalorTicketFormArbeitsbescheinigung = AktArbeitsbescheinigung;
            }

            LohnResult result = drateTro.WebApi.WebApiLohn
                .Execute(LohnRequestXamarin.eCommand.InsertTicketMonatserfassung, request);

            // The server's short record of the new ticket is copied into AktTicketShort; its
            // ticket number is what links the file uploads below.
            AktTicketShort.CopyFrom(result?.LohnMonatsdatenVorerfassungTicketShort);

            // A number below 1, for example 0, means no ticket was created, so no files are sent,
            // because they would have no ticket to attach to.
            if (AktTicketShort.BridalorTicketLfdNr < 1)
            {
                return;
            }
            //--------------------------------------------   
            //danach 1. Datei anlegen .....
            if (_content1 != null && AktDatei1.DmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr > 0)
            {
                // Slot 1 is uploaded only if LiesDatei loaded bytes and SelectDokumenttyp set a
                // type number above 0; a file without a type is skipped without notice.
                request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
                request.BridalorTicketChatMessageClient = AktDatei1;
                // This sets the ticket number on AktDatei1 itself, because the request holds that
                // same object.
                request.BridalorTicketChatMessageClient.FkBridalorTicketLfdNr = AktTicketShort.BridalorTicketLfdNr;
                request.Content = _content1;

                result = drateTro.WebApi.WebApiLohn
                    .Execute(LohnRequestXamarin.eCommand.InsertTicketMessageFileMonatserfassung, request);
            }
            //--------------------------------------------   
            //danach 2.Datei anlegen ....
            if (_content2 != null && AktDatei2.DmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr > 0)
            {
                // Same steps for slot 2, with its own bytes and type check; it runs even if slot 1
                // was skipped.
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
        public void LiesDatei(string dateiname, string tag)
        {
            // The whole file is read into memory at once; a missing file throws here, before any
            // slot changes.
            byte[] content = System.IO.File.ReadAllBytes(dateiname);
            // The format comes only from the extension, so for report.pdf it is derived from
            // ".pdf".
            MyGlobalEnums.eDateiformat Dateiformat = DataAblageFile.ConvertFileExtension(System.IO.Path.GetExtension(dateiname));

            // A tag other than "1" or "2" still reads the file but stores nothing.
            if (tag == "1")
            {
                _content1 = content;
                // Only the bare name is kept, so C:\temp\a.pdf is stored as a.pdf.
                AktDatei1.DmsDocumentLohn.Dateiname = System.IO.Path.GetFileName(dateiname);
                AktDatei1.DmsDocumentLohn.Dateiformat = Dateiformat;
                //muss von gv3k verarbeitet werden - andernfalls wird vPTLohnDMSDocumentRelationsFilter nicht aktualisiert
                AktDatei1.DmsDocumentLohn.DatumDokument = System.DateTime.Now;
            }

            else if (tag == "2")
            {
                _content2 = content;
                AktDatei2.DmsDocumentLohn.Dateiname = System.IO.Path.GetFileName(dateiname);
                AktDatei2.DmsDocumentLohn.Dateiformat = Dateiformat;
                //muss von gv3k verarbeitet werden - andernfalls wird vPTLohnDMSDocumentRelationsFilter nicht aktualisiert
                AktDatei2.DmsDocumentLohn.DatumDokument = System.DateTime.Now;
            }
            return;
        }
        //----------------------------------------------------------------------
        //= Dokumenttyp aufnehmen
        //----------------------------------------------------------------------
        public void SelectDokumenttyp(DataLohnBridalorDokumenttyp dokumenttyp, string tag)
        {
            if (tag == "1")
            {
                // CreateTicket checks the type number set here before uploading slot 1; a null
                // dokumenttyp throws here, and only the tags "1" and "2" change anything.
                AktDatei1.DmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr = dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;
                Stichwort1 = dokumenttyp.BezeichnungGlobal;
            }

            else if (tag == "2")
            {
                AktDatei2.DmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr = dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;
                Stichwort2 = dokumenttyp.BezeichnungGlobal;
            }
            return;
        }
        //======================================================================
        //= Eigenschaften
        //======================================================================
        public DataBridalorTicket.eArtTicket ArtTicket
        {
            get { return _artTicket; }
            // The extra name handed to SetPropertyEx is IsArbeitsbescheinigung, which is computed
            // from this value and has no setter of its own.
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

        /// <summary>
        /// Derived from ArtTicket on each read; it is true only for the employment-office kind, the
        /// same test CreateTicket uses to attach the form.
        /// </summary>
        public bool IsArbeitsbescheinigung
        {
            get { return ArtTicket == DataBridalorTicket.eArtTicket.BescheinigungArbeitsamt; }
        }

        /// <summary>
        /// Filled by Init, which replaces the contents of these same instances.
        /// </summary>
        public RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

        /// <summary>
        /// Overwritten by CreateTicket with the server's answer; its ticket number shows whether
        /// creation worked.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungTicketShort AktTicketShort { get; set; }
        public DataBridalorTicketFormArbeitsbescheinigung AktArbeitsbescheinigung { get; set; }

        /// <summary>
        /// AktKommentar goes out with the ticket itself; AktDatei1 and AktDatei2 each carry one
        /// file as a separate message sent after it.
        /// </summary>
        public DataBridalorTicketChatMessageClient AktKommentar { get; set; }
        public DataBridalorTicketChatMessageClient AktDatei1 { get; set; }
        public DataBridalorTicketChatMessageClient AktDatei2 { get; set; }

        public DataBridalorTicketClient AktTicket { get; set; }
    }
}
