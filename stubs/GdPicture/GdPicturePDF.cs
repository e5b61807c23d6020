// Stand-in for the GdPicture.NET 14 library: PDF work is handed on to PDFsharp, text to PdfPig, rendering to PDFtoImage.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace GdPicture14
{
    /// <summary>
    /// A PDF document with a selected page (1-based). Each call sets the status that GetStat returns.
    /// </summary>
    public class GdPicturePDF : IDisposable
    {
        private PdfDocument _document;
        // PDFsharp writes a document only once; the written bytes are kept until the next change.
        private byte[] _bytes;
        private bool _encrypted;
        private string _password;
        private int _page;
        private GdPictureStatus _status = GdPictureStatus.OK;
        private int _printFrom = 1;
        private int _printTo;
        private bool _printAutoRotation;
        private bool _compression = true;
        private int _jpegQuality = 75;
        private PdfCompression _colorCompression = PdfCompression.PdfCompressionJPEG;
        // This document opened for import, with the bytes it was opened from; pages cloned from
        // this document into others are taken from it.
        private (byte[] Bytes, PdfDocument Document) _import;

        public GdPictureStatus GetStat()
        {
            return _status;
        }

        private GdPictureStatus Status(GdPictureStatus status)
        {
            _status = status;
            return status;
        }

        /// <summary>The document, to be changed; the written bytes no longer hold.</summary>
        private PdfDocument Changing
        {
            get
            {
                _bytes = null;
                return _document;
            }
        }

        /// <summary>The document as PDF bytes, written once and read again for further changes.</summary>
        internal byte[] GetBytes()
        {
            if (_bytes == null && _document != null)
            {
                using (var ms = new MemoryStream())
                {
                    _document.Options.CompressContentStreams = _compression;
                    _document.Save(ms, false);
                    _bytes = ms.ToArray();
                }
                _document = PdfReader.Open(new MemoryStream(_bytes), _password, PdfDocumentOpenMode.Modify);
            }
            return _bytes;
        }

        public GdPictureStatus NewPDF()
        {
            CloseDocument();
            _document = new PdfDocument();
            return Status(GdPictureStatus.OK);
        }

        /// <summary>
        /// The conformance is ignored and a plain PDFsharp document is made, whereas the library
        /// sets up a document of the requested conformance, such as PDF/A-2b.
        /// </summary>
        public GdPictureStatus NewPDF(PdfConformance conformance)
        {
            return NewPDF();
        }

        /// <summary>
        /// loadInMemory is ignored and the whole file is always read into memory here, unlike the
        /// library, where this argument chooses whether it is.
        /// </summary>
        public GdPictureStatus LoadFromFile(string fileName, bool loadInMemory)
        {
            if (!File.Exists(fileName))
            {
                return Status(GdPictureStatus.FileNotFound);
            }
            return Load(File.ReadAllBytes(fileName), null);
        }

        /// <summary>Reads the PDF from the stream's position; the bytes are copied, so the stream stays usable.</summary>
        public GdPictureStatus LoadFromStream(Stream stream, bool ownStream = false)
        {
            // ownStream is ignored and this stub never closes the stream, whereas the library with
            // true takes the stream over and disposes it when the document closes.
            byte[] data;
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                data = ms.ToArray();
            }
            return Load(data, null);
        }

        private GdPictureStatus Load(byte[] data, string password)
        {
            CloseDocument();
            _encrypted = Encoding.Latin1.GetString(data).Contains("/Encrypt");
            try
            {
                _document = PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Modify);
                _bytes = data;
                _password = password;
            }
            catch (Exception) when (_encrypted)
            {
                // PDFsharp changes a protected document only with its owner password; with the
                // user password (or none) its pages are taken over into an unprotected one.
                try
                {
                    using (PdfDocument import = PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Import))
                    {
                        _document = new PdfDocument();
                        foreach (PdfPage page in import.Pages)
                        {
                            _document.AddPage(page);
                        }
                    }
                }
                catch (Exception) when (password == null)
                {
                    // Opened once a password is given (SetPassword).
                    _bytes = data;
                    return Status(GdPictureStatus.OK);
                }
                catch (Exception)
                {
                    return Status(GdPictureStatus.InvalidPassword);
                }
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
            _page = _document.PageCount > 0 ? 1 : 0;
            return Status(GdPictureStatus.OK);
        }

        public bool IsEncrypted()
        {
            Status(GdPictureStatus.OK);
            return _encrypted;
        }

        /// <summary>Opens a protected document with the password.</summary>
        public GdPictureStatus SetPassword(string password)
        {
            byte[] data = _document != null ? GetBytes() : _bytes;
            if (data == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            GdPictureStatus status = Load(data, password ?? "");
            if (status != GdPictureStatus.OK)
            {
                // The document stays loaded as it was, waiting for the right password.
                Load(data, null);
                return Status(GdPictureStatus.InvalidPassword);
            }
            return status;
        }

        public int GetPageCount()
        {
            if (_document == null)
            {
                Status(GdPictureStatus.PdfNotLoaded);
                return 0;
            }
            Status(GdPictureStatus.OK);
            return _document.PageCount;
        }

        public GdPictureStatus SelectPage(int page)
        {
            if (_document == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            if (page < 1 || page > _document.PageCount)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            _page = page;
            return Status(GdPictureStatus.OK);
        }

        public int GetCurrentPage()
        {
            return _page;
        }

        /// <summary>Appends page (1-based) of the source document as a new last page.</summary>
        public GdPictureStatus ClonePage(GdPicturePDF source, int page)
        {
            if (_document == null || source?._document == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            if (page < 1 || page > source._document.PageCount)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            // PDFsharp takes pages over only from a document opened for import. A source is opened
            // once for its bytes and kept until it changes or closes, so the resources its pages
            // share are taken over once into each target.
            byte[] bytes = source.GetBytes();
            if (source._import.Bytes != bytes)
            {
                source._import.Document?.Dispose();
                source._import = (bytes, source.OpenForImport());
            }
            Changing.AddPage(source._import.Document.Pages[page - 1]);
            _page = _document.PageCount;
            return Status(GdPictureStatus.OK);
        }

        internal PdfDocument OpenForImport()
        {
            return PdfReader.Open(new MemoryStream(GetBytes()), _password, PdfDocumentOpenMode.Import);
        }

        /// <summary>A new document with all pages of the given documents, in order.</summary>
        public GdPicturePDF MergeDocuments(GdPicturePDF[] documents)
        {
            var result = new GdPicturePDF();
            result.NewPDF();
            foreach (GdPicturePDF document in documents)
            {
                if (document?._document == null)
                {
                    continue;
                }
                using (PdfDocument import = document.OpenForImport())
                {
                    foreach (PdfPage page in import.Pages)
                    {
                        result._document.AddPage(page);
                    }
                }
            }
            result._page = result._document.PageCount > 0 ? 1 : 0;
            Status(GdPictureStatus.OK);
            return result;
        }

        /// <summary>Writes the pages of the PDF in first, then those of second, as a new PDF to output.</summary>
        public GdPictureStatus Merge2Documents(Stream first, Stream second, Stream output)
        {
            try
            {
                using (var merged = new PdfDocument())
                {
                    foreach (Stream input in new[] { first, second })
                    {
                        using (PdfDocument import = PdfReader.Open(input, PdfDocumentOpenMode.Import))
                        {
                            foreach (PdfPage page in import.Pages)
                            {
                                merged.AddPage(page);
                            }
                        }
                    }
                    merged.Save(output, false);
                }
                return Status(GdPictureStatus.OK);
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
        }

        /// <summary>Turns the selected page clockwise by angle degrees (a multiple of 90).</summary>
        public GdPictureStatus RotatePage(int angle)
        {
            if (_document == null || _page < 1)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            if (angle % 90 != 0)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            var page = Changing.Pages[_page - 1];
            page.Rotate = ((page.Rotate + angle) % 360 + 360) % 360;
            return Status(GdPictureStatus.OK);
        }

        /// <summary>Removes page (1-based); the page after it, or the new last one, is selected.</summary>
        public GdPictureStatus DeletePage(int page)
        {
            if (_document == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            if (page < 1 || page > _document.PageCount)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            Changing.Pages.RemoveAt(page - 1);
            _page = Math.Min(page, _document.PageCount);
            return Status(GdPictureStatus.OK);
        }

        /// <summary>Renders the selected page into a new image; 0 when that fails.</summary>
        public int RenderPageToGdPictureImageEx(float dpi, bool renderFormFields)
        {
            if (_document == null || _page < 1)
            {
                Status(GdPictureStatus.PdfNotLoaded);
                return 0;
            }
            try
            {
                int id = ImageStore.Add(PdfTools.RenderPage(GetBytes(), _page - 1, dpi, renderFormFields));
                Status(GdPictureStatus.OK);
                return id;
            }
            catch (Exception)
            {
                Status(GdPictureStatus.GenericError);
                return 0;
            }
        }

        /// <summary>Adds a new page of the image's size with the image on it, and selects it.</summary>
        public GdPictureStatus AddImageFromGdPictureImage(int imageId, PdfAdvancedImageCompression compression)
        {
            BitmapSource image = ImageStore.Get(imageId);
            if (image == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            if (_document == null)
            {
                NewPDF();
            }
            double width = image.PixelWidth * 72.0 / (image.DpiX > 0 ? image.DpiX : 96);
            double height = image.PixelHeight * 72.0 / (image.DpiY > 0 ? image.DpiY : 96);
            PdfPage page = Changing.AddPage();
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);
            // AutomaticJPEG2000Encoding falls to JPEG here, whereas the library encodes such
            // images as JPEG 2000.
            DocumentFormat format = compression == PdfAdvancedImageCompression.None ? DocumentFormat.DocumentFormatPNG : DocumentFormat.DocumentFormatJPEG;
            DrawImage(page, image, format, 0, 0, width, height);
            _page = _document.PageCount;
            return Status(GdPictureStatus.OK);
        }

        /// <summary>
        /// Puts the image on the selected page; with drawImage it covers the whole page. Returns the
        /// resource name, empty when nothing was drawn.
        /// </summary>
        public string AddImageFromGdPictureImage(int imageId, bool imageMask, bool drawImage)
        {
            // imageMask is ignored here, whereas the library with true adds the image as a stencil
            // mask.
            BitmapSource image = ImageStore.Get(imageId);
            if (image == null || _document == null || _page < 1)
            {
                Status(GdPictureStatus.InvalidParameter);
                return "";
            }
            Status(GdPictureStatus.OK);
            // Without drawImage this stub adds no resource and returns an empty name, whereas the
            // library still adds the image to the page's resources and returns its name, so it can
            // be drawn later.
            if (!drawImage)
            {
                return "";
            }
            PdfPage page = Changing.Pages[_page - 1];
            DrawImage(page, image, ImageFormatFor(image), 0, 0, page.Width.Point, page.Height.Point);
            return GetPageImageResNames(page).LastOrDefault() ?? "";
        }

        private void DrawImage(PdfPage page, BitmapSource image, DocumentFormat format, double x, double y, double width, double height)
        {
            using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            using (XImage xImage = XImage.FromStream(new MemoryStream(ImageStore.Encode(image, format, _jpegQuality))))
            {
                gfx.DrawImage(xImage, x, y, width, height);
            }
        }

        /// <summary>Colour and grey images take the colour compression, bitonal ones stay lossless.</summary>
        private DocumentFormat ImageFormatFor(BitmapSource image)
        {
            bool bitonal = image.Format == PixelFormats.BlackWhite || image.Format == PixelFormats.Indexed1;
            return !bitonal && _colorCompression == PdfCompression.PdfCompressionJPEG ? DocumentFormat.DocumentFormatJPEG : DocumentFormat.DocumentFormatPNG;
        }

        public GdPictureStatus SetCompressionForColorImage(PdfCompression compression)
        {
            _colorCompression = compression;
            return Status(GdPictureStatus.OK);
        }

        public GdPictureStatus SetCompressionForBitonalImage(PdfCompression compression)
        {
            // Bitonal images are always written losslessly (Flate); PDFsharp has no CCITT encoder.
            return Status(GdPictureStatus.OK);
        }

        public GdPictureStatus SetJpegQuality(int quality)
        {
            _jpegQuality = quality;
            return Status(GdPictureStatus.OK);
        }

        public GdPictureStatus EnableCompression(bool enable)
        {
            _compression = enable;
            _bytes = null;
            return Status(GdPictureStatus.OK);
        }

        /// <summary>Nothing to pack: PDFsharp keeps the fonts as they are and subsets the ones it writes.</summary>
        public GdPictureStatus PackFonts()
        {
            return Status(_document == null ? GdPictureStatus.PdfNotLoaded : GdPictureStatus.OK);
        }

        private static List<string> GetPageImageResNames(PdfPage page)
        {
            var names = new List<string>();
            PdfDictionary xObjects = page.Resources.Elements.GetDictionary("/XObject");
            if (xObjects != null)
            {
                foreach (string name in xObjects.Elements.Keys)
                {
                    if (xObjects.Elements.GetDictionary(name) is PdfDictionary x && x.Elements.GetName("/Subtype") == "/Image")
                    {
                        names.Add(name);
                    }
                }
            }
            return names;
        }

        private PdfDictionary GetPageImage(int index)
        {
            PdfPage page = _document.Pages[_page - 1];
            List<string> names = GetPageImageResNames(page);
            if (index < 0 || index >= names.Count)
            {
                return null;
            }
            return page.Resources.Elements.GetDictionary("/XObject").Elements.GetDictionary(names[index]);
        }

        public int GetPageImageCount()
        {
            if (_document == null || _page < 1)
            {
                Status(GdPictureStatus.PdfNotLoaded);
                return 0;
            }
            Status(GdPictureStatus.OK);
            return GetPageImageResNames(_document.Pages[_page - 1]).Count;
        }

        /// <summary>The resource name of image index (0-based) of the selected page.</summary>
        public string GetPageImageResName(int index)
        {
            if (_document == null || _page < 1)
            {
                Status(GdPictureStatus.PdfNotLoaded);
                return "";
            }
            List<string> names = GetPageImageResNames(_document.Pages[_page - 1]);
            Status(index >= 0 && index < names.Count ? GdPictureStatus.OK : GdPictureStatus.InvalidParameter);
            return index >= 0 && index < names.Count ? names[index] : "";
        }

        /// <summary>
        /// Image number (1-based) of the selected page as a new image; 0 when it cannot be read.
        /// JPEG images and 8-bit grey or RGB images are read.
        /// </summary>
        public int ExtractPageImage(int imageNo)
        {
            PdfDictionary image = _document == null || _page < 1 ? null : GetPageImage(imageNo - 1);
            if (image?.Stream == null)
            {
                Status(GdPictureStatus.InvalidParameter);
                return 0;
            }
            try
            {
                BitmapSource bitmap = DecodeImage(image);
                Status(bitmap == null ? GdPictureStatus.UnsupportedFeature : GdPictureStatus.OK);
                return ImageStore.Add(bitmap);
            }
            catch (Exception)
            {
                Status(GdPictureStatus.GenericError);
                return 0;
            }
        }

        private static BitmapSource DecodeImage(PdfDictionary image)
        {
            string filter = image.Elements["/Filter"] is PdfArray filters && filters.Elements.Count == 1
                ? filters.Elements.GetName(0)
                : image.Elements.GetName("/Filter");
            byte[] raw = image.Stream.Value;
            if (filter == "/DCTDecode")
            {
                return ImageStore.Decode(new MemoryStream(raw));
            }
            int bits = image.Elements.GetInteger("/BitsPerComponent");
            string colorSpace = image.Elements.GetName("/ColorSpace");
            if (filter != "/FlateDecode" || bits != 8 || (colorSpace != "/DeviceRGB" && colorSpace != "/DeviceGray"))
            {
                return null;
            }
            int width = image.Elements.GetInteger("/Width");
            int height = image.Elements.GetInteger("/Height");
            bool rgb = colorSpace == "/DeviceRGB";
            using (var inflated = new MemoryStream())
            {
                using (var zlib = new ZLibStream(new MemoryStream(raw), CompressionMode.Decompress))
                {
                    zlib.CopyTo(inflated);
                }
                int stride = width * (rgb ? 3 : 1);
                return BitmapSource.Create(width, height, 96, 96, rgb ? PixelFormats.Rgb24 : PixelFormats.Gray8, null, inflated.ToArray(), stride);
            }
        }

        public int GetPageImageBitDepth(int imageId)
        {
            BitmapSource image = ImageStore.Get(imageId);
            Status(image == null ? GdPictureStatus.InvalidParameter : GdPictureStatus.OK);
            return image?.Format.BitsPerPixel ?? 0;
        }

        /// <summary>Replaces the image resource of the selected page by the image, compressed as set.</summary>
        public GdPictureStatus ReplaceImage(string resName, int imageId, bool keepRatio, bool compress)
        {
            // keepRatio and compress are ignored here, and the image is always encoded as
            // ImageFormatFor chooses, whereas the library uses them to keep the aspect ratio and
            // to choose whether to compress.
            BitmapSource image = ImageStore.Get(imageId);
            if (_document == null || _page < 1)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            PdfDictionary xObjects = Changing.Pages[_page - 1].Resources.Elements.GetDictionary("/XObject");
            if (image == null || xObjects == null || !xObjects.Elements.ContainsKey(resName))
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            using (XImage xImage = XImage.FromStream(new MemoryStream(ImageStore.Encode(image, ImageFormatFor(image), _jpegQuality))))
            {
                var pdfImage = new PdfImage(_document, xImage);
                _document.Internals.AddObject(pdfImage);
                xObjects.Elements[resName] = pdfImage.Reference;
            }
            return Status(GdPictureStatus.OK);
        }

        /// <summary>The text of the selected page, read with PdfPig.</summary>
        public string GetPageText()
        {
            if (_document == null || _page < 1)
            {
                Status(GdPictureStatus.PdfNotLoaded);
                return "";
            }
            using (var pig = UglyToad.PdfPig.PdfDocument.Open(GetBytes()))
            {
                Status(GdPictureStatus.OK);
                return UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor.ContentOrderTextExtractor.GetText(pig.GetPage(_page));
            }
        }

        /// <summary>Removes the JavaScript the options name (and, with ForceUnsafeCode, launch and URI actions).</summary>
        public GdPictureStatus RemoveJavaScript(PdfRemoveJavaScriptOptions options = PdfRemoveJavaScriptOptions.All)
        {
            if (_document == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            bool unsafeToo = options.HasFlag(PdfRemoveJavaScriptOptions.ForceUnsafeCode);
            PdfDictionary catalog = Changing.Internals.Catalog;
            if (options.HasFlag(PdfRemoveJavaScriptOptions.Open) && IsScript(catalog.Elements.GetDictionary("/OpenAction"), unsafeToo))
            {
                catalog.Elements.Remove("/OpenAction");
            }
            if (options.HasFlag(PdfRemoveJavaScriptOptions.Dictionary))
            {
                catalog.Elements.GetDictionary("/Names")?.Elements.Remove("/JavaScript");
            }
            if (options.HasFlag(PdfRemoveJavaScriptOptions.AdditionalActions))
            {
                catalog.Elements.Remove("/AA");
                foreach (PdfPage page in _document.Pages)
                {
                    page.Elements.Remove("/AA");
                }
            }
            if (options.HasFlag(PdfRemoveJavaScriptOptions.PdfRemoveJavaScriptAnnotationEvents))
            {
                foreach (PdfPage page in _document.Pages)
                {
                    PdfArray annotations = page.Elements.GetArray("/Annots");
                    for (int i = 0; annotations != null && i < annotations.Elements.Count; i++)
                    {
                        PdfDictionary annotation = annotations.Elements.GetDictionary(i);
                        if (annotation == null)
                        {
                            continue;
                        }
                        annotation.Elements.Remove("/AA");
                        if (IsScript(annotation.Elements.GetDictionary("/A"), unsafeToo))
                        {
                            annotation.Elements.Remove("/A");
                        }
                    }
                }
            }
            return Status(GdPictureStatus.OK);
        }

        private static bool IsScript(PdfDictionary action, bool unsafeToo)
        {
            string type = action?.Elements.GetName("/S");
            return type == "/JavaScript" || (unsafeToo && (type == "/Launch" || type == "/URI"));
        }

        /// <summary>Writes the document and reads it again, which rebuilds its cross-reference table.</summary>
        public GdPictureStatus Repair()
        {
            if (_document == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            _bytes = null;
            GetBytes();
            return Status(GdPictureStatus.OK);
        }

        public GdPictureStatus SaveToStream(Stream stream)
        {
            byte[] data = GetBytes();
            if (data == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            stream.Write(data, 0, data.Length);
            return Status(GdPictureStatus.OK);
        }

        /// <summary>
        /// packDocument and linearize are ignored and the bytes are written as they are, whereas
        /// the library packs and linearizes the output on request.
        /// </summary>
        public GdPictureStatus SaveToStream(Stream stream, bool packDocument, bool linearize)
        {
            return SaveToStream(stream);
        }

        /// <summary>Writes the document with the given encryption; PdfEncryptionNone removes any.</summary>
        public GdPictureStatus SaveToStream(Stream stream, PdfEncryption encryption, string userPassword, string ownerPassword,
            bool canPrint, bool canModify, bool canCopy, bool canAddNotes, bool canFillFields, bool canCopyAccess, bool canAssemble, bool canPrintFull)
        {
            if (_document == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            PdfDocument document = Changing;
            if (encryption == PdfEncryption.PdfEncryptionNone)
            {
                document.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
            }
            else
            {
                // canCopyAccess is set on nothing here, whereas the library sets the permission to
                // extract content for accessibility from it.
                document.SecuritySettings.UserPassword = userPassword;
                document.SecuritySettings.OwnerPassword = ownerPassword;
                document.SecuritySettings.PermitPrint = canPrint;
                document.SecuritySettings.PermitModifyDocument = canModify;
                document.SecuritySettings.PermitExtractContent = canCopy;
                document.SecuritySettings.PermitAnnotations = canAddNotes;
                document.SecuritySettings.PermitFormsFill = canFillFields;
                document.SecuritySettings.PermitAssembleDocument = canAssemble;
                document.SecuritySettings.PermitFullQualityPrint = canPrintFull;
            }
            _password = encryption == PdfEncryption.PdfEncryptionNone ? null : ownerPassword;
            _encrypted = encryption != PdfEncryption.PdfEncryptionNone;
            return SaveToStream(stream);
        }

        public GdPictureStatus SaveToFile(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                return SaveToStream(stream);
            }
        }

        public GdPictureStatus PrintSetFromToPage(int from, int to)
        {
            _printFrom = from;
            _printTo = to;
            return Status(GdPictureStatus.OK);
        }

        public void PrintSetAutoRotation(bool autoRotation)
        {
            _printAutoRotation = autoRotation;
        }

        /// <summary>Shows the print dialog and prints; false with status Aborted when cancelled.</summary>
        public bool PrintDialog()
        {
            if (_document == null)
            {
                Status(GdPictureStatus.PdfNotLoaded);
                return false;
            }
            bool printed = PdfTools.Print(GetBytes(), _document.PageCount, _printFrom, _printTo, _printAutoRotation, out GdPictureStatus status);
            Status(status);
            return printed;
        }

        public GdPictureStatus CloseDocument()
        {
            _import.Document?.Dispose();
            _import = default;
            _document?.Dispose();
            _document = null;
            _bytes = null;
            _password = null;
            _encrypted = false;
            _page = 0;
            return Status(GdPictureStatus.OK);
        }

        public void Dispose()
        {
            CloseDocument();
        }
    }
}
