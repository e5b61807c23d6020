/*
 * View model behind a ticket chat control. It loads a ticket's authors, chat messages and document
 * types through WebApiLohn and keeps them in observable collections that the Telerik chat binds
 * to. It also sends new text messages, uploaded PDFs and document edits back to the server. Loaded
 * attaches the chat's data source, converter and SendMessage handler, and OnClose detaches that
 * handler. Parent must be set before Loaded or any refresh, because those steps reach
 * Parent.MyChat, and server-side edits end with Parent.RefreshTicket on the current ticket.
 */
using drateTro.Global;
using drateTro.LohnTicketPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Data;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnTicketModel.Control
{
    public class ModelTicketChatControl
    {
        #region Properties

        public MyTicketChatControl Parent { get; set; }

        /// <summary>
        /// Created once in the constructor and later filled in place through CopyFrom, so the
        /// reference stays the same. Its BridalorTicketLfdNr is the ticket key written into every
        /// new text message and upload.
        /// </summary>
        public DataBridalorTicketClient? AktTicket { get; set; }

        public RadObservableCollection<MessageBase> Messages { get; set; }

        public RadObservableCollection<DataBridalorTicketChatMessageClient> TableChatMessages { get; set; }

        public RadObservableCollection<DataBridalorTicketAuthorClient> TableAuthors { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

        public ReactiveCommand<object, RxVoid> CommandUpload { get; }

        public ReactiveCommand<object, RxVoid> CommandDownload { get; }

        public ReactiveCommand<object, RxVoid> CommandPreview { get; }

        /// <summary>
        /// Taken from the first ticket returned by the monthly-data refresh and sent with uploads
        /// and message updates. It stays 0 until that refresh has returned a ticket.
        /// </summary>
        public int LohnMonatsdatenVorerfassungContainerLfdNr { get; private set; }

        #endregion
        public ModelTicketChatControl()
        {
            #region Initialization
            TableChatMessages = [];
            AktTicket = new();
            Messages = [];
            TableAuthors = [];
            TableDokumenttypen = [];


            #endregion

            #region Command

            CommandUpload = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                return RxVoid.Default;
            });

            CommandDownload = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                // The parameter is the clicked chat item. Anything that is not a PdfMessage is
                // ignored, and the command still completes normally.
                PdfMessage? pdfMessage = o as PdfMessage;
                if (pdfMessage != null)
                {
                    var saveDialog = new Microsoft.Win32.SaveFileDialog();
                    saveDialog.FileName = pdfMessage.Dateiname;
                    saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                    saveDialog.OverwritePrompt = true;
                    saveDialog.AddExtension = true;
                    if (saveDialog.ShowDialog() == true)
                    {
                        // FileMode.Create truncates an existing file. Overwriting was already
                        // confirmed through OverwritePrompt, and the whole Content array is
                        // written in one call.
                        using var stream = new FileStream(saveDialog.FileName, FileMode.Create);
                        stream.Write(pdfMessage.Content, 0, pdfMessage.Content.Length);
                    }
                }
                return RxVoid.Default;
            });

            CommandPreview = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                PdfMessage? pdfMessage = o as PdfMessage;
                if (pdfMessage != null)
                {
                    // The message's own IsReadOnly flag goes to the viewer and also decides
                    // whether changes made there are saved.
                    OpenFileViewer(pdfMessage.BridalorTicketChatMessageClient, pdfMessage.Content, pdfMessage.BridalorTicketChatMessageClient.IsReadOnly);
                }
                return RxVoid.Default;
            });
            #endregion
        }




        /// <summary>
        /// Shows the document viewer modally with the currently loaded document types. Only when
        /// the viewer returns a result and the message is editable does it save anything. In that
        /// case it copies the edited DMS metadata into the message's DmsDocumentLohn, sends the
        /// message with the unchanged content bytes, and then asks Parent to refresh the current
        /// ticket.
        /// </summary>
        public void OpenFileViewer(DataBridalorTicketChatMessageClient messageClient, byte[] content, bool isReadOnly)
        {
            DataDmsDocumentLohnAblageFile file = messageClient.DmsDocumentLohn;
            DlgBridalorDocumentViewer dlg = new(TableDokumenttypen.ToList(), file, content, isReadOnly, false);
            dlg.ShowDialog();
            if (dlg?.DocumentViewerEventHandlerArgsResult != null && !isReadOnly)
            {
                LohnRequest request = new();
                request.BridalorTicketChatMessageClient = messageClient;
                request.BridalorTicketChatMessageClient.DmsDocumentLohn.CopyFrom(dlg.DocumentViewerEventHandlerArgsResult.DmsDocumentLohn);
                request.Content = content;
                WebApiLohn.Execute(eCommand.UpdateTicketMessageFileMonatserfassung, request);
                Parent.RefreshTicket(AktTicket);
            }
        }

        /// <summary>
        /// Only text messages are forwarded to InsertTextChat, yet every send is marked handled. A
        /// text therefore shows up in the chat only through the rows the server returns.
        /// </summary>
        private void MyChat_SendMessage(object sender, SendMessageEventArgs e)
        {
            TextMessage msg = e.Message as TextMessage;
            if (msg != null)
            {
                InsertTextChat(msg);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Loads a ticket by its full client record. Authors are replaced and passed to the
        /// converter before CurrentAuthor is read and before the messages are replaced. The
        /// passed-in ticket, not a server copy, is then copied into AktTicket.
        /// </summary>
        public void RefreshTicket(DataBridalorTicketClient ticket)
        {
            LohnRequest request = new();
            request.BridalorTicketClient = ticket;
            LohnResult result = WebApiLohn.Execute(eCommand.SelectTicketAufgabenseite, request);
            TableAuthors.Replace(result?.BridalorTicketAuthorClient);
            ModelTicketMessageConverterBase.SetAuthors(TableAuthors);
            Parent.MyChat.CurrentAuthor = ModelTicketMessageConverterBase.CurrentAuthor;
            TableChatMessages.Replace(result?.BridalorTicketChatMessageClient);
            AktTicket.CopyFrom(ticket);
        }

        /// <summary>
        /// Monthly-data variant of the refresh. It also loads the document types used by the viewer
        /// and the container number used by uploads. AktTicket is then filled from the ticket list
        /// the server returns.
        /// </summary>
        public void RefreshTicket(DataLohnMonatsdatenVorerfassungTicketShort ticket)
        {
            LohnRequest request = new();
            request.LohnMonatsdatenVorerfassungTicketShort = ticket;
            LohnResult result = WebApiLohn.Execute(eCommand.SelectTicketMonatserfassung, request);
            TableAuthors.Replace(result?.BridalorTicketAuthorClient);
            ModelTicketMessageConverterBase.SetAuthors(TableAuthors);
            TableDokumenttypen.Replace(result?.BridalorDokumenttypen);
            if (result?.BridalorTicketClient != null)
            {
                DataBridalorTicketClient ticketExt = result.BridalorTicketClient.FirstOrDefault();
                LohnMonatsdatenVorerfassungContainerLfdNr = ticketExt.FkLohnMonatsdatenVorerfassungContainerLfdNr;
            }
            Parent.MyChat.CurrentAuthor = ModelTicketMessageConverterBase.CurrentAuthor;
            TableChatMessages.Replace(result?.BridalorTicketChatMessageClient);
            AktTicket.CopyFrom(result?.BridalorTicketClient);
        }

        /// <summary>
        /// Builds a text row with the current ticket key, the local time and entry type Text. It
        /// appends whatever rows the server sends back, and a null result leaves the chat unchanged
        /// without an error.
        /// </summary>
        public void InsertTextChat(TextMessage msg)
        {
            privoRo.Lohn.Tickets.DataBridalorTicketChatMessageClient ticketChatNachrichtenZeile = new();
            ticketChatNachrichtenZeile.FkBridalorTicketLfdNr = AktTicket.BridalorTicketLfdNr;
            ticketChatNachrichtenZeile.Message = msg.Text;
            ticketChatNachrichtenZeile.DatumZeit = DateTime.Now;
            ticketChatNachrichtenZeile.ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Text;

            LohnRequest request = new();
            request.BridalorTicketChatMessageClient = ticketChatNachrichtenZeile;
            LohnResult result = WebApiLohn.Execute(eCommand.InsertTicketMessageText, request);
            if (result?.BridalorTicketChatMessageClient != null)
            {
                TableChatMessages.AddRange(result.BridalorTicketChatMessageClient);
            }
        }

        /// <summary>
        /// Adds a static image card to Messages, not to TableChatMessages, which is the chat's data
        /// source. The card uses a fixed icon, a fixed subtitle and the default DateTime value.
        /// </summary>
        public void ImportFile(string dateiname)
        {
            Author author = new("Bridalor");
            BitmapImage iconImage = new(new Uri("pack://application:,,,/drateTro;component/Images32/sign_contract32.png", UriKind.RelativeOrAbsolute));

            ImageCardMessage msg = new(author, new DateTime())
            {
                ImageSource = iconImage,
                Text = dateiname,
                SubTitle = "Arbeitsvertrag"
            };
            Messages.Add(msg);
        }

        /// <summary>
        /// Empties only messages and authors. AktTicket, the document types and the container
        /// number keep their values.
        /// </summary>
        public void Clear()
        {
            TableChatMessages.Clear();
            TableAuthors.Clear();
        }

        internal void OnClose()
        {
            Parent.MyChat.SendMessage -= MyChat_SendMessage;
        }

        /// <summary>
        /// Each call adds another SendMessage subscription, so it should be paired one to one with
        /// OnClose.
        /// </summary>
        internal void Loaded()
        {
            Parent.MyChat.DataSource = TableChatMessages;
            Parent.MyChat.MessageConverter = new ModelTicketMessageConverter();
            Parent.MyChat.SendMessage += MyChat_SendMessage;
        }


        /// <summary>
        /// Sends the file as a PDF document entry under the current ticket and container, keeping
        /// only the name part of the path.
        /// </summary>
        internal privoRo.Lohn.Tickets.DataBridalorTicketChatMessageClient? UploadFile(string fileName, byte[] fileContent)
        {
            LohnRequest request = new();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = LohnMonatsdatenVorerfassungContainerLfdNr;
            request.BridalorTicketChatMessageClient = new()
            {
                ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Dokument,
                DatumZeit = DateTime.Now,
                DmsDocumentLohn = new DataDmsDocumentLohnAblageFile()
                {
                    Dateiname = Path.GetFileName(fileName),
                    Dateiformat = MyGlobalEnums.eDateiformat.Pdf
                }
            };
            request.BridalorTicketChatMessageClient.FkBridalorTicketLfdNr = AktTicket.BridalorTicketLfdNr;
            request.Content = fileContent;
            LohnResult result = WebApiLohn.Execute(eCommand.InsertTicketMessageFileMonatserfassung, request);

            // The server's stored content is checked by comparing this local hash with the Hash256
            // it returns. A mismatch or an empty result yields null, but the upload request has
            // already been sent at that point.
            byte[] hash = MyHash.Hash256(fileContent);
            if (result?.BridalorTicketChatMessageClient != null && hash.SequenceEqual(result.Hash256))
            {
                return result.BridalorTicketChatMessageClient.FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the message carried by the form together with the current container number, then
        /// lets Parent refresh the current ticket so the chat shows the stored state.
        /// </summary>
        internal void UpdateTicket(ArbeitsbescheinigungMessageForm arbeitsbescheinigungMessageForm)
        {
            LohnRequest request = new();
            request.LohnMonatsdatenVorerfassungContainerLfdNr = LohnMonatsdatenVorerfassungContainerLfdNr;
            request.BridalorTicketChatMessageClient = arbeitsbescheinigungMessageForm.BridalorTicketChatMessageClient;
            WebApiLohn.Execute(eCommand.UpdateTicketMessageMonatserfassung, request);
            Parent.RefreshTicket(AktTicket);
        }
    }
}
