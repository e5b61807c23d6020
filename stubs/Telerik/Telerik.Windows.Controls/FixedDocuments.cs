// Stand-in for Telerik UI for WPF: fixed (PDF) document model; import reads the pages of a PDF file through PDFtoImage (PDFium).
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public partial class RadFixedPage
    {
        public Size Size { get; set; } = new Size(595, 842);

        public int PageNumber { get; internal set; }
    }

    public partial class RadFixedDocument
    {
        public ObservableCollection<RadFixedPage> Pages { get; } = new ObservableCollection<RadFixedPage>();

        /// <summary>The bytes the document was read from.</summary>
        public byte[] SourceBytes { get; internal set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    public partial class PdfImportSettings
    {
        public static PdfImportSettings ReadOnDemand { get; } = new PdfImportSettings { ReadingMode = ReadingMode.OnDemand };

        public static PdfImportSettings ReadAllAtOnce { get; } = new PdfImportSettings { ReadingMode = ReadingMode.AllAtOnce };

        public ReadingMode ReadingMode { get; set; }
    }

    public enum ReadingMode
    {
        AllAtOnce,
        OnDemand
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    /// <summary>Reads a PDF file into a RadFixedDocument with its pages and their sizes.</summary>
    public partial class PdfFormatProvider
    {
        /// <summary>
        /// This stub never reads ImportSettings, so every import takes all page sizes at once,
        /// while Telerik's OnDemand mode loads the document as it is needed.
        /// </summary>
        public PdfImportSettings ImportSettings { get; set; } = PdfImportSettings.ReadAllAtOnce;

        public RadFixedDocument Import(Stream input)
        {
            using (var copy = new MemoryStream())
            {
                input.CopyTo(copy);
                return Import(copy.ToArray());
            }
        }

        public RadFixedDocument Import(byte[] input)
        {
            if (input == null || input.Length < 5 || Encoding.ASCII.GetString(input, 0, 5) != "%PDF-")
                throw new InvalidDataException("The data is not a PDF file.");
            var document = new RadFixedDocument { SourceBytes = input };
#pragma warning disable CA1416
            var sizes = PDFtoImage.Conversion.GetPageSizes(input);
#pragma warning restore CA1416
            int number = 0;
            // Pages get only a size and a number here; Telerik also imports their content.
            foreach (var size in sizes)
                document.Pages.Add(new RadFixedPage { Size = new Size(size.Width, size.Height), PageNumber = ++number });
            return document;
        }

        /// <summary>Writes the document back as the PDF it was read from.</summary>
        public void Export(RadFixedDocument document, Stream output)
        {
            // Only the bytes read in are written back, so changes to the pages are lost and
            // documents built in code throw, unlike Telerik, which writes the document model
            // itself.
            if (document?.SourceBytes == null)
                throw new InvalidOperationException("Only documents read from a PDF file can be written.");
            output.Write(document.SourceBytes, 0, document.SourceBytes.Length);
        }

        public byte[] Export(RadFixedDocument document)
        {
            using (var stream = new MemoryStream())
            {
                Export(document, stream);
                return stream.ToArray();
            }
        }

        /// <summary>Renders a page (1-based) into a WPF bitmap.</summary>
        internal static System.Windows.Media.Imaging.BitmapSource RenderPage(RadFixedDocument document, int pageNumber, double dpi)
        {
            using (var png = new MemoryStream())
            {
#pragma warning disable CA1416
                PDFtoImage.Conversion.SavePng(png, document.SourceBytes, pageNumber - 1, null, new PDFtoImage.RenderOptions { Dpi = (int)Math.Round(dpi), WithAnnotations = true, WithFormFill = true });
#pragma warning restore CA1416
                png.Position = 0;
                var bitmap = new System.Windows.Media.Imaging.BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmap.StreamSource = png;
                bitmap.EndInit();
                bitmap.Freeze();
                return bitmap;
            }
        }
    }
}
