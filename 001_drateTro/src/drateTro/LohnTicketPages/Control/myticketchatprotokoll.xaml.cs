/*
 * Protocol view that shows the employee chats handed to it. It binds to itself and refills its own
 * collection when SetChatData is called.
 */
using drateTro.LohnTicketModel.Control;
using System.Collections.Generic;
using System.Windows.Controls;

namespace drateTro.LohnTicketPages.Control
{
    public partial class MyTicketChatProtokoll : UserControl
    {
        public MyTicketChatProtokoll()
        {
            EmployeeChats = new Telerik.Windows.Data.RadObservableCollection<EmployeeChatViewModel>();
            InitializeComponent();
            this.DataContext = this;
        }

        internal void SetChatData(List<EmployeeChatViewModel> employeeChatViewModels)
        {
            // A null list leaves the current content untouched. Otherwise the same collection
            // instance is cleared and refilled, so existing bindings keep working.
            if (employeeChatViewModels == null) return;
            this.EmployeeChats.Clear();
            this.EmployeeChats.AddRange(employeeChatViewModels);
        }

        public Telerik.Windows.Data.RadObservableCollection<EmployeeChatViewModel> EmployeeChats { get; set; }
    }
}
