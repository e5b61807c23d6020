/*
 * Wraps a DataBridalorTicketChatMessageClient and its attached document's bytes as a Telerik text
 * message whose text is the file name. It keeps the DmsDocumentLohn record, a keyword line built
 * from that record's three text parts, and a JPEG thumbnail of the first page. The constructor
 * renders the thumbnail synchronously from the raw PDF bytes. It then subscribes to Content, so
 * each non-null byte array is parsed asynchronously into Document. Setting Content last starts the
 * first parse.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using zendedor.PdfModel;
using privoRo.Lohn;
using privoRo.Lohn.Tickets;

using O2S.Components.PDF4NET;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Controls.ConversationalUI;

namespace drateTro.TelerikExtensions;

public class PdfMessage : TextMessage
{
    private string _dateiname;

    private string _stichwort;


    private string _documentTitle;

    private IMyPdfDocument _myPdfDocument;

    private byte[] _content;

    private BitmapImage _imageThumb;

    public PdfMessage(Author author, byte[] content, DataBridalorTicketChatMessageClient msg)
        : base(author, msg.DmsDocumentLohn.Dateiname)
    {
        DmsDocumentLohn = msg.DmsDocumentLohn;
        BridalorTicketChatMessageClient = msg;

        // The parts are joined with hyphens, e.g. A, B and C give A-B-C; a null part leaves an
        // empty slot, as in A--C.
        Stichwort = DmsDocumentLohn.TextSchwarz + "-" + DmsDocumentLohn.TextGrau + "-" + DmsDocumentLohn.TextBlau;
        Dateiname = DmsDocumentLohn.Dateiname;


        var bytes = CreatePdfThumbnail(content);
        using (MemoryStream stream = new MemoryStream(bytes))
        {
            ImageThumb = new BitmapImage();

            ImageThumb.BeginInit();
            ImageThumb.StreamSource = stream;

            // OnLoad decodes the whole stream during EndInit, which is needed because the stream
            // is disposed when the using block ends. Freeze then makes the bitmap readable from
            // other threads.
            ImageThumb.CacheOption = BitmapCacheOption.OnLoad;
            ImageThumb.EndInit();

            ImageThumb.Freeze();
        }


        // WhenAnyValue emits the current value at once, and that value is still null here, hence
        // the null check.
        this.WhenAnyValue(x => x.Content).Subscribe(async b =>
        {
            if (b == null)
            {
                return;
            }

            // The assignment runs after the await, so Document stays null until parsing finishes.
            Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(b);
        });

        Content = content;
    }

    /// <summary>
    /// Renders only the first page, so the PDF needs at least one page; the output is a JPEG at 144
    /// dpi on a white background.
    /// </summary>
    public static byte[] CreatePdfThumbnail(byte[] content)
    {
        MemoryStream myStreamNeu = new MemoryStream(content);
        myStreamNeu.Seek(0, SeekOrigin.Begin);

        var doc = new PDFFixedDocument(myStreamNeu);
        myStreamNeu.Close();


        var docViewer = new O2S.Components.PDF4NET.Rendering.PDFPageRenderer(doc.Pages[0]);
        var renderingSettings = new O2S.Components.PDF4NET.Rendering.PDFRendererSettings(144, 144);
        renderingSettings.BackgroundColor = 0xFFFFFF;

        renderingSettings.RenderingSurface =
            (O2S.Components.PDF4NET.Rendering.RenderingSurfaces.PDFRenderingSurface)docViewer
                .CreateRenderingSurface<O2S.Components.PDF4NET.Rendering.RenderingSurfaces.PDFRgbRenderingSurface>(
                    renderingSettings.DpiX, renderingSettings.DpiY);

        MemoryStream stream = new MemoryStream();
        docViewer.ConvertPageToImage(stream,
            O2S.Components.PDF4NET.Rendering.PDFPageImageFormat.Jpeg, renderingSettings);
        stream.Flush();
        stream.Close();
        // ToArray still works on a closed MemoryStream and returns all bytes written.
        return stream.ToArray();
    }

    public string Dateiname
    {
        get { return _dateiname; }
        set
        {
            _dateiname = value;
            OnPropertyChanged(nameof(Dateiname));
        }
    }

    public DataDmsDocumentLohn DmsDocumentLohn { get; }

    public string Stichwort
    {
        get { return _stichwort; }
        set
        {
            _stichwort = value;
            OnPropertyChanged(nameof(Stichwort));
        }
    }

    public string DocumentTitle
    {
        get { return _documentTitle; }
        set
        {
            _documentTitle = value;
            OnPropertyChanged(nameof(DocumentTitle));
        }
    }

    public IMyPdfDocument Document
    {
        get { return _myPdfDocument; }
        set
        {
            _myPdfDocument = value;
            OnPropertyChanged(nameof(Document));
        }
    }

    public byte[] Content
    {
        get { return _content; }
        set
        {
            _content = value;
            OnPropertyChanged(nameof(Content));
        }
    }

    public BitmapImage ImageThumb
    {
        get { return _imageThumb; }
        set
        {
            _imageThumb = value;
            OnPropertyChanged(nameof(ImageThumb));
        }
    }

    public DataBridalorTicketChatMessageClient BridalorTicketChatMessageClient { get; }
}
