/*
 * Wraps one page of the PDF4NET document. Once the base class loads the underlying page, size and
 * rotation are taken from the document's page descriptor. For display, the page is rendered
 * through MyO2SPdfDocument.RenderPage at ViewDpi, and the JPEG is turned back by ImageRotation
 * into a frozen WPF bitmap.
 */
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using zendedor.Controls.Internal;
using zendedor.PdfModel.Core;
using O2S.Components.PDF4NET;

namespace zendedor.PdfModel.MyO2SPdf
{
    /// <summary>
    /// IMyPdfPage Implementation für den Betrieb mit O2S.PDF4NET
    /// </summary>
    internal class MyO2SPdfPage : MyPdfPage
    {
        public MyO2SPdfPage(MyO2SPdfDocument myPdfDocument, int pageIndex) : base(myPdfDocument, pageIndex)
        {
        }

        public PDFPage O2SPdfPage
        {
            // Null until the base class has loaded an underlying PDFPage.
            get { return UnderlyingPdfPage as PDFPage; }
        }

        /// <summary>
        /// Takes size and rotation from the PDF page: the size before the page's own rotation. The
        /// rendered image holds that rotation, so LoadPageImage turns it back by ImageRotation.
        /// </summary>
        protected override void OnUnderlyingPdfPageLoaded()
        {
            var descriptor = PageDescriptor;
            if (descriptor == null)
            {
                // Without a descriptor (no document or index out of range), size and rotation keep
                // their previous values.
                return;
            }
            PageSizeInMm = new Size(descriptor.Width, descriptor.Height);
            PageSize = new Size(DrawingExtensions.MmToDpi(descriptor.Width), DrawingExtensions.MmToDpi(descriptor.Height));
            // All three rotations start out as the page's own rotation; later view turns go
            // elsewhere.
            OrignalPageRotation = descriptor.PageRotation;
            PageRotation = descriptor.PageRotation;
            ImageRotation = descriptor.PageRotation;
        }

        public override MemoryStream LoadPageImageStream()
        {
            var page = O2SPdfPage;
            var document = (PdfDocument as MyO2SPdfDocument)?.O2SPdfDocument;
            // Null when the page or the document is not loaded; otherwise a fresh JPEG stream that
            // the caller must dispose.
            return page == null || document == null ? null : MyO2SPdfDocument.RenderPage(document, page, MyO2SPdfDocument.ViewDpi);
        }

        protected override ImageSource LoadPageImage(CancellationToken token)
        {
            using (var stream = LoadPageImageStream())
            {
                // Cancellation is checked only after rendering, so a cancelled request still pays
                // for the render but builds no bitmap.
                if (stream == null || token.IsCancellationRequested)
                {
                    return null;
                }
                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad reads the whole stream during EndInit, which allows the using block to
                // dispose the stream right after.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                // Maps the angle to WPF's Rotation members, which count quarter turns 0 to 3.
                // ImageRotation 90 gives (360 - 90) % 360 / 90 = 3, that is Rotate270, undoing the
                // turn already rendered into the image. 0 gives 360 % 360 = 0, that is Rotate0.
                image.Rotation = (System.Windows.Media.Imaging.Rotation)((360 - ImageRotation) % 360 / 90);
                image.EndInit();
                // Freezing lets the image built on this thread be used on the UI thread.
                image.Freeze();
                return image;
            }
        }
    }
}
