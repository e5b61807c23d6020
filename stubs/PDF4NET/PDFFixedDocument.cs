// Stand-in for the PDF4NET library: the document model is handed on to PDFsharp.
using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using O2S.Components.PDF4NET.Graphics;

namespace O2S.Components.PDF4NET
{
    /// <summary>A PDF document that can be read, changed and saved.</summary>
    public class PDFFixedDocument : IDisposable
    {
        /// <summary>PDFsharp writes a document only once, so each save reopens it from its bytes.</summary>
        internal PdfDocument Document { get; private set; }

        public PDFFixedDocument()
        {
            Document = new PdfDocument();
            Pages = new PDFPageCollection(this);
        }

        public PDFFixedDocument(Stream stream)
        {
            Document = Open(stream);
            Pages = new PDFPageCollection(this);
        }

        public PDFFixedDocument(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                Document = Open(stream);
            }
            Pages = new PDFPageCollection(this);
        }

        /// <summary>
        /// Opens the PDF for changes. PDFsharp changes a protected PDF only with its owner password,
        /// so one that opens without a password has its pages taken over into an unprotected one.
        /// </summary>
        private static PdfDocument Open(Stream stream)
        {
            long start = stream.Position;
            try
            {
                return PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
            }
            catch (PdfReaderException)
            {
                stream.Position = start;
                using (PdfDocument source = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
                {
                    var document = new PdfDocument();
                    foreach (PdfPage page in source.Pages)
                    {
                        document.AddPage(page);
                    }
                    return document;
                }
            }
        }

        public PDFPageCollection Pages { get; }

        /// <summary>Appends every page of the PDF in the stream at the end of this document.</summary>
        public void AppendFile(Stream stream)
        {
            using (PdfDocument source = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
            {
                foreach (PdfPage page in source.Pages)
                {
                    Document.AddPage(page);
                }
            }
        }

        public void Save(Stream stream)
        {
            byte[] data = ToBytes();
            stream.Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            Document.Dispose();
        }

        /// <summary>The document as PDF bytes; afterwards the document is read again from them.</summary>
        internal byte[] ToBytes()
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                Document.Save(ms, false);
                data = ms.ToArray();
            }
            Document = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Modify);
            return data;
        }
    }

    /// <summary>One page; sizes are in points.</summary>
    public class PDFPage
    {
        private readonly PdfPage _page;

        /// <summary>A page of a file that is only read (see PDFFile).</summary>
        internal PDFPage(PdfPage page)
        {
            _page = page;
        }

        /// <summary>A page of a document, found by index, since the document may be read again.</summary>
        internal PDFPage(PDFFixedDocument owner, int index)
        {
            Owner = owner;
            Index = index;
        }

        internal PDFFixedDocument Owner { get; }
        internal int Index { get; }

        internal PdfPage Page
        {
            get { return Owner != null ? Owner.Document.Pages[Index] : _page; }
        }

        /// <summary>The page's turn in degrees clockwise, a multiple of 90 in 0..359.</summary>
        public int Rotation
        {
            get { return (Page.Rotate % 360 + 360) % 360; }
            set { Page.Rotate = value; }
        }

        /// <summary>The width as the page is shown, after its turn.</summary>
        public double Width
        {
            get { return Turned ? Page.Height.Point : Page.Width.Point; }
            set { SetSide(!Turned, value); }
        }

        /// <summary>The height as the page is shown, after its turn.</summary>
        public double Height
        {
            get { return Turned ? Page.Width.Point : Page.Height.Point; }
            set { SetSide(Turned, value); }
        }

        private bool Turned
        {
            get { return Page.Rotate % 180 != 0; }
        }

        private void SetSide(bool width, double value)
        {
            if (width)
            {
                Page.Width = PdfSharp.Drawing.XUnit.FromPoint(value);
            }
            else
            {
                Page.Height = PdfSharp.Drawing.XUnit.FromPoint(value);
            }
        }

        public PDFGraphics Canvas
        {
            get { return new PDFGraphics(Page); }
        }
    }

    /// <summary>The pages of a document, in order.</summary>
    public class PDFPageCollection
    {
        private readonly PDFFixedDocument _owner;

        internal PDFPageCollection(PDFFixedDocument owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _owner.Document.PageCount; }
        }

        public PDFPage this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return new PDFPage(_owner, index);
            }
        }

        /// <summary>Adds an empty page of the default size at the end.</summary>
        public PDFPage Add()
        {
            _owner.Document.AddPage();
            return new PDFPage(_owner, Count - 1);
        }

        /// <summary>Adds a page of a file read by PDFFile at the end.</summary>
        public PDFPage Add(PDFPage page)
        {
            _owner.Document.AddPage(page.Page);
            return new PDFPage(_owner, Count - 1);
        }

        public void RemoveAt(int index)
        {
            _owner.Document.Pages.RemoveAt(index);
        }
    }
}
