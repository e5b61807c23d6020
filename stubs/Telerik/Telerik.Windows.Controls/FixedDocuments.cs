// Stand-in for Telerik UI for WPF: fixed (PDF) document model; import reads the page list of a PDF file, no rendering.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedPage
    {
        public Size Size { get; set; } = new Size(595, 842);

        public int PageNumber { get; internal set; }
    }

    public class RadFixedDocument
    {
        public ObservableCollection<RadFixedPage> Pages { get; } = new ObservableCollection<RadFixedPage>();

        /// <summary>The bytes the document was read from.</summary>
        public byte[] SourceBytes { get; internal set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    public class PdfImportSettings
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
    /// <summary>Reads a PDF file into a RadFixedDocument with one page per page object of the file.</summary>
    public class PdfFormatProvider
    {
        private static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![a-zA-Z])", RegexOptions.Compiled);
        private static readonly Regex MediaBox = new Regex(@"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]", RegexOptions.Compiled);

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
            var text = Encoding.Latin1.GetString(input);
            var document = new RadFixedDocument { SourceBytes = input };
            var box = MediaBox.Match(text);
            var size = box.Success
                ? new Size(Math.Abs(Parse(box.Groups[3].Value) - Parse(box.Groups[1].Value)), Math.Abs(Parse(box.Groups[4].Value) - Parse(box.Groups[2].Value)))
                : new Size(595, 842);
            int number = 0;
            foreach (Match unused in PageObject.Matches(text))
                document.Pages.Add(new RadFixedPage { Size = size, PageNumber = ++number });
            return document;
        }

        /// <summary>Writes the document back as the PDF it was read from.</summary>
        public void Export(RadFixedDocument document, Stream output)
        {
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

        private static double Parse(string value) => double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
    }
}
