using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Chat;
using privoRo.Session;
using privoRo.Lohn;
using drateTro.LohnPersonalaktePages;
using drateTro.LohnEinstellungenPages;
using Microsoft.AspNetCore.SignalR.Client;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Data;

namespace drateTro.ChatModel
{
    /// <summary>
    /// Process-wide singleton around one SignalR hub connection used to push payroll changes to
    /// open pages; it also holds the chat groups and the messages of the chosen group.
    /// </summary>
    public class ChatHubViewModel : ViewModelBase
    {
        #region private fields    

        private static ChatHubViewModel _instance;
        private Dictionary<int, Author> _dictAuthors = null;
        private Author _currentAuthor = null;        
        private HubConnection _connection;
        private bool _callbacksRegistered = false;

        #endregion

        #region Constructor

        private ChatHubViewModel() 
        {
            _dictAuthors = new Dictionary<int, Author>();

            _currentAuthor = new Author(MySession.UserLoginZusatzdaten.Kurzname);
            CurrentChatMessages = new ObservableCollection<TextMessage>();                        
            _tableGroups = new RadObservableCollection<RadTreeViewItem>();
            // The hub address is the web API base address with "MyChatHub" appended, so the base
            // must end in a separator.
            string webApiUrl = MySession.GetWebApiBaseAdresse + "MyChatHub";
            _connection = new HubConnectionBuilder().WithUrl(webApiUrl).Build();
        }
        #endregion

        #region Public Functions/statics

        /// <summary>
        /// Lazy creation without locking; this assumes first access happens on one thread.
        /// </summary>
        public static ChatHubViewModel Instance
        {            
            get
            {
                if (_instance == null)
                    _instance = new ChatHubViewModel();
                return _instance;
            }
        }

        #endregion

        #region #SignalR Funcitons

        public static async void Login()
        {
            try
            {
                // Starting only from Disconnected avoids an exception when Login is called while
                // already connecting or connected.
                if (Instance._connection.State == HubConnectionState.Disconnected)
                {
                    await Instance._connection.StartAsync();
                }
                
                // The Closed handler and, through RegisterCallbacks, the hub callbacks are added
                // on the first Login only.
                if (!Instance._callbacksRegistered)
                {
                    Instance._callbacksRegistered = true;
                    Instance._connection.Closed += async (error) =>
                    {
                    };

                    Instance.RegisterCallbacks();
                }
                
                // Registering the session id lets the server address this client.
                await Instance._connection.InvokeAsync("Register", MySession.SessionId);
            }
            catch (Exception error)
            {                
            }
        }

        private void RegisterCallbacks()
        {
            _connection.On<LohnResultXamarin>("ExecuteLohn", (result) =>
            {
                OnExecuteLohn(result);
            });

            _connection.On<string>("usersLoggedIn", (userName) => 
            {
				OnUsersLoggedIn(userName);				
			});
        }

        /// <summary>
        /// Ignores results for other clients, and for employee pages also results for other
        /// employees, so only the matching open page reloads.
        /// </summary>
        private void OnExecuteLohn(LohnResultXamarin result)
        {
            if (result == null)
                return;

            if (result.MandantLfdNr != MySession.AktMandant.MandantLfdNr)
                return;

            // Hub callbacks arrive off the UI thread; the page lookup and reload have to run on
            // the dispatcher.
            Application.Current.Dispatcher.Invoke(() =>
            {
                var content = MyPageFactory.CurrentPage;
                if (content == null)
                    return;

                var página = content as PageLohnPersonalakteMain;
                if (página != null)
                {
                    if (result.InternetMandantMitarbeiterLfdNr != MySession.AktMitarbeiter.MandantMitarbeiterLfdNr)
                        return;

                    if (result.CallbackCommand == LohnRequestXamarin.eCommand.CallbackRefreshMitarbeiterStammRemote)
                    {
                        if (página?.MyFrame?.Content is PageLohnPersonalakteStammdaten1 content2)
                            content2.CallbackRefreshMitarbeiterRemote(result);
                    }
                }

                var página2 = content as PageLohnEinstellungenMain;
                if (página2 != null)
                {
                    if (result.CallbackCommand == LohnRequestXamarin.eCommand.CallbackRefreshFehlzeitenStammRemote)
                    {
                        if (página2?.MyFrame?.Content is PageLohnEinstellungenFehlzeitenAusfallschluessel content2)
                            content2.CallbackRefreshFehlzeitenStammRemote(result);
                    }
                }
            });
        }

        private void OnUsersLoggedIn(string userName)
        {
        }

		#endregion

        #region Chat group

        /// <summary>
        /// The group chosen in the chat page; messages are read from and sent to this group.
        /// </summary>
        public static DataChatGroupStamm CurrentChatGroupStamm { get; set; }

        /// <summary>
        /// Reloads the groups of the current client into TableGroups, one tree item per group with
        /// the group in its Tag, so a page that opens shows the groups of the client chosen then.
        /// </summary>
        public static void LoadChatGroups()
        {
            var tableGroups = Instance._tableGroups;
            tableGroups.Clear();
            var result = WebApiChat.Execute(ChatRequest.eCommand.SelectAllChatPartner);
            if (result?.ChatGroupStaemme != null)
            {
                foreach (var group in result.ChatGroupStaemme)
                    tableGroups.Add(new RadTreeViewItem { Header = group.BezeichnungGlobal, Tag = group });
            }
        }

        /// <summary>
        /// Reloads the messages of the current group in time order; without a group the list stays
        /// empty.
        /// </summary>
        public static void RefreshChatGroup()
        {
            Instance.CurrentChatMessages.Clear();
            if (CurrentChatGroupStamm == null)
                return;

            var request = new ChatRequest { ChatGroupStammLfdNr = CurrentChatGroupStamm.ChatGroupStammLfdNr };
            var result = WebApiChat.Execute(ChatRequest.eCommand.SelectChatChannel, request);
            if (result?.ChatGroupNachrichten == null)
                return;

            foreach (var nachricht in result.ChatGroupNachrichten.OrderBy(n => n.DatumZeitNachricht))
            {
                Author author = Instance.GetAuthor(nachricht.FkZugriffLoginVerfasserLfdNr, result.DictUserLoginZusatzdaten);
                Instance.CurrentChatMessages.Add(new TextMessage(author, nachricht.Text, nachricht.DatumZeitNachricht));
            }
        }

        /// <summary>
        /// Sends the message to the current group, then reloads the group so the message shows
        /// with the time the server gave it. Without a group nothing is sent.
        /// </summary>
        public static void SendMessage(ChatRequest request)
        {
            if (CurrentChatGroupStamm == null)
                return;

            request.ChatGroupStammLfdNr = CurrentChatGroupStamm.ChatGroupStammLfdNr;
            WebApiChat.Execute(ChatRequest.eCommand.SendMessage, request);
            RefreshChatGroup();
        }

        /// <summary>
        /// Sends a file dropped on the chat to the current group as a message named after the
        /// file; a drop that holds no readable file of a known type is ignored.
        /// </summary>
        public static void OnAddDragDropFile(Telerik.Windows.DragDrop.DragEventArgs e)
        {
            if (CurrentChatGroupStamm == null || !e.IsValidFileType())
                return;

            byte[] content = e.GetFileContent();
            if (content == null)
                return;

            string dateiname = Path.GetFileName(e.GetFileName());
            SendMessage(new ChatRequest
            {
                NachrichtText = dateiname,
                AblageFile = new DataAblageFile
                {
                    Bezeichnung = Path.GetFileNameWithoutExtension(dateiname),
                    Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname)),
                    Dateiname = dateiname,
                    FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                    Herkunft = DataAblageFile.eHerkunft.Client,
                    ImageData = content,
                },
            });
        }

        /// <summary>
        /// One author per login, named by its short name; the own login is the current author, so
        /// its messages show on the own side of the chat.
        /// </summary>
        private Author GetAuthor(int zugriffLoginLfdNr, Dictionary<int, DataUserLoginZusatzdaten> dictZusatzdaten)
        {
            if (zugriffLoginLfdNr == MySession.ZugriffLoginLfdNr)
                return _currentAuthor;

            if (!_dictAuthors.TryGetValue(zugriffLoginLfdNr, out Author author))
            {
                DataUserLoginZusatzdaten zusatzdaten = null;
                dictZusatzdaten?.TryGetValue(zugriffLoginLfdNr, out zusatzdaten);
                author = new Author(zusatzdaten?.Kurzname ?? "");
                _dictAuthors[zugriffLoginLfdNr] = author;
            }
            return author;
        }

        #endregion

		#region Public Properties
		public static Author CurrentAuthor => Instance._currentAuthor;
        public static RadObservableCollection<RadTreeViewItem> TableGroups => Instance._tableGroups;
        public ObservableCollection<TextMessage> CurrentChatMessages { get; set; }
        private RadObservableCollection<RadTreeViewItem> _tableGroups { get; set; }
        #endregion
    }
}
