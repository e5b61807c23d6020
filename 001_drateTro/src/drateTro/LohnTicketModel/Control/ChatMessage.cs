/*
 * Holds one chat entry: its text, whether the current user wrote it, its author and two
 * timestamps. Only code in this assembly can set the author and the timestamps.
 */
using drateTro.Global;
using privoRo.Lohn.Tickets;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel.Control
{
	public class ChatMessage
	{
		public string Text
		{
			get;
			set;
		}

		public bool IsFromCurrentUser
		{
			get;
			set;
		}

		public DateTime? CreationDate
		{
			get;
			internal set;
		}

		public DataBridalorTicketAuthorClient Author
		{
			get;
			internal set;
		}

		public DateTime CreatedOn
		{
			get;
			internal set;            
		}
	}
}
