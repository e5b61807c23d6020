/*
 * Supports the dialog that creates a task ticket. Init loads the employee list from the server.
 * MapArt copies the mandant and the ticket type from the dialog's radio buttons into AktTicket.
 * InsertTicket sends AktTicket to the server. Parent must be set before MapArt runs, and MapArt
 * should run before InsertTicket so the ticket carries its type.
 */
using System.Collections.Generic;

using drateTro.Global;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnTicketPages;
using drateTro.WebApi;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel
{
    public class ModelTicketAufgabenAnlegen : privoRo.Global.BindableBase
    {
        private LohnResult _result;

        public ModelTicketAufgabenAnlegen()
		{
            AktTicket = new DataBridalorTicketClient();            
            TableMitarbeiterliste = new List<DataLohnMitarbeiterlisteEnterprise>();
        }

		public void Init()
		{
            LohnRequest r = new LohnRequest();
            _result = WebApiLohn.Execute(LohnRequest.eCommand.InitTicketAufgabenseite, r);
            // If the call returns no result or no list, an empty list is used instead, so bindings
            // never see null.
            TableMitarbeiterliste = _result?.MitarbeiterlisteEnterprise ?? new List<DataLohnMitarbeiterlisteEnterprise>();         
        } 
        
        public void MapArt()
        {
            this.AktTicket.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

            // The checks run in sequence and are not exclusive. When several conditions hold, the
            // last matching assignment decides ArtTicket. When none is checked, ArtTicket keeps
            // whatever value it already had.
            if (this.Parent.RbAllgemeineAnfrage.IsChecked == true)
            {
                this.AktTicket.ArtTicket = DataBridalorTicket.eArtTicket.BescheinigungSonstiges;
            }
            if (this.Parent.RbArbeitsbescheinigung.IsChecked == true)
            {
                this.AktTicket.ArtTicket = DataBridalorTicket.eArtTicket.BescheinigungArbeitsamt;
            }
            if (this.Parent.RbSonstigeBescheinigung.IsChecked == true)
            {
                this.AktTicket.ArtTicket = DataBridalorTicket.eArtTicket.BescheinigungSonstiges; 
            }
            if (this.Parent.RbAllgemeineAnfrage.IsChecked == true)
            {
                this.AktTicket.ArtTicket = DataBridalorTicket.eArtTicket.Sonstiges;
            }
            if (this.Parent.RbPfaendung.IsChecked == true)
            {
                this.AktTicket.ArtTicket = DataBridalorTicket.eArtTicket.Pfaendung;
            }
        }

        public void InsertTicket()
        {
            LohnRequest r = new LohnRequest()
            {
                BridalorTicketClient = this.AktTicket,
            };
            // The server response is kept in _result, replacing the one stored by Init.
            _result = WebApiLohn.Execute(LohnRequest.eCommand.InsertTicketAufgabenseite, r);
        }

        public List<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste { get; set; }
        public DataBridalorTicketClient AktTicket { get; set; }
        public DlgTicketAufgabenAnlegen Parent { get; set; }
    }
}
