/*
 * Keeps the ticket list for the task page in sync with the server: Refresh empties the bound
 * collection, loads every task ticket through the Web API and refills it, then clears the parent
 * dialog's chat.
 */
using System;

using drateTro.LohnTicketPages;
using drateTro.Global;
using drateTro.LohnLohnarchivModel;
using drateTro.WebApi;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel
{
    public class ModelTicketAufgaben : privoRo.Global.BindableBase
    {		
		public ModelTicketAufgaben()
		{
            TableTickets = new RadObservableCollection<DataBridalorTicketClient>();                  
        }

        public void Refresh()
        {
            TableTickets.Clear();
            LohnRequest r = new LohnRequest();
            LohnResult res = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllTicketAufgabenseite, r);
            TableTickets.Replace(res?.BridalorTicketClient);
            // Parent must be assigned before Refresh is called, otherwise this line throws a
            // NullReferenceException. The ticket list is already reloaded by then.
            this.Parent.MyChat.Clear();
        }     

        #region VIEW MODEL -PROPS
        public RadObservableCollection<DataBridalorTicketClient> TableTickets { get; set; }
        public DlgTicketAufgabenTest Parent { get; set; }
        #endregion VIEW MODEL -PROPS
    } //Class
} // Namespace
