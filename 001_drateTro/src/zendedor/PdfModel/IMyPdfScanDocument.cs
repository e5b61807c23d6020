using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using zendedor.Controls.PdfControl;

namespace zendedor.PdfModel
{
    /// <summary>
    /// A document that is filled page by page while a scanner delivers images.
    /// </summary>
    public interface IMyPdfScanDocument : IMyPdfDocument
    {
        event PdfActionEventHandler PagesChanged;
        bool HasPendingPages { get; }
        Func<Exception, bool> OnError { get; set; }
        Dispatcher Dispatcher { get; }
        void BeginScan();
        void ScanCompleted();
        Task WaitForPendingPages();
        Task AddPageAsync(byte[] data, ePaperSize paperSize, int? pageIndex = null);
        Task RemovePagesAsync(int startIndex, int? count = null);
    }
}
