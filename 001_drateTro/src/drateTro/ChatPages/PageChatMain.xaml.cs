/*
 * Code-behind for a WPF page that connects a Telerik chat control (MyChat) and a group tree
 * (TreeGroups) to shared static state on ChatHubViewModel. On load, the chat is bound to the hub's
 * author and message collection and starts disabled. Dropped files are registered with the hub,
 * and the chat groups are loaded into the tree. Choosing a group in the tree sets
 * ChatHubViewModel.CurrentChatGroupStamm, enables the chat only when a group was resolved, and
 * then asks the hub to refresh that group. Sent messages are passed to the hub as a ChatRequest
 * that carries only the text.
 */
using drateTro.ChatModel;
using drateTro.ChatPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPages;
using privoRo.Chat;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Controls.FileDialogs;
using Telerik.Windows.DragDrop;

namespace drateTro.ChatPages
{
    /// <summary>
    /// Logik für PageChatMain.xaml
    /// </summary>
    public partial class PageChatMain : System.Windows.Controls.Page, IMyPage
    {
        private ModelChatMain _model;

        public PageChatMain()
        {
            _model = new ModelChatMain();
            InitializeComponent();

            this.Loaded += PageChatMain_Loaded;
        }

        private void PageChatMain_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyChat.CurrentAuthor = ChatHubViewModel.CurrentAuthor;
            MyChat.DataSource = ChatHubViewModel.Instance.CurrentChatMessages;
            // The chat stays disabled until OnTreeGroupsSelectionChanged resolves a group, so
            // nothing can be typed before a group is chosen.
            MyChat.IsEnabled = false;

            // Drops on the chat go to ChatHubViewModel.OnAddDragDropFile, which receives the raw
            // drag event arguments.
            DragDropManager.AddDropHandler(MyChat, MyChat_Drop);
            DragDropManager.AddDragOverHandler(MyChat, MyChat_DragOver);
            // LoadChatGroups runs before TableGroups is assigned to the tree, so the tree is bound
            // to the freshly loaded groups.
            ChatHubViewModel.LoadChatGroups();
            TreeGroups.ItemsSource = ChatHubViewModel.TableGroups;
            TreeGroups.ExpandAll();
            // Clears the current group on every load, which matches the disabled chat set above.
            ChatHubViewModel.CurrentChatGroupStamm = null;
        }

        private void MyChat_DragOver(object sender, DragEventArgs e)
        {
        }

        private void MyChat_Drop(object sender, DragEventArgs e)
        {
            ChatHubViewModel.OnAddDragDropFile(e);
        }

        private void MyChat_SendMessage(object sender, SendMessageEventArgs e)
        {
            TextMessage msg = e.Message as TextMessage;

            // Only the message text goes into the request; author and group are not set here.
            ChatHubViewModel.SendMessage(new ChatRequest {
                NachrichtText = msg.Text });
        }

        #region Tree ChatGroups
        private void OnTreeGroupsSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Resets the group first, so a deselection with no added items leaves it null and
            // disables the chat below.
            ChatHubViewModel.CurrentChatGroupStamm = null;
            foreach (var tri in e.AddedItems)
            {
                RadTreeViewItem item = tri as RadTreeViewItem;
                // If several items are added, the last one wins. An item whose Tag is not a
                // DataChatGroupStamm yields null.
                ChatHubViewModel.CurrentChatGroupStamm = item?.Tag as DataChatGroupStamm;
            }
            MyChat.IsEnabled = ChatHubViewModel.CurrentChatGroupStamm != null;
            // Runs after CurrentChatGroupStamm is set, so the refresh sees the new selection, or
            // null.
            ChatHubViewModel.RefreshChatGroup();
        }
        #endregion Tree ChatGroups

        #region IMyPage (OnPageExit)
        /// <summary>
        /// Ereignisbehandlungsroutine, die während MyMainWindow.PageExit behandelt wird
        /// <remarks>Wird als IMyPage von MyMainWindow.Page_Exit aufgerufen</remarks>
        /// </summary>
        public void OnPageExit() { }
        #endregion IMyPage (OnPageExit)

        public MyToolbarItems ToolbarItems { get; set; }
    }
}
