// Stand-in for the PDF4NET library: reading pages of an existing PDF is handed on to PDFsharp.
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace O2S.Components.PDF4NET.Core
{
    /// <summary>An existing PDF whose pages are taken over into other documents.</summary>
    public class PDFFile
    {
        private readonly PdfDocument _document;

        public PDFFile(Stream stream)
        {
            _document = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
        }

        public int PageCount
        {
            get { return _document.PageCount; }
        }

        /// <summary>The page at the 0-based index, to be added to another document.</summary>
        public PDFPage ExtractPage(int index)
        {
            return new PDFPage(_document.Pages[index]);
        }
    }
}
