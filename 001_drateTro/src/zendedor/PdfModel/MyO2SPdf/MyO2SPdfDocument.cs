/*
 * Implements the PDF document on top of PDF4NET's PDFFixedDocument. It parses the bytes, wraps
 * each page in a MyO2SPdfPage, describes page sizes, removes pages, exports the document as shown,
 * renders pages to JPEG and prints. The open PDFFixedDocument serves as the lock for descriptors,
 * rendering, removal and export, so background rendering never meets a half-changed document.
 * Removals set _pagesRemoved and rotations live on the page wrappers, so export must save the
 * document anew whenever either is present. Printing reopens the exported bytes as a separate
 * document and renders each page from it.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using zendedor.Controls.Internal;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel.Core;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Rendering;

namespace zendedor.PdfModel.MyO2SPdf
{
    /// <summary>
    /// IMyPdfDocument Implementation für den Betrieb mit O2S.PDF4NET
    /// </summary>
    internal class MyO2SPdfDocument : MyPdfDocument
    {
        /// <summary>
        /// Resolution of the page images shown in the viewer.
        /// </summary>
        internal const double ViewDpi = 144;
        /// <summary>
        /// Set by the first removal and never reset here; it keeps GetModifiedDocumentDataAsync
        /// from returning the bytes the document was opened with.
        /// </summary>
        private bool _pagesRemoved;

        public PDFFixedDocument O2SPdfDocument
        {
            // Null before a document is opened or when the underlying object is not a
            // PDFFixedDocument.
            get { return UnderlyingPdfDocument as PDFFixedDocument; }
        }

        /// <summary>
        /// Virtual so a derived document can supply its own page wrapper for each index.
        /// </summary>
        protected virtual IMyPdfPage CreatePage(int index)
        {
            return new MyO2SPdfPage(this, index);
        }

        protected override ObservableCollection<IMyPdfPage> CreatePagesFromUnderlyingPdfDocument()
        {
            var pages = new ObservableCollection<IMyPdfPage>();
            // With no document the count is 0, and the page list comes back empty.
            int count = O2SPdfDocument?.Pages.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                pages.Add(CreatePage(i));
            }
            return pages;
        }

        protected override async Task<object> CreateUnderlyingDocumentAsync(MemoryStream source)
        {
            // Parsing runs on a thread-pool thread so large files do not block the caller.
            return await Task.Run(() => CreateUnderlyingDocument(source));
        }

        protected override object CreateUnderlyingDocument(MemoryStream source)
        {
            return new PDFFixedDocument(source);
        }

        public override MyPdfPageDescriptor GetPageDescriptor(int pageIndex)
        {
            var document = O2SPdfDocument;
            // An index outside 0 to Count-1 gives null rather than an exception.
            if (document == null || pageIndex < 0 || pageIndex >= document.Pages.Count)
            {
                return null;
            }
            lock (document)
            {
                PDFPage page = document.Pages[pageIndex];
                // The PDF library gives the size as the page is shown; the descriptor takes the size
                // before the page's own rotation, which the rendered image already holds.
                bool turned = page.Rotation % 180 != 0;
                double width = turned ? page.Height : page.Width;
                double height = turned ? page.Width : page.Height;
                return new MyPdfPageDescriptor(pageIndex, DrawingExtensions.PointToMm(width), DrawingExtensions.PointToMm(height), page.Rotation, page);
            }
        }

        /// <summary>
        /// Removes the pages of this document from the PDF and the page list; the pages after them
        /// move up. Returns the removed pages in document order.
        /// </summary>
        public override async Task<IMyPdfPage[]> RemovePagesAsync(IMyPdfPage[] pages)
        {
            // Drops nulls, pages of other documents and duplicates, then sorts by index from last
            // to first. Removing from the back keeps the indices of the pages still to remove
            // valid.
            var removed = (pages ?? Array.Empty<IMyPdfPage>())
                .Where(p => p != null && InternalPages.Contains(p))
                .Distinct()
                .OrderByDescending(p => p.PageIndex)
                .ToArray();
            // Example: removing pages 1 and 3 of five removes index 3 first, then 1. In ascending
            // order, old page 3 would have moved to index 2 before its turn.
            foreach (var page in removed)
            {
                lock (O2SPdfDocument)
                {
                    O2SPdfDocument.Pages.RemoveAt(page.PageIndex);
                }
                InternalPages.Remove(page);
                (page as IMyPdfPageInternal)?.OnUnderlyingPdfPageRemoved();
                _pagesRemoved = true;
            }
            // Renumbers the wrappers that are left so each index matches its list position again;
            // for the example above, indices 0, 2, 4 become 0, 1, 2.
            for (int i = 0; i < InternalPages.Count; i++)
            {
                if (InternalPages[i].PageIndex != i)
                {
                    (InternalPages[i] as IMyPdfPageInternal)?.UpdatePageIndex(i);
                }
            }
            // All work above runs synchronously on the caller's thread; the await only completes
            // the async signature.
            await Task.CompletedTask;
            // The list was sorted from last to first, so reversing it yields document order.
            return removed.Reverse().ToArray();
        }

        /// <summary>
        /// The document as it is shown: without removed pages, each page turned as it is shown. The
        /// open document keeps each page's own rotation, which PageRotation holds.
        /// </summary>
        public override async Task<byte[]> GetModifiedDocumentDataAsync()
        {
            bool rotated = Pages.Any(p => p.Rotation != 0);
            // Fast path: with nothing removed and no page turned, the bytes GetCopyData holds are
            // returned as they are, without saving.
            if (!_pagesRemoved && !rotated && GetCopyData() is byte[] data)
            {
                return data;
            }
            return await Task.Run(() =>
            {
                using (var ms = new MemoryStream())
                {
                    lock (O2SPdfDocument)
                    {
                        // Only PDF4NET page wrappers with a view rotation are touched; their own
                        // PDF rotation is overwritten just for the save.
                        var turned = Pages.OfType<MyO2SPdfPage>().Where(p => p.Rotation != 0 && p.O2SPdfPage != null).ToArray();
                        foreach (var page in turned)
                        {
                            // Normalises the effective angle into 0 to 359: -90 gives (-90 + 360)
                            // % 360 = 270, and 450 gives 90.
                            page.O2SPdfPage.Rotation = (page.EffectiveRotation % 360 + 360) % 360;
                        }
                        O2SPdfDocument.Save(ms);
                        // Restores each page's own rotation while still inside the lock, so no
                        // renderer sees the temporary angle and PageRotation stays the only stored
                        // rotation.
                        foreach (var page in turned)
                        {
                            page.O2SPdfPage.Rotation = page.PageRotation;
                        }
                    }
                    return ms.ToArray();
                }
            });
        }

        /// <summary>
        /// Renders a page of a PDF document as JPEG on white; the document is locked meanwhile.
        /// </summary>
        internal static MemoryStream RenderPage(PDFFixedDocument document, PDFPage page, double dpi)
        {
            var stream = new MemoryStream();
            // Locks the document the page belongs to, because renderers and page changes share it.
            lock (document)
            {
                var renderer = new PDFPageRenderer(page);
                renderer.ConvertPageToImage(stream, PDFPageImageFormat.Jpeg, new PDFRendererSettings(dpi, dpi) { BackgroundColor = 0xFFFFFF });
            }
            // Rewinds the stream so the caller can read the image from the start; the caller owns
            // and disposes it.
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Shows the print dialog and prints the chosen pages as saved, each page fitted into the
        /// printable area. The progress callback gets PagePrinting for each page (it may cancel),
        /// then Printed and PrintCompleted.
        /// </summary>
        protected override async Task<bool> OnPrint(object sender, Func<PdfActionEventArgs, Task> callback)
        {
            // Printing works on the exported bytes, so removals and rotations are part of the
            // printout. The separate PDFFixedDocument means the open document is never locked by
            // the printer thread.
            byte[] data = await GetModifiedDocumentDataAsync();
            var printDocument = new PDFFixedDocument(new MemoryStream(data));
            int pageCount = printDocument.Pages.Count;
            // An empty document returns false before any dialog is shown.
            if (pageCount == 0)
            {
                return false;
            }
            using (var pd = new System.Drawing.Printing.PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = pd, AllowSomePages = true, UseEXDialog = true })
            {
                pd.PrinterSettings.MinimumPage = 1;
                pd.PrinterSettings.MaximumPage = pageCount;
                pd.PrinterSettings.FromPage = 1;
                pd.PrinterSettings.ToPage = pageCount;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                bool somePages = pd.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages;
                // Converts the 1-based dialog range to indices and clamps it to the document. With
                // 5 pages, "2 to 4" gives 1 to 3, and "2 to 9" gives 1 to 4.
                int fromIndex = somePages ? Math.Max(1, pd.PrinterSettings.FromPage) - 1 : 0;
                int toIndex = somePages ? Math.Min(pageCount, pd.PrinterSettings.ToPage) - 1 : pageCount - 1;
                int pageIndex = fromIndex;
                bool canceled = false;
                // Runs before each PrintPage and reads the same pageIndex, so each sheet's
                // orientation follows its own page: landscape when wider than tall.
                pd.QueryPageSettings += (s, e) =>
                {
                    var page = printDocument.Pages[pageIndex];
                    e.PageSettings.Landscape = page.Width > page.Height;
                };
                pd.PrintPage += (s, e) =>
                {
                    // The printer's horizontal resolution is clamped to 150–300: 600 becomes 300
                    // and 72 becomes 150. The callback may replace it with any positive value.
                    int resolution = Math.Max(150, Math.Min(300, e.PageSettings.PrinterResolution.X));
                    if (callback != null)
                    {
                        var args = new PdfActionEventArgs(this)
                        {
                            Action = ePdfControlAction.PagePrinting,
                            PrintingPageNumber = pageIndex + 1,
                            PrintPageSettings = e.PageSettings,
                            PrintResolution = resolution
                        };
                        // PrintPage is a synchronous event, so the callback is waited on here, on
                        // the thread that runs pd.Print.
                        callback(args).GetAwaiter().GetResult();
                        // Cancelling stops the print job and makes the method return false without
                        // the Printed and PrintCompleted calls.
                        if (args.Cancel)
                        {
                            canceled = true;
                            e.Cancel = true;
                            return;
                        }
                        resolution = args.PrintResolution > 0 ? args.PrintResolution : resolution;
                    }
                    using (var imageStream = RenderPage(printDocument, printDocument.Pages[pageIndex], resolution))
                    using (var image = System.Drawing.Image.FromStream(imageStream))
                    {
                        var area = e.MarginBounds;
                        // Fits the image into the margin bounds with its aspect ratio kept, then
                        // centres it. For an area of 600 × 800 and an image of 1200 × 2000, the
                        // scale is min(0.5, 0.4) = 0.4. That draws 480 × 800 at a left offset of
                        // 60.
                        double scale = Math.Min(area.Width / (double)image.Width, area.Height / (double)image.Height);
                        int width = (int)(image.Width * scale);
                        int height = (int)(image.Height * scale);
                        e.Graphics.DrawImage(image, area.Left + (area.Width - width) / 2, area.Top + (area.Height - height) / 2, width, height);
                    }
                    pageIndex++;
                    // pageIndex has already advanced, so printing stops after the page at toIndex.
                    e.HasMorePages = pageIndex <= toIndex;
                };
                await Task.Run(() => pd.Print());
                if (canceled)
                {
                    return false;
                }
            }
            // Both completion callbacks are sent only after the whole job printed without
            // cancellation.
            if (callback != null)
            {
                await callback(new PdfActionEventArgs(this) { Action = ePdfControlAction.Printed });
                await callback(new PdfActionEventArgs(this) { Action = ePdfControlAction.PrintCompleted });
            }
            return true;
        }
    }
}
