// Stand-in for the GdPicture.NET 14 library: rendering (PDFtoImage) and printing (WPF) shared by GdPicturePDF and GdViewer.
using System;
using System.IO;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PDFtoImage;

namespace GdPicture14
{
    internal static class PdfTools
    {
        /// <summary>Renders a page (0-based) with PDFium into a WPF bitmap.</summary>
        public static BitmapSource RenderPage(byte[] pdf, int pageIndex, float dpi, bool withAnnotations = true)
        {
            using (var png = new MemoryStream())
            {
                var options = new PDFtoImage.RenderOptions { Dpi = (int)Math.Round(dpi), WithAnnotations = withAnnotations, WithFormFill = withAnnotations };
#pragma warning disable CA1416
                Conversion.SavePng(png, pdf, pageIndex, null, options);
#pragma warning restore CA1416
                png.Position = 0;
                return ImageStore.WithDpi(ImageStore.Decode(png), dpi);
            }
        }

        /// <summary>
        /// Shows the print dialog and prints pages from..to (1-based) as images. Returns false with
        /// Aborted when the user cancels.
        /// </summary>
        public static bool Print(byte[] pdf, int pageCount, int from, int to, bool autoRotate, out GdPictureStatus status)
        {
            GdPictureStatus result = GdPictureStatus.OK;
            bool printed = RunSta(() =>
            {
                if (pageCount <= 0)
                {
                    result = GdPictureStatus.PdfNotLoaded;
                    return false;
                }
                from = Math.Max(1, from);
                to = to < from || to > pageCount ? pageCount : to;
                var dialog = new PrintDialog { UserPageRangeEnabled = true, PageRange = new PageRange(from, to) };
                if (dialog.ShowDialog() != true)
                {
                    result = GdPictureStatus.Aborted;
                    return false;
                }
                if (dialog.PageRangeSelection == PageRangeSelection.UserPages)
                {
                    from = Math.Max(1, dialog.PageRange.PageFrom);
                    to = Math.Min(pageCount, dialog.PageRange.PageTo);
                }
                double width = dialog.PrintableAreaWidth;
                double height = dialog.PrintableAreaHeight;
                var document = new FixedDocument();
                for (int page = from; page <= to; page++)
                {
                    BitmapSource image = RenderPage(pdf, page - 1, 200);
                    // Auto rotation turns a landscape page on portrait paper (and the reverse).
                    if (autoRotate && (image.PixelWidth > image.PixelHeight) != (width > height))
                    {
                        image = new TransformedBitmap(image, new RotateTransform(90));
                    }
                    var fixedPage = new FixedPage { Width = width, Height = height };
                    fixedPage.Children.Add(new Image { Source = image, Width = width, Height = height, Stretch = Stretch.Uniform });
                    var content = new PageContent();
                    ((System.Windows.Markup.IAddChild)content).AddChild(fixedPage);
                    document.Pages.Add(content);
                }
                dialog.PrintDocument(document.DocumentPaginator, "PDF");
                return true;
            });
            status = result;
            return printed;
        }

        /// <summary>WPF dialogs need an STA thread; other callers get one for the call.</summary>
        private static bool RunSta(Func<bool> action)
        {
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                return action();
            }
            bool result = false;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    result = action();
                }
                catch (Exception x)
                {
                    error = x;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw error;
            }
            return result;
        }
    }
}
