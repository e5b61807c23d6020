/*
 * Defines how the viewer sees a PDF document. It covers identity and tag values, an optional
 * signature box and a read-only observable page list. Loading from a stream or bytes comes in
 * blocking and async forms. It also offers page descriptors, page removal, export of the current
 * state and printing with a progress callback. Property changes are reported through
 * INotifyPropertyChanged, and resources are released by Dispose.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel.Core;

namespace zendedor.PdfModel
{
    /// <summary>
    /// A PDF document as the viewer and the pages see it, independent of the PDF library behind it.
    /// </summary>
    public interface IMyPdfDocument : INotifyPropertyChanged, IDisposable
    {
        object Tag { get; set; }
        Guid Id { get; set; }
        int LfdNr { get; set; }
        SignatureBox SignatureBox { get; set; }
        ReadOnlyObservableCollection<IMyPdfPage> Pages { get; }
        object UnderlyingPdfDocument { get; }
        Task OpenAsync(System.IO.Stream stream, bool ownStream);
        void Open(System.IO.Stream stream, bool ownStream);
        Task OpenAsync(byte[] pdfData);
        void Open(byte[] pdfData);
        MyPdfPageDescriptor GetPageDescriptor(int pageIndex);
        Task<IMyPdfPage[]> RemovePagesAsync(IMyPdfPage[] pages);
        Task<byte[]> GetModifiedDocumentDataAsync();
        Task<bool> PrintAsync(object sender, Func<PdfActionEventArgs, Task> progress = null);
    }
}
