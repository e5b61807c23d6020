/*
 * Creates MyO2SPdfDocument instances from bytes or streams, synchronously or asynchronously, by
 * constructing the document and calling its matching Open or OpenAsync; it also merges several
 * PDFs into one. Null input throws ArgumentNullException before any document is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using zendedor.Controls.PdfControl;

namespace zendedor.PdfModel.MyO2SPdf
{
    internal class O2SPdfDocumentProvider : IPdfDocumentProvider
    {
        /// <summary>
        /// Erzeugt ein PDfModel.MyO2SPdfDocument Objekt und initialisiert es im Sync Modus
        /// </summary>
        public IMyPdfDocument CreateFromPdfBytes(byte[] pdfData)
        {
            if (pdfData == null)
            {
                throw new ArgumentNullException(nameof(pdfData));
            }
            var document = new MyO2SPdfDocument();
            // The document is returned already opened; if Open throws, the new instance never
            // reaches the caller.
            document.Open(pdfData);
            return document;
        }

        /// <summary>
        /// Erzeugt ein PDfModel.MyO2SPdfDocument Objekt und initialisiert es im Async Modus
        /// </summary>
        public async Task<IMyPdfDocument> CreateFromPdfBytesAsync(byte[] pdfData)
        {
            if (pdfData == null)
            {
                throw new ArgumentNullException(nameof(pdfData));
            }
            var document = new MyO2SPdfDocument();
            await document.OpenAsync(pdfData);
            return document;
        }
        /// <summary>
        /// Erzeugt ein PDfModel.MyO2SPdfDocument Objekt und initialisiert es im Async Modus
        /// </summary>
        public async Task<IMyPdfDocument> CreateFromStreamAsync(Stream stream, bool ownStream)
        {
            if(stream==null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            var document = new MyO2SPdfDocument();
            // ownStream is passed on unchanged, and the document's open logic decides whether the
            // stream is disposed.
            await document.OpenAsync(stream, ownStream);
            return document;
        }

        /// <summary>
        /// Fügt mehrere PDF-Dokumente in Documentreihenfolge zu einem pdf zusammen
        /// </summary>
        public async Task<byte[]> MergePdfDocumentsAsync(ICollection<byte[]> pdfBytesCollection)
        {
            // A null or empty collection yields null; a single entry is returned as the same
            // array, without being parsed.
            if ((pdfBytesCollection?.Count ?? 0) <= 0)
            {
                return null;
            }
            if (pdfBytesCollection.Count == 1)
            {
                return System.Linq.Enumerable.First(pdfBytesCollection);
            }
            
            var root = new O2S.Components.PDF4NET.PDFFixedDocument();
            // Appending each file parses it, so this work runs on the thread pool; files are
            // appended in the collection's enumeration order.
            await Task.Run(() =>
            {
                foreach (var pdfBytes in pdfBytesCollection)
                {
                    root.AppendFile(new MemoryStream(pdfBytes));
                }
            });

            using (var ms = new MemoryStream())
            {
                // Saving writes the merged document into memory, and its bytes are returned.
                root.Save(ms);
                return ms.ToArray();
            }
        }

        public eContentType FindContentType(byte[] data)
        {
            // Returns Unknown for any input.
            return eContentType.Unknown;
        }
    }
}
