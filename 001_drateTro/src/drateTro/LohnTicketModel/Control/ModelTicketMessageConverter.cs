/*
 * Maps ticket chat records to Telerik chat messages and back. ConvertItem turns a text,
 * work-certificate form or document record into the matching message type. It takes the author
 * from a static dictionary that SetAuthors fills from the ticket's author list. ConvertMessage
 * turns only text messages back into records. The dictionary and CurrentAuthor are static, so
 * every converter instance shares them.
 */
using System.Collections.Generic;
using System.Windows.Media;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketModel.Control
{
    public class ModelTicketMessageConverter : ModelTicketMessageConverterBase
    {

        public override MessageBase? ConvertItem(object item)
        {
            if (item is DataBridalorTicketChatMessageClient msg)
            {
                // An author not in the dictionary gets a new Author for each message, built from
                // the record's employee name without an avatar, and is not added to the
                // dictionary.
                Author aut = (_dictAuthors.ContainsKey(msg.FkInternetMandantLohnMitarbeiterMessageLfdNr)) ?
                    _dictAuthors[msg.FkInternetMandantLohnMitarbeiterMessageLfdNr] :
                    new Author(msg.BezeichnungMitarbeiter);

                // Any other entry type, and any item that is not a chat record, yields null.
                if (msg.ArtEintrag == DataBridalorTicketChatMessage.eArtEintrag.Text)
                {
                    return new TextMessage(aut, msg.Message, msg.DatumZeit);
                }
                else if (msg.ArtEintrag == DataBridalorTicketChatMessage.eArtEintrag.FormularArbeitsbescheinigung)
                {
                    var content = msg.FormArbeitsbescheinigung;
                    return new ArbeitsbescheinigungMessageForm(aut, content, msg);

                }
                else if (msg.ArtEintrag == DataBridalorTicketChatMessage.eArtEintrag.Dokument)
                {
                    // The PDF bytes are fetched from the document cache by the record's document
                    // reference.
                    var bytes = MyDocumentCache.GetDocument(msg.DmsDocumentLohn);
                    return new PdfMessage(aut, bytes, msg);

                }
            }
            return null;
        }

        /// <summary>
        /// Only text messages convert back. The new record carries author name, time, type and
        /// text, but no author key.
        /// </summary>
        public override object? ConvertMessage(MessageBase message)
        {
            if (message is TextMessage tm)
            {
                var msg = new DataBridalorTicketChatMessageClient()
                {
                    BezeichnungMitarbeiter = tm.Author.Name,
                    DatumZeit = tm.CreationDate,
                    ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Text,
                    Message = tm.Text
                };
                return msg;
            }
            return null;
        }
    }

    public class ModelTicketMessageConverterBase : IMessageConverter
    {
        public virtual MessageBase? ConvertItem(object item)
        {
            return null;
        }

        public virtual object? ConvertMessage(MessageBase message)
        {
            return null;
        }

        /// <summary>
        /// Starts as a fixed placeholder author and is replaced by the dictionary entry of the last
        /// author flagged as current in SetAuthors.
        /// </summary>
        public static Author CurrentAuthor = new("ich");

        /// <summary>
        /// Keyed by the employee number that chat records reference.
        /// </summary>
        protected static Dictionary<int, Author> _dictAuthors = [];

        /// <summary>
        /// Adds unknown authors and updates the name and avatar of known ones in place. Messages
        /// already holding those Author objects therefore refer to the updated instances.
        /// </summary>
        public static void SetAuthors(RadObservableCollection<DataBridalorTicketAuthorClient> liste)
        {
            lock (_dictAuthors)
            {
                foreach (DataBridalorTicketAuthorClient aut in liste)
                {
                    if (!_dictAuthors.ContainsKey(aut.FkInternetMandantLohnMitarbeiterLfdNr))
                    {
                        var item = new Author(aut.Mitarbeitername);
                        // A null image keeps any existing avatar, while an empty array yields a
                        // null avatar through ConvertToImageSource.
                        if (aut.ImageContent != null)
                        {
                            item.Avatar = ConvertToImageSource(aut.ImageContent);
                        }
                        _dictAuthors.Add(aut.FkInternetMandantLohnMitarbeiterLfdNr, item);
                    }
                    else
                    {
                        var item = _dictAuthors[aut.FkInternetMandantLohnMitarbeiterLfdNr];
                        item.Name = aut.Mitarbeitername;
                        if (aut.ImageContent != null)
                        {
                            item.Avatar = ConvertToImageSource(aut.ImageContent);
                        }
                    }

                    // The lookup comes after the add or update, so the entry always exists here.
                    if (aut.IsCurrentAuthor)
                    {
                        CurrentAuthor = _dictAuthors[aut.FkInternetMandantLohnMitarbeiterLfdNr];
                    }
                }
            }
        }

        // Hilfsfunktion zum konvertieren von byte -> ImageSource für Author.Avatar
        protected static ImageSource? ConvertToImageSource(byte[]? imageData)
        {
            // Prüfen ob Image gültig ist.
            if (imageData == null || imageData.Length == 0)
                return null;

            // With OnLoad the bitmap reads the whole stream during EndInit, so the stream can be
            // disposed when the using block ends. Freezing makes the image read-only and usable
            // from other threads.
            using (var ms = new System.IO.MemoryStream(imageData))
            {
                var bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
                bitmapImage.Freeze(); // Freeze für bessere Performance
                return bitmapImage;
            }
        }
    }
}
