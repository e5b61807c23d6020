/*
 * Chat window for the monthly pre-capture. It shows the messages and author of the shared
 * ChatHubViewModel and sends typed text through it. When the window closes, it tells the main
 * model that the chat has ended. The Beenden button simply closes the window, so every way of
 * closing reaches the same Closed handler.
 */
using drateTro.ChatModel;
using drateTro.GlobalPages;
using drateTro.LohnModel;
using privoRo.Chat;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ConversationalUI;

namespace drateTro.LohnPages
{
    /// <summary>
    /// Interaction logic for DlgLohnMonatsdatenVorerfassungChat.xaml
    /// </summary>
    public partial class DlgLohnMonatsdatenVorerfassungChat : MyRadWindowBase
    {
        private readonly ModelLohnMonatsdatenVorerfassungMain _model;

        public DlgLohnMonatsdatenVorerfassungChat(ModelLohnMonatsdatenVorerfassungMain model)
        {
            _model = model;
            this.InitializeComponent();

            DataContext = this;

            this.Loaded += DlgLohnMonatsdatenVorerfassungChat_Loaded;
            this.Closed += DlgLohnMonatsdatenVorerfassungChat_Closed;
        }

        private void DlgLohnMonatsdatenVorerfassungChat_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyChat.CurrentAuthor = ChatHubViewModel.CurrentAuthor;
            // The messages come from the hub instance's CurrentChatMessages rather than from a
            // list owned by this window.
            MyChat.DataSource = ChatHubViewModel.Instance.CurrentChatMessages;
        }
       
        private void MyChat_SendMessage(object sender, SendMessageEventArgs e)
        {
            var textMessage = e.Message as TextMessage;
            ChatHubViewModel.SendMessage(new ChatRequest() { NachrichtText = textMessage.Text});
        }

        private void OnChatBeendenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closed fires however the window is closed, so OnChatExit runs even when the Beenden
        /// button is not used.
        /// </summary>
        private void DlgLohnMonatsdatenVorerfassungChat_Closed(object sender, WindowClosedEventArgs e)
        {
            _model.OnChatExit();
        }
    }
}
