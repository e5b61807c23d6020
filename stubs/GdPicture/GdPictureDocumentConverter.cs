// Stand-in for the GdPicture.NET 14 library: PDFs and images (WPF imaging) become PDFs through PDFsharp; Office formats are not converted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace GdPicture14
{
    /// <summary>Loads a PDF or image document and writes it as PDF, one page per image frame.</summary>
    public class GdPictureDocumentConverter : IDisposable
    {
        private byte[] _data;
        private DocumentFormat _format;
        private GdPictureStatus _status = GdPictureStatus.OK;

        public GdPictureStatus GetStat()
        {
            return _status;
        }

        private GdPictureStatus Status(GdPictureStatus status)
        {
            _status = status;
            return status;
        }

        /// <summary>Takes the document; an unknown format is found from its first bytes.</summary>
        public GdPictureStatus LoadFromStream(Stream stream, DocumentFormat format)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                _data = ms.ToArray();
            }
            _format = format == DocumentFormat.DocumentFormatUNKNOWN ? Detect(_data) : format;
            switch (_format)
            {
                case DocumentFormat.DocumentFormatPDF:
                case DocumentFormat.DocumentFormatJPEG:
                case DocumentFormat.DocumentFormatPNG:
                case DocumentFormat.DocumentFormatTIFF:
                case DocumentFormat.DocumentFormatBMP:
                    return Status(GdPictureStatus.OK);
                default:
                    // Word and Excel need an office renderer, which this stand-in does not have.
                    _data = null;
                    return Status(GdPictureStatus.UnsupportedFeature);
            }
        }

        /// <summary>
        /// Only these five formats are recognised by their leading bytes in this stub, so anything
        /// else stays unknown and LoadFromStream refuses it, whereas GdPicture detects many more
        /// formats, Office documents among them.
        /// </summary>
        private static DocumentFormat Detect(byte[] data)
        {
            if (data.Length < 4)
            {
                return DocumentFormat.DocumentFormatUNKNOWN;
            }
            if (data[0] == '%' && data[1] == 'P' && data[2] == 'D' && data[3] == 'F')
            {
                return DocumentFormat.DocumentFormatPDF;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                return DocumentFormat.DocumentFormatJPEG;
            }
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                return DocumentFormat.DocumentFormatPNG;
            }
            if ((data[0] == 'I' && data[1] == 'I') || (data[0] == 'M' && data[1] == 'M'))
            {
                return DocumentFormat.DocumentFormatTIFF;
            }
            if (data[0] == 'B' && data[1] == 'M')
            {
                return DocumentFormat.DocumentFormatBMP;
            }
            return DocumentFormat.DocumentFormatUNKNOWN;
        }

        /// <summary>Writes the loaded document as PDF; images give one page per frame.</summary>
        public GdPictureStatus SaveAsPDF(Stream output, PdfConformance conformance)
        {
            if (_data == null)
            {
                return Status(GdPictureStatus.PdfNotLoaded);
            }
            try
            {
                using (var pdf = new GdPicturePDF())
                {
                    if (_format == DocumentFormat.DocumentFormatPDF)
                    {
                        // A PDF is passed through as loaded, so the conformance argument has no
                        // effect on it in this stub, whereas GdPicture converts the output to the
                        // requested conformance.
                        pdf.LoadFromStream(new MemoryStream(_data));
                    }
                    else
                    {
                        pdf.NewPDF(conformance);
                        IList<BitmapFrame> frames = ImageStore.DecodeFrames(new MemoryStream(_data));
                        foreach (BitmapFrame frame in frames)
                        {
                            int imageId = ImageStore.Add(frame);
                            pdf.AddImageFromGdPictureImage(imageId, _format == DocumentFormat.DocumentFormatJPEG
                                ? PdfAdvancedImageCompression.Jpeg : PdfAdvancedImageCompression.None);
                            ImageStore.Release(imageId);
                        }
                    }
                    if (pdf.GetStat() != GdPictureStatus.OK)
                    {
                        return Status(pdf.GetStat());
                    }
                    return Status(pdf.SaveToStream(output));
                }
            }
            catch (Exception)
            {
                return Status(GdPictureStatus.GenericError);
            }
        }

        public GdPictureStatus ConvertToPDF(Stream input, DocumentFormat format, Stream output, PdfConformance conformance)
        {
            GdPictureStatus status = LoadFromStream(input, format);
            return status == GdPictureStatus.OK ? SaveAsPDF(output, conformance) : status;
        }

        public void Dispose()
        {
            _data = null;
        }
    }

    public class PDFReducerConfiguration
    {
        public PDFReducerPDFVersion OutputFormat { get; set; } = PDFReducerPDFVersion.PDFReducerPDF1_5;
    }

    /// <summary>
    /// Shrinks a PDF (PDFsharp): every stream without a filter is compressed, objects that nothing
    /// refers to are left out on saving, and the document is written in the configured PDF version.
    /// </summary>
    public class GdPicturePDFReducer
    {
        public PDFReducerConfiguration PDFReducerConfiguration { get; set; } = new PDFReducerConfiguration();

        public GdPictureStatus ProcessDocument(Stream input, Stream output)
        {
            try
            {
                using (PdfDocument document = PdfReader.Open(input, PdfDocumentOpenMode.Modify))
                {
                    document.Options.CompressContentStreams = true;
                    document.Options.NoCompression = false;
                    document.Options.FlateEncodeMode = PdfFlateEncodeMode.BestCompression;
                    // PDFsharp writes new XML metadata on saving, so the old one goes.
                    document.Internals.Catalog.Elements.Remove("/Metadata");
                    foreach (PdfObject item in document.Internals.GetAllObjects())
                    {
                        if (item is PdfDictionary dictionary && dictionary.Stream != null)
                        {
                            dictionary.Stream.Zip();
                        }
                    }
                    document.Version = 10 + (int)PDFReducerConfiguration.OutputFormat;
                    document.Save(output, false);
                }
                return GdPictureStatus.OK;
            }
            catch (Exception)
            {
                return GdPictureStatus.GenericError;
            }
        }
    }

    /// <summary>Licence registration stand-in: no key is known, so none registers.</summary>
    public class LicenseManager
    {
        /// <summary>
        /// Every key gives false here, while GdPicture returns true for a valid key.
        /// </summary>
        public bool RegisterKEY(string licenseKey)
        {
            return false;
        }
    }
}
