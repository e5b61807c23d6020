using privoRo.Lohn.Tickets;
using Telerik.Windows.Controls.ConversationalUI;

namespace drateTro.TelerikExtensions;

/// <summary>
/// Chat message holding an employment certificate form; the chat shows it with an edit button
/// that opens the form, and a changed form is written back through its ticket message.
/// </summary>
public class ArbeitsbescheinigungMessageForm : TextMessage
{
    public ArbeitsbescheinigungMessageForm(Author author, DataBridalorTicketFormArbeitsbescheinigung form, DataBridalorTicketChatMessageClient msg)
        : base(author, msg.Message, msg.DatumZeit)
    {
        ArbeitsbescheinigungForm = form;
        BridalorTicketChatMessageClient = msg;
    }

    public DataBridalorTicketFormArbeitsbescheinigung ArbeitsbescheinigungForm { get; }

    public DataBridalorTicketChatMessageClient BridalorTicketChatMessageClient { get; }
}
