/*
 * Chatbot page whose attribute names its menu entry and its debug access module. ModelLohnChatbot
 * is the DataContext and owns the message list. On Loaded, the page sets the chat author, binds
 * the chat to the model's messages and starts the language model. When a text message is sent, it
 * is shown right away under the current author and then passed to the model.
 */
using System.Windows;
using System.Windows.Controls;

using drateTro.GlobalPages;

using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Controls;
using drateTro.LohnModel;
using drateTro.ChatModel;

namespace drateTro.LohnPages
{
    [MyPage(MenuItem = "Menu-LohnChatbot", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.SonderfunktionenDebug)]
    public partial class PageLohnChatbot : Page, IMyPage
    {
        private ModelLohnChatbot _model;

        public PageLohnChatbot()
        {
            InitializeComponent();

            _model = new ModelLohnChatbot();
            DataContext = _model;

            this.Loaded += PageLohnChatbot_Loaded;
            
        }

        private void PageLohnChatbot_Loaded(object sender, RoutedEventArgs e)
        {
            MyChat.CurrentAuthor = ChatHubViewModel.CurrentAuthor;
            MyChat.DataSource = _model.CurrentChatMessages;

            // Starts the language model only after the chat is bound, so the model's messages
            // already appear in the bound list.
            _model.StartLuis(); //Init Sprach Model
        }

        private void MyChat_SendMessage(object sender, SendMessageEventArgs e)
        {
            // Messages that are not text are ignored here.
            if (e.Message is TextMessage)
            {
                var textMessage = e.Message as TextMessage;

                MyChat.AddMessage(MyChat.CurrentAuthor, textMessage.Text);
                // The message is added explicitly above. Marking the event handled keeps the chat
                // control from adding it a second time.
                e.Handled = true;

                _model.SendMessage(textMessage.Text);
            }
        }

        #region IMyPage
        public MyToolbarItems ToolbarItems { get; set; }

        public void OnPageExit()
        {

        }
        #endregion
    }
}
