/*
 * Adds a ConvertToPDF overload to GdPicture's document converter that accepts the application's
 * eDateiformat. It maps that value to GdPicture's DocumentFormat and always requests PDF/A-2b
 * output.
 */
using System.IO;

using GdPicture14;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.Global
{
    // GdPicture14.DocumentFormat, not the DocumentFormat namespace of the OpenXml package.
    using DocumentFormat = GdPicture14.DocumentFormat;

    public static class MyGdPictureExtensions
    {
        /// <summary>
        /// The input and output streams go to the converter unchanged; the result is the
        /// converter's own status.
        /// </summary>
        public static GdPictureStatus ConvertToPDF(this GdPictureDocumentConverter data, Stream InputStream, eDateiformat dateiformat, Stream OutputStream)
        {
            DocumentFormat docFormat = MapDateiformat(dateiformat);
            return data.ConvertToPDF(InputStream, docFormat, OutputStream, PdfConformance.PdfA2b);
        }

        private static DocumentFormat MapDateiformat(eDateiformat dateiformat)
        {
            switch (dateiformat)
            {
                case eDateiformat.Pdf:
                    return DocumentFormat.DocumentFormatPDF;
                case eDateiformat.Jpeg:
                    return DocumentFormat.DocumentFormatJPEG;
                case eDateiformat.Tiff:
                    return DocumentFormat.DocumentFormatTIFF;
                case eDateiformat.Png:
                    return DocumentFormat.DocumentFormatPNG;
                case eDateiformat.Doc:
                    return DocumentFormat.DocumentFormatDOC;
                case eDateiformat.DocX:
                    return DocumentFormat.DocumentFormatDOCX;
                case eDateiformat.Xls:
                    return DocumentFormat.DocumentFormatXLS;
                case eDateiformat.XlsX:
                    return DocumentFormat.DocumentFormatXLSX;
                // Any eDateiformat not listed above is passed on as DocumentFormatUNKNOWN rather
                // than raising an error.
                default:
                    return DocumentFormat.DocumentFormatUNKNOWN;
            }
        }

    }
}
