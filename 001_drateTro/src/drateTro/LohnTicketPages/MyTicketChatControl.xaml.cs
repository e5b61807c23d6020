/*
 * Hosts a ticket chat view whose logic lives in a ModelTicketChatControl, which the control
 * creates, links back to itself and uses as its DataContext. Public calls (Clear, RefreshTicket,
 * OnClose) and UI events are passed on to the model. The control itself handles only the parts
 * that need WPF objects: the chat's scroll position, the form dialog and dropped PDF files. A
 * dropped PDF is uploaded through the model, then its bytes are read back from the global document
 * cache and shown in the file viewer.
 */
using drateTro.GlobalPages;
using drateTro.LohnTicketModel.Control;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using System.Windows;
using System.Windows.Controls;


namespace drateTro.LohnTicketPages
{
    /// <summary>
    /// Interaction logic for MyTicketChatControl.xaml
    /// </summary>
    public partial class MyTicketChatControl : UserControl
    {
        private ModelTicketChatControl _model;

        public MyTicketChatControl()
        {
            // The model is built before InitializeComponent, but Parent and DataContext are set
            // only afterwards, once the XAML elements exist.
            _model = new ModelTicketChatControl();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // Model loading waits for the Loaded event rather than running in the constructor, so
            // it happens once the control has been loaded into the UI.
            Loaded += MyTicketChatControl_Loaded;
        }

        private void MyTicketChatControl_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Loaded();
        }

        public void Clear()
        {
            _model.Clear();
        }

        public void RefreshTicket(DataLohnMonatsdatenVorerfassungTicketShort ticket)
        {
            _model.RefreshTicket(ticket);
        }

        public void RefreshTicket(DataBridalorTicketClient ticket)
        {
            // The scroll position is saved before and restored after the refresh so that replacing
            // the messages does not move the user's view of the chat; the short-ticket overload
            // does not do this.
            MyChat.SaveScrollPosition();

            _model.RefreshTicket(ticket);

            MyChat.RestoreScrollPosition();
        }

        #region Control Methoden

        private void BtnBearbeiten_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the message item it was rendered for; any other
            // item type, or a message without a form, ends the handler.
            ArbeitsbescheinigungMessageForm messageWrapper = (sender as FrameworkElement).DataContext as ArbeitsbescheinigungMessageForm;
            DataBridalorTicketFormArbeitsbescheinigung lArbeitsbescheinigungForm = messageWrapper?.ArbeitsbescheinigungForm;
            if (lArbeitsbescheinigungForm == null)
                return;

            // The dialog opens read-only when the message is read-only; changes go to the model
            // only if the dialog returns true and the message is editable, so cancelling or just
            // viewing never updates the ticket.
            DlgArbeitsbescheinigungFormular lDlgArbeitsbescheinigungFormular = new DlgArbeitsbescheinigungFormular(lArbeitsbescheinigungForm, messageWrapper.BridalorTicketChatMessageClient.IsReadOnly);
            if (lDlgArbeitsbescheinigungFormular.ShowDialog() == true)
            {
                if (!messageWrapper.BridalorTicketChatMessageClient.IsReadOnly)
                {
                    _model.UpdateTicket(messageWrapper);
                }
            }
        }

        private void RadHyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MyChat_PdfFileDropped(object sender, PdfFileDroppedEventArgs e)
        {
            // Empty drops are ignored silently; the file must also exist at its path, otherwise an
            // alert is shown and nothing is uploaded.
            if (e.FileContent == null || e.FileContent.Length == 0)
                return;

            if (!System.IO.File.Exists(e.FileName))
            {
                TelerikExtensions.MyRadWindow.Alert("GlobalHeader-DateiKannNichtGelesenWerden");
                return;
            }

            // A null result means the upload failed; otherwise the stored document is fetched from
            // the cache by its DMS reference and opened in the viewer.
            var tempResult = _model.UploadFile(e.FileName, e.FileContent);
            if (tempResult == null)
            {
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-SonstigerFehlerAufgetreten");
                return;
            }

            byte[] buffer = Global.MyDocumentCache.GetDocument(tempResult.DmsDocumentLohn);
            _model.OpenFileViewer(tempResult, buffer, true);
        }

        public void OnClose()
        {
            _model?.OnClose();
        }

        #endregion
    }

    /// <summary>
    /// Picks the chat template of a message: DokumentTemplate for a document, FormularTemplate for an
    /// employment certificate form; other messages get the chat's default template.
    /// </summary>
    public class TicketChatMessageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DokumentTemplate { get; set; }
        public DataTemplate FormularTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is PdfMessage)
                return DokumentTemplate;
            if (item is ArbeitsbescheinigungMessageForm)
                return FormularTemplate;
            return null;
        }
    }
}
