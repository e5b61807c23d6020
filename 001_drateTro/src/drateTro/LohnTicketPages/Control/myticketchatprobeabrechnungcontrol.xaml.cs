/*
 * User control that shows a ticket's chat or its protocol, chosen with a combo box. Clear,
 * SelectDocument and RefreshTicket are passed straight to the view-model, which also handles
 * message sending. The control raises DocumentSelected when the view-model reports a chosen
 * document, and PopOutClicked when its pop-out button is pressed. It also toggles approval-detail
 * panels inside templated rows.
 */
using drateTro.LohnLohnarchivModel;
using drateTro.LohnTicketModel.Control;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketPages.Control
{
    public partial class MyTicketChatProbeabrechnungControl : UserControl
    {
        private ModelTicketChatProbeabrechnungControl _model;
        private bool _isPopOut;

        public MyTicketChatProbeabrechnungControl()
        {
            _model = new ModelTicketChatProbeabrechnungControl();
            this.InitializeComponent();
            // The view-model is created before InitializeComponent but only gets its
            // back-reference here. Code in the view-model that uses Parent therefore cannot rely
            // on it during XAML initialisation.
            _model.Parent = this;
            // bind the view‑model (VM pattern) in case container or buttons rely on it
            this.DataContext = _model;

            this.Loaded += MyTicketChatProbeabrechnungControl_Loaded;
        }

        private void MyTicketChatProbeabrechnungControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void Clear()
        {
            _model.Clear();
        }

        public void SelectDocument(DataDmsDocumentLohn doc)
        {
            _model.SelectDocument(doc);
        }

        public void RefreshTicket(DataBridalorTicketProbeabrechnungQuery aktQuery)
        {
            _model.RefreshTicket(aktQuery);
        }

        private void MyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem selectedItem = MyComboBox?.SelectedItem as ComboBoxItem;
            if (selectedItem == null) return;

            // calling through Loaded or before INIT, make sure elements exist
            if (ChatView == null || ProtocolView == null)
                return;

            switch (selectedItem.Content?.ToString())
            {
                case "Chat":
                    ChatView.Visibility = Visibility.Visible;
                    ProtocolView.Visibility = Visibility.Collapsed;
                    break;
                case "Protokoll":
                    ChatView.Visibility = Visibility.Collapsed;

                    // The protocol view receives a fresh snapshot of only the chats that contain
                    // at least one message. It is rebuilt each time "Protokoll" is selected, so
                    // chats with no messages never appear there.
                    ProtocolView.SetChatData(_model.EmployeeChats.Where(x => x.Messages.Count > 0).ToList());
                    ProtocolView.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        public RadObservableCollection<DataDmsDocumentLohnProbeabrechnung> TableDokumente { get; set; }

        public event EventHandler<DataDmsDocumentLohn> DocumentSelected;

        public event EventHandler PopOutClicked;

        internal void InvokeProbeabrechnungChanged(DataDmsDocumentLohn mitarbeiterDokument)
        {
            // Logik beim Anzeigen der Infos
            this.DocumentSelected?.Invoke(this, mitarbeiterDokument);
        }

        /// <summary>
        /// Setting this to true hides the pop-out button, so a control already shown in a separate
        /// window cannot be popped out again.
        /// </summary>
        public bool IsPopOut
        {
            get => _isPopOut;
            set
            {
                _isPopOut = value;
                PopOutButton.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private void OnPopOutButtonClick(object sender, RoutedEventArgs e)
        {
            // Fire the event so the parent page can react.
            PopOutClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Every key press is handed to the view-model's command together with the event args.
        /// Deciding which key actually sends the message is left to that command.
        /// </summary>
        private void OnMessageKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            ((System.Windows.Input.ICommand)_model.SendMessageCommandByKey).Execute(e);
        }

        private void ToggleDetails_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Works on whichever row's button was clicked: it searches only that button's parent Grid
        /// for a Border named ApprovalDetailsList. It flips that Border's visibility and updates
        /// the button caption to match. If the parent is not a Grid, or no such Border exists,
        /// nothing changes.
        /// </summary>
        private void ToggleApprovalDetails_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            // Get the parent of the button which is the grid that currently contains the button.
            if (VisualTreeHelper.GetParent(button) is Grid parentGrid)
            {
                // Find the approval details list along that grid.
                var approvalDetails = parentGrid.Children.OfType<Border>().FirstOrDefault(b => b.Name == "ApprovalDetailsList");
                if (approvalDetails != null)
                {
                    if (approvalDetails.Visibility == Visibility.Visible)
                    {
                        approvalDetails.Visibility = Visibility.Collapsed;
                        button.Content = "Details anzeigen";
                    }
                    else
                    {
                        approvalDetails.Visibility = Visibility.Visible;
                        button.Content = "Details ausblenden";
                    }
                }
            }
        }
    }
}
