using System;
using System.Threading.Tasks;

namespace zendedor.PdfModel
{
    /// <summary>
    /// A scan dialog that a PdfAction handler may hand in; the viewer drives the scan through it.
    /// </summary>
    public interface IMyPdfScanDialog
    {
        bool IsScanning { get; }
        Func<string, Task> OnDeviceSelected { get; set; }
        Func<bool, bool> OnClosing { get; set; }
        Func<Task<bool>> Scan { get; set; }
        void OnScanStarted();
        void OnScanCompleted(bool canceled, bool failed);
        void Close(bool canceled);
        void Show(object owner);
    }
}
