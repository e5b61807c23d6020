/*
 * An event argument object that carries one PDF control action through its handlers, along with
 * its inputs and results. These include the documents involved, file dialog settings, print and
 * scan settings, error details and the Cancel and Handled flags. CopyForAction builds the
 * arguments for a follow-up action from an existing instance. A scan runs between BeginScan and
 * ScanCompleted, which reset and then set the wait handle that WaitForScanComplete blocks on.
 * GetDataAsync turns whichever documents are present into PDF bytes, and GetResultDocumentAsync
 * loads those bytes as a new document.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using zendedor.PdfModel;
using Microsoft.Win32;

namespace zendedor.Controls.PdfControl
{
    public class PdfActionEventArgs : EventArgs
    {
        public List<DocumentInfo> DocumentInfos { get; set; } = new List<DocumentInfo>();

        private PdfActionEventArgs()
        {
        }

        public PdfActionEventArgs(IMyPdfDocument inputDocument)
        {
            this.InputDocument = inputDocument;
        }

        public ePdfControlAction Action { get; set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
        public string FileDialogTitle { get; set; }
        public string FileDialogFileName { get; set; }
        public string FileDialogExt { get; set; }
        public string FileDialogInitialDirectory { get; set; }
        public string FileDialogFilter { get; set; }
        public int? FileDialogFilterIndex { get; set; }
        public bool OpenFileDialogMultiselect { get; set; }
        public bool ShowPrintDialog { get; set; }

        /// <summary>
        /// True when there is a scan document or at least one DocumentInfo; an InputDocument alone
        /// does not count.
        /// </summary>
        internal bool HasDocument =>
            ScanDocument != null ||
            DocumentInfos?.Any() == true;

        public bool MergeDocuments { get; set; }
        public IMyPdfDocument InputDocument { get; set; }
        public IMyPdfScanDocument ScanDocument { get; set; }
        public IMyPdfPage[] Pages { get; set; }

        public Int32 PrintingPageNumber { get; set; }

        public PageSettings PrintPageSettings { get; set; }

        public int PrintResolution { get; set; }

        public object ScannerDevice { get; set; }

        public Exception Exception { get; set; }
        public string ErrorResourceKey { get; set; }
        public MessageBoxResult ErrorMessageBoxResult { get; set; }

        public string ScannerName { get; set; }
        public IntPtr ScannerDialogHwndHandle { get; set; }
        public IMyPdfScanDialog ScanDialog { get; set; }

        public IMyPdfDocument DeletingDocument { get; set; }
        public string[] OpeningFileNames { get; set; }
        public bool AllowOpenDocument { get; set; }

        /// <summary>
        /// MemberwiseClone copies field references, so the copy shares InputDocument, ScanDocument,
        /// Pages and the scan wait handle with the original. Handled and Cancel start over, and
        /// DocumentInfos gets its own list, so adding documents to the copy leaves the original
        /// unchanged. The callback, if given, runs last and can adjust the copy.
        /// </summary>
        public PdfActionEventArgs CopyForAction(ePdfControlAction action, Action<PdfActionEventArgs> initCallback = null)
        {
            var pe = (PdfActionEventArgs)MemberwiseClone();
            pe.Handled = false;
            pe.Cancel = false;
            pe.Action = action;
            pe.DocumentInfos = new List<DocumentInfo>(DocumentInfos);
            if (initCallback != null)
            {
                initCallback(pe);
            }

            return pe;
        }

        /// <summary>
        /// Created on the first BeginScan; until then, waiting returns at once.
        /// </summary>
        private ManualResetEvent _waitScan;

        public void WaitForScanComplete()
        {
            _waitScan?.WaitOne();
        }

        public async Task WaitForScanCompleteAsync()
        {
            // Runs the blocking wait on a thread pool thread, so the thread of the awaiting caller
            // is not held.
            await Task.Run(new Action(WaitForScanComplete));
        }

        internal void BeginScan()
        {
            if (_waitScan == null)
            {
                _waitScan = new ManualResetEvent(false);
            }
            // Resetting before the scan starts keeps a handle set by an earlier scan from
            // releasing waiters for this one.
            _waitScan.Reset();
            ScanDocument?.BeginScan();
        }

        public void ScanCompleted()
        {
            // The scan document is told first and the handle is set afterwards, so waiters resume
            // only after the scan document has handled the completion call.
            ScanDocument?.ScanCompleted();
            _waitScan?.Set();
        }

        public async Task WaitForProcessingPagesAsync()
        {
            var scanDocument = ScanDocument;
            if (scanDocument != null)
            {
                await scanDocument.WaitForPendingPages();
            }
        }

        /// <summary>
        /// Returns false and adds nothing for null or for an entry that the list already holds by
        /// Equals. Otherwise it appends the entry and returns true.
        /// </summary>
        public bool AddDocument(DocumentInfo documentInfo)
        {
            if (documentInfo == null)
            {
                return false;
            }

            if (DocumentInfos.Contains(documentInfo))
            {
                return false;
            }

            DocumentInfos.Add(documentInfo);
            return true;
        }

        public async Task<byte[]> GetDataAsync()
        {
            // A scan document takes precedence over the input document.
            var document = ScanDocument ?? InputDocument;
            if (MergeDocuments)
            {
                if (document != null)
                {
                    // Union puts the current document first and drops any DocumentInfo equal to
                    // one already taken, so a duplicate is merged only once.
                    if (DocumentInfos?.Count > 0)
                    {
                        var inputDocIfo = await DocumentInfo.FromDocumentAsync(document);
                        return await MyPdfDocumentFactory.MergeDocumentsAsync(Enumerable.Repeat(inputDocIfo, 1).Union(DocumentInfos).ToArray());
                    }
                }

                // When merging is requested but there is nothing to merge with, the result is just
                // the current document's modified data.
                if (document != null)
                {
                    return await document.GetModifiedDocumentDataAsync();
                }
            }

            // Without merging, or when merging found no document, the sources are tried in this
            // order: scan document, then all DocumentInfos merged, then the input document. Worked
            // case: MergeDocuments false, no scan, an input document and two DocumentInfos return
            // the two infos merged, leaving the input document out.
            if (ScanDocument != null)
            {
                return await ScanDocument.GetModifiedDocumentDataAsync();
            }

            if (DocumentInfos?.Count > 0)
            {
                return await MyPdfDocumentFactory.MergeDocumentsAsync(DocumentInfos);
            }

            if (document != null)
            {
                return await document.GetModifiedDocumentDataAsync();
            }

            return null;
        }

        public async Task<IMyPdfDocument> GetResultDocumentAsync()
        {
            var data = await GetDataAsync();
            // Null or empty data means there is nothing to load, so no document is created.
            if (data == null || data.Length == 0)
            {
                return null;
            }

            return await MyPdfDocumentFactory.CreateFromPdfBytesAsync(data);
        }

        /// <summary>
        /// Copies onto the dialog only the settings that are set, meaning non-blank strings and a
        /// filter index with a value. The dialog keeps its own defaults for the rest.
        /// </summary>
        public bool? ApplyPropsToFileDialogAndShow(object sender, FileDialog fd)
        {
            if (fd is OpenFileDialog ofd)
            {
                ofd.Multiselect = OpenFileDialogMultiselect;
            }

            if (!string.IsNullOrWhiteSpace(FileDialogFileName))
            {
                fd.FileName = FileDialogFileName;
            }

            if (!String.IsNullOrWhiteSpace(FileDialogTitle))
            {
                fd.Title = FileDialogTitle;
            }

            if (!string.IsNullOrWhiteSpace(FileDialogExt))
            {
                fd.DefaultExt = FileDialogExt;
            }

            if (!string.IsNullOrWhiteSpace(FileDialogInitialDirectory))
            {
                fd.InitialDirectory = FileDialogInitialDirectory;
            }

            if (!string.IsNullOrWhiteSpace(FileDialogFilter))
            {
                fd.Filter = FileDialogFilter;
            }

            if (FileDialogFilterIndex.HasValue)
            {
                fd.FilterIndex = FileDialogFilterIndex.Value;
            }

            // When the sender is a WPF element, the dialog is owned by that element's window;
            // otherwise it is shown without an owner.
            var win = sender as DependencyObject != null ? Window.GetWindow(sender as DependencyObject) : null;
            var result = win != null ? fd.ShowDialog(win) : fd.ShowDialog();
            // Only a confirmed dialog writes the chosen name back, so later handlers and later
            // copies see the picked file.
            if (result == true)
            {
                FileDialogFileName = fd.FileName;
            }
            return result;
        }
    }
}
