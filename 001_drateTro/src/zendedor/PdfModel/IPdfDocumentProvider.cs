/*
 * Abstracts the PDF library behind the factory: building documents from bytes or a stream, merging
 * the bytes of several PDFs into one, and finding the content type of raw data.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace zendedor.PdfModel
{
    /// <summary>
    /// The PDF library behind MyPdfDocumentFactory.
    /// </summary>
    internal interface IPdfDocumentProvider
    {
        IMyPdfDocument CreateFromPdfBytes(byte[] pdfData);
        Task<IMyPdfDocument> CreateFromPdfBytesAsync(byte[] pdfData);
        Task<IMyPdfDocument> CreateFromStreamAsync(Stream stream, bool ownStream);
        Task<byte[]> MergePdfDocumentsAsync(ICollection<byte[]> pdfBytesCollection);
        eContentType FindContentType(byte[] data);
    }
}
