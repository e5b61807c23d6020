using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using zendedor.PdfModel.MyO2SPdf;

namespace zendedor.PdfModel
{
    /// <summary>
    /// Creates the documents of the PDF model with the PDF library chosen by UseRenderer at start.
    /// </summary>
    public static class MyPdfDocumentFactory
    {
        public enum eRenderer
        {
            O2SPdf4Net
        }

        private static readonly byte[] _pdfSignature = { (byte)'%', (byte)'P', (byte)'D', (byte)'F' };
        private static IPdfDocumentProvider _provider;

        public static eRenderer Renderer { get; private set; }

        public static void UseRenderer(eRenderer renderer)
        {
            switch (renderer)
            {
                case eRenderer.O2SPdf4Net:
                    _provider = new O2SPdfDocumentProvider();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(renderer));
            }
            Renderer = renderer;
        }

        private static IPdfDocumentProvider Provider
        {
            get
            {
                if (_provider == null)
                {
                    UseRenderer(Renderer);
                }
                return _provider;
            }
        }

        public static IMyPdfDocument CreateFromPdfBytes(byte[] pdfData)
        {
            return Provider.CreateFromPdfBytes(pdfData);
        }

        public static async Task<IMyPdfDocument> CreateFromPdfBytesAsync(byte[] pdfData)
        {
            return await Provider.CreateFromPdfBytesAsync(pdfData);
        }

        public static async Task<IMyPdfDocument> CreateFromStreamAsync(Stream stream, bool ownStream)
        {
            return await Provider.CreateFromStreamAsync(stream, ownStream);
        }

        public static async Task<IMyPdfDocument> CreateFromPdfFileAsync(string fileName)
        {
            byte[] data = await Task.Run(() => File.ReadAllBytes(fileName));
            return await Provider.CreateFromPdfBytesAsync(data);
        }

        /// <summary>
        /// An empty scan document, or one that starts with the pages of pdfData, to which scanned
        /// pages are appended.
        /// </summary>
        public static async Task<IMyPdfScanDocument> CreateScanDocumentAsync(byte[] pdfData, Dispatcher dispatcher)
        {
            var scanDocument = new MyO2SPdfScanDocument(dispatcher);
            if (pdfData?.Length > 0)
            {
                await scanDocument.OpenAsync(pdfData);
            }
            return scanDocument;
        }

        /// <summary>
        /// Joins the documents in their order into one PDF; a document without data is read from
        /// its file.
        /// </summary>
        public static async Task<byte[]> MergeDocumentsAsync(IEnumerable<DocumentInfo> documentInfos)
        {
            var pdfBytes = new List<byte[]>();
            foreach (var documentInfo in documentInfos ?? Enumerable.Empty<DocumentInfo>())
            {
                byte[] data = documentInfo?.Data;
                if (data == null && !string.IsNullOrWhiteSpace(documentInfo?.FileName))
                {
                    data = await Task.Run(() => File.ReadAllBytes(documentInfo.FileName));
                }
                if (data?.Length > 0)
                {
                    pdfBytes.Add(data);
                }
            }
            return await Provider.MergePdfDocumentsAsync(pdfBytes);
        }

        /// <summary>
        /// Pdf when the data starts with the PDF signature or, without data, the file name ends in
        /// .pdf; what the PDF library recognises otherwise; else None.
        /// </summary>
        public static eContentType FindContentType(byte[] data, string fileName = null)
        {
            if (data != null)
            {
                if (data.Length >= _pdfSignature.Length && data.Take(_pdfSignature.Length).SequenceEqual(_pdfSignature))
                {
                    return eContentType.Pdf;
                }
                var contentType = Provider.FindContentType(data);
                return contentType == eContentType.Unknown ? eContentType.None : contentType;
            }
            if (string.Equals(Path.GetExtension(fileName ?? string.Empty), ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                return eContentType.Pdf;
            }
            return eContentType.None;
        }
    }
}
