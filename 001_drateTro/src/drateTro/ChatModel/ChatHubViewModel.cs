using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.Session;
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
    /// open pages.
    /// </summary>
    public class ChatHubViewModel : ViewModelBase
    {
        #region private fields    

        private static ChatHubViewModel _instance;
        private Dictionary<int, Author> _dictAuthors = null;
        private Author _currentAuthor = null;        
        private HubConnection _connection;

        #endregion

        #region Constructor

        private ChatHubViewModel() 
        {
            _dictAuthors = new Dictionary<int, Author>();

            _currentAuthor = null;              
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
                
                // Each Login call adds another Closed handler and, through RegisterCallbacks,
                // another set of hub callbacks.
                Instance._connection.Closed += async (error) =>
                {
                };

                Instance.RegisterCallbacks();
                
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

		#region Public Properties
		public static Author CurrentAuthor => Instance._currentAuthor;
        public static RadObservableCollection<RadTreeViewItem> TableGroups => Instance._tableGroups;
        public ObservableCollection<TextMessage> CurrentChatMessages { get; set; }
        private RadObservableCollection<RadTreeViewItem> _tableGroups { get; set; }
        #endregion
    }
}
