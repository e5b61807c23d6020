/*
 * Creates a monthly-entry ticket that carries at most a comment, with no files and no form. Init
 * loads the ticket master list and document types for the container number passed to the
 * constructor. CreateTicket sends the ticket kind, plus the comment if it has text, in one call
 * and stores the server's short record in AktTicketShort.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel
{
    public class ModelTicketMonatserfassungSonstigesAnlegenWizard : BindableBase
    {
        //======================================================================
        //= private
        //======================================================================
        int _lohnMonatsdatenVorerfassungContainerLfdNr;

        /// <summary>
        /// Backing field of ArtTicket; unlike the other two models, its setter names no dependent
        /// property, since this class has no IsArbeitsbescheinigung.
        /// </summary>
        DataBridalorTicket.eArtTicket _artTicket;
        //======================================================================
        //= public
        //======================================================================
        public ModelTicketMonatserfassungSonstigesAnlegenWizard(int lohnMonatsdatenVorerfassungContainerLfdNr)
        {
            // Creates each member the methods touch, so they can run without null checks.
            AktTicketShort = new DataLohnMonatsdatenVorerfassungTicketShort();
            AktTicket = new DataBridalorTicketClient();

            AktKommentar = new DataBridalorTicketChatMessageClient();

            ArtTicket = DataBridalorTicket.eArtTicket.Unbekannt;

            TableTicketStamm = new RadObservableCollection<DataBridalorTicketStammClient>();
            TableDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();

            _lohnMonatsdatenVorerfassungContainerLfdNr = lohnMonatsdatenVorerfassungContainerLfdNr;
        }
        //----------------------------------------------------------------------
        public void Init()
        {
            // Loads the setup lists for this container; a null result passes null to both Replace
            // calls.
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
            LohnResult result = drateTro.WebApi.WebApiLohn
                .Execute(LohnRequestXamarin.eCommand.InitTicketMonatserfassung, request);

            TableTicketStamm.Replace(result?.BridalorTicketStammClient);
            TableDokumenttypen.Replace(result?.BridalorDokumenttypen);
        }
        //----------------------------------------------------------------------
        public void CreateTicket()
        {
            // The kind is taken over at send time, so the latest ArtTicket is sent.
            AktTicket.ArtTicket = ArtTicket;

            //erst neuen Ticket anlegen
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = _lohnMonatsdatenVorerfassungContainerLfdNr;
            request.BridalorTicketClient = AktTicket;
            // A comment with only whitespace is not sent.
            if (!string.IsNullOrWhiteSpace(AktKommentar.Message))
            {
                request.BridalorTicketChatMessageClient = AktKommentar;
            }

            LohnResult result = drateTro.WebApi.WebApiLohn
                .Execute(LohnRequestXamarin.eCommand.InsertTicketMonatserfassung, request);

            // Unlike the file-carrying models, nothing is checked afterwards; a ticket number
            // below 1 in AktTicketShort is where a failed creation would show.
            AktTicketShort.CopyFrom(result?.LohnMonatsdatenVorerfassungTicketShort);
        }
        //----------------------------------------------------------------------
        //======================================================================
        //= Eigenschaften
        //======================================================================
        public DataBridalorTicket.eArtTicket ArtTicket
        {
            get { return _artTicket; }
            set { SetPropertyEx(ref _artTicket, value); }
        }

        /// <summary>
        /// Filled by Init; the same instances stay in use and only their contents change.
        /// </summary>
        public RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

        /// <summary>
        /// Holds the server's short record after CreateTicket.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungTicketShort AktTicketShort { get; set; }

        public DataBridalorTicketChatMessageClient AktKommentar { get; set; }

        public DataBridalorTicketClient AktTicket { get; set; }

    }
}
