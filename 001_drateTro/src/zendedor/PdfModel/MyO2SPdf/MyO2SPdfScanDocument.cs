/*
 * Builds a PDF page by page from scanned images. AddPageAsync queues image bytes on a QueueWorker,
 * and the worker callback draws each image onto a new page on the Dispatcher thread, creating the
 * underlying document when the first page arrives. BeginScan must run before pages are added, and
 * ScanCompleted disables the queue again. WaitForPendingPages waits on the worker's pending items
 * with no timeout. Additions and removals are reported through PagesChanged, and exceptions thrown
 * by its handler are swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel.Core;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using zendedor.Controls.Internal;

namespace zendedor.PdfModel.MyO2SPdf
{
    /// <summary>
    /// IMyPdfDocument Implementation für den Betrieb mit O2S.PDF4NET via Telerik PDf-Viewer
    /// </summary>
    internal class MyO2SPdfScanDocument : MyO2SPdfDocument, IMyPdfScanDocument
    {
        private QueueWorker<PageData> _worker;
        private PdfActionEventHandler _pagesChangedHandler;

        public MyO2SPdfScanDocument(Dispatcher dispatcher)
        {
            // Without an explicit dispatcher, the constructing thread's dispatcher is used; page
            // creation and the PagesChanged notifications run on it.
            Dispatcher = dispatcher ?? Dispatcher.CurrentDispatcher;
        }

        public event PdfActionEventHandler PagesChanged
        {
            add { _pagesChangedHandler += value; }
            remove { _pagesChangedHandler -= value; }
        }

        public async Task WaitForPendingPages()
        {
            await (_worker?.WaitForPendingItems(Timeout.InfiniteTimeSpan) ?? Task.CompletedTask);
        }

        public void BeginScan()
        {
            // The worker is created once and reused, so later scans only re-enable it.
            if (_worker == null)
            {
                _worker = new QueueWorker<PageData>("ScanDocument", OnAddPageCallback);
            }
            _worker.IsEnabled = true;
        }

        public void ScanCompleted()
        {
            if (_worker == null)
            {
                return;
            }
            _worker.IsEnabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _worker?.Dispose();
            _pagesChangedHandler = null;
        }


        protected override IMyPdfPage CreatePage(int index)
        {
            return new MyO2SPdfScanPage(this, index);
        }

        public bool HasPendingPages
        {
            get
            {
                return _worker?.AnyPending() == true;
            }
        }


        private class PageData
        {
            public ePaperSize PaperSize { get; set; }
            public byte[] Data { get; set; }
            public int? PageIndex { get; set; }
        }

        public async Task AddPageAsync(byte[] data, ePaperSize paperSize, int? pageIndex = null)
        {
            // This fails both when there is no worker yet (BeginScan was never called) and when
            // the worker is disabled (after ScanCompleted).
            if (_worker?.IsEnabled != true)
            {
                throw new InvalidOperationException("Scan not started.");
            }
            // The page is only queued here, and the returned task is already complete; it does not
            // wait for the page to be drawn.
            _worker.EnqueueMessage(new PageData { Data = data, PaperSize = paperSize, PageIndex = pageIndex });
            await Task.CompletedTask;
        }


        public Func<Exception, bool> OnError { get; set; }

        public Dispatcher Dispatcher { get; internal set; }
        /// <summary>
        /// async void is needed for the worker callback signature; errors not handled by OnError are
        /// traced here and are not seen by the caller of AddPageAsync.
        /// </summary>
        private async void OnAddPageCallback(PageData pageData)
        {
            try
            {
                // The new page's index is the current page count, read before the dispatcher call.
                int pageIndex = Pages.Count;
                // Dispatcher.Invoke returns the Task produced by the async lambda, so the outer
                // await waits until the page is added and the handler has finished.
                await Dispatcher.Invoke(async () =>
                {
                    PDFFixedDocument underlyingPdfDocument = O2SPdfDocument;
                    using (var msImage = new System.IO.MemoryStream(pageData.Data))
                    {
                        var pdfImage = PDFImage.Load(msImage);
                        bool newDocument = false;
                        // For the first page there is no document yet, so one is created here and
                        // opened further below.
                        if (underlyingPdfDocument == null)
                        {
                            underlyingPdfDocument = new PDFFixedDocument();
                            newDocument = true;
                        }
                        var page = underlyingPdfDocument.Pages.Add();
                        
                        // Only A4 sets a size, 210 × 297 mm converted to points; other paper sizes
                        // keep the size the library gives a new page.
                        if (pageData.PaperSize == ePaperSize.A4)
                        {
                            page.Width = 210d.MmToPoint();
                            page.Height = 297d.MmToPoint();
                        }
                        
                        // The image is stretched to fill the whole page, whatever its own aspect
                        // ratio.
                        page.Canvas.DrawImage(pdfImage, 0,0, page.Width, page.Height);
                        
                        IMyPdfPage addedPage;
                        // A new document goes through OnDocumentOpened, which rebuilds Pages from
                        // the document in the base class, so the added page is the last one.
                        // Otherwise, a single page object is appended to the existing collection.
                        if (newDocument)
                        {
                            UnderlyingPdfDocument = underlyingPdfDocument;
                            OnDocumentOpened();
                            addedPage = Pages.Last();
                        }
                        else
                        {
                            addedPage = CreatePage(pageIndex);
                            InternalPages.Add(addedPage);
                        }
                        PdfActionEventHandler handler = _pagesChangedHandler;
                        if (handler != null)
                        {
                            try
                            {
                                await handler(this, new PdfActionEventArgs(this) { Action = ePdfControlAction.PagesAdded, Pages = new IMyPdfPage[] { addedPage } });
                            }
                            catch (Exception) { }
                        }
                    }
                });
            }
            catch (Exception x)
            {
                // OnError returning true marks the error as handled; otherwise it is traced.
                if (OnError?.Invoke(x) != true)
                {
                    System.Diagnostics.Trace.TraceError(x.ToString());
                }
            }
        }
        public async Task RemovePagesAsync(int startIndex, int? count = null)
        {

            if (startIndex < 0 || startIndex >= O2SPdfDocument.Pages.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(startIndex));
            }
            // A null, zero or negative count means "to the end", and a count past the end is
            // clipped. For example, with 5 pages, startIndex 3 and count 10 give endIndex 12,
            // which is clipped to 4, so pages 3 and 4 are removed.
            int endIndex = (count > 0) ? startIndex + count.Value - 1 : O2SPdfDocument.Pages.Count - 1;
            if (endIndex >= O2SPdfDocument.Pages.Count)
            {
                endIndex = O2SPdfDocument.Pages.Count - 1;
            }
            if (endIndex < startIndex)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }
            for (int i = startIndex; i <= endIndex; i++)
            {
                // The removal is always at startIndex, because each removal shifts the following
                // pages down.
                O2SPdfDocument.Pages.RemoveAt(startIndex);
            }
            List<IMyPdfPage> removedPages = new List<IMyPdfPage>();
            // Walking backwards from the end keeps the earlier indices valid, and Insert(0) puts
            // removedPages back into document order.
            for (; startIndex <= endIndex; endIndex--)
            {
                IMyPdfPage myPage = InternalPages[endIndex];
                InternalPages.RemoveAt(endIndex);
                removedPages.Insert(0, myPage);
            }
            PdfActionEventHandler handler = _pagesChangedHandler;
            if (handler != null)
            {
                await Dispatcher.Invoke(async () =>
                {
                    // The handler is read again on the dispatcher thread, so a subscriber removed
                    // in the meantime is not called.
                    handler = _pagesChangedHandler;
                    if (handler != null)
                    {
                        try
                        {
                            await handler(this, new PdfActionEventArgs(this) { Action = ePdfControlAction.PagesRemoved, Pages = removedPages.ToArray() });
                        }
                        catch (Exception) { }
                    }
                });
            }
        }
    }
}
