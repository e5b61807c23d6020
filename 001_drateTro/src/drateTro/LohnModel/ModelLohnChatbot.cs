/*
 * Keeps a chatbot conversation as an observable list of text messages that a bound view can show.
 * StartLuis and SendMessage each send a request through WebApiLohn.Execute with a different
 * command. When the result carries a chatbot answer, they append it as a TextMessage from the one
 * author built in the constructor. SendMessage appends only the reply, not the user's own
 * question. Both methods write to the backing field, so the constructor must create the list
 * before either is called.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls.ConversationalUI;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace drateTro.LohnModel
{
    public class ModelLohnChatbot : BindableBase
    {
        // VARIABLEN
        // Author bei neuen Chats
        private readonly Author _chatbotAuthor;
        // Variable mit aktuellen Chats
        private ObservableCollection<TextMessage> _currentChatMessages;


        // KONSTRUKTOR
        public ModelLohnChatbot()
        {
            // initialisiere Liste mit aktuellen Chats
            CurrentChatMessages = new ObservableCollection<TextMessage>();
            // initialisiere den Luis Chatbot des Users
            byte[] imageArray = MyImageExtensions.GetImageArray("Images32/Idea32.png");
            // Built once from the image resource and shared by every bot message, so all replies
            // show the same name and picture.
            _chatbotAuthor = new Author("Luis", MyImageExtensions.GetImageSource(imageArray));
        }

        // FUNKTIONEN
        // StartLuis
        public void StartLuis()
        {
            // Request aufbauen
            LohnRequest _lohnservicerequest = new LohnRequest();
            // API ansprechen für Start
            LohnResult _lohnserviceresult = WebApiLohn.Execute(LohnRequestXamarin.eCommand
                .StartLuis, _lohnservicerequest);
            // A null result or a missing answer adds nothing and raises no error, so the chat
            // simply shows no reply.
            if (_lohnserviceresult != null &&
                _lohnserviceresult.LohnChatbotAntwort != null)
            {
                // TextMessage aufbauen
                TextMessage _newtextmessage = new TextMessage(_chatbotAuthor,
                    _lohnserviceresult.LohnChatbotAntwort.Text, DateTime.MinValue);

                // Messages are stamped with DateTime.MinValue rather than the current time.
                _currentChatMessages.Add(_newtextmessage);
            }
        }

        // SendMessage
        public void SendMessage(string message)
        {
            // Request aufbauen
            LohnRequest _lohnservicerequest = new LohnRequest();
            // The text goes out unchanged as Frage; null or empty input is not checked here.
            _lohnservicerequest.Frage = message;
            // API ansprechen für Frage
            LohnResult _lohnserviceresult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.AskLuis
                , _lohnservicerequest);
            if (_lohnserviceresult != null &&
                _lohnserviceresult.LohnChatbotAntwort != null)
            {
                // TextMessage aufbauen
                TextMessage _textmessagefromservice = new TextMessage(_chatbotAuthor,
                _lohnserviceresult.LohnChatbotAntwort.Text, DateTime.MinValue);

                // Writing to the field means a list assigned through the setter receives later
                // replies.
                _currentChatMessages.Add(_textmessagefromservice);
            }
        }

        // EIGENSCHAFTEN
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public ObservableCollection<TextMessage> CurrentChatMessages
        {
            get
            {
                return _currentChatMessages;
            }
            set
            {
                // Goes through SetProperty so that swapping the whole list, not just adding items,
                // can reach bound views.
                SetProperty(ref _currentChatMessages, value);
            }
        }
    }
}
