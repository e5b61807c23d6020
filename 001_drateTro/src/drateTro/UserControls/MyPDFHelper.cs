/*
 * Static PDF and image helpers with no shared state. GetBarcodes renders each page of a PDF and
 * reads QR and EAN-13 codes with the Vintasoft reader, retrying a page with finer settings when
 * nothing is found. SplitPdfByBarcode renders pages with GdPicture, takes GUIDs from the QR codes
 * it finds and uses PDF4NET to regroup the pages into one new PDF per GUID. The remaining methods
 * crop or load System.Drawing bitmaps and merge PDFs with PDF4NET's PDFMerger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GdPicture14;
using zendedor.Controls.Internal;
using zendedor.PdfModel;
using privoRo.Global;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Core;
using O2S.Components.PDF4NET.Utilities;
using Vintasoft.Barcode;
using Vintasoft.Barcode.SymbologySubsets;


namespace drateTro.UserControls;

public class MyPDFHelper
{
    /// <summary>
    /// The values can be combined; All is EAN13 | QRCode, that is 3, and None turns scanning off.
    /// </summary>
    [Flags]
    public enum eBarcodeType
    {
        None   = 0,
        EAN13  = 1 << 0,
        QRCode = 1 << 1,
        All    = EAN13 | QRCode
    }

    /// <summary>
    /// Returns the distinct decoded values of all pages in order of first appearance. smallBarcode
    /// null means normal-size codes, true means small codes read at double scale, and false means
    /// large codes. maxCount sets the expected number of codes per read and defaults to 10.
    /// </summary>
    public static List<string> GetBarcodes(byte[]     data,
                                           eBarcodeType barcodeTypes = eBarcodeType.All,
                                           bool?      smallBarcode = null,
                                           int?       maxCount     = null)
    {
        var barcodes = new List<string>();
        if (barcodeTypes == eBarcodeType.None)
            return barcodes; // Keine Barcode-Typen zum Lesen ausgewählt

        using (var doc = MyPdfDocumentFactory.CreateFromPdfBytes(data))
        {
            using (var barcodeReader = new BarcodeReader())
            {
                // Maps these flags to the reader's flags; for example, All gives QR | EAN13 and
                // EAN13 alone gives only EAN13.
                barcodeReader.Settings.ScanBarcodeTypes = (barcodeTypes.HasFlag(eBarcodeType.QRCode)
                                                               ? BarcodeType.QR
                                                               : BarcodeType.None)
                                                          |
                                                          (barcodeTypes.HasFlag(eBarcodeType.EAN13)
                                                               ? BarcodeType.EAN13
                                                               : BarcodeType.None);

                if (barcodeReader.Settings.ScanBarcodeTypes.HasFlag(BarcodeType.QR))
                {
                    barcodeReader.Settings.ScanBarcodeSubsets.Add(BarcodeSymbologySubsets.XFACompressedQRCode);
                    barcodeReader.Settings.ScanBarcodeSubsets.Add(BarcodeSymbologySubsets.GS1QR);
                    barcodeReader.Settings.ScanBarcodeSubsets.Add(BarcodeSymbologySubsets.GS1DigitalLinkQR);
                    barcodeReader.Settings.ScanBarcodeSubsets.Add(BarcodeSymbologySubsets.SwissQRCode);
                }

                barcodeReader.Settings.SearchMirrored2DBarcodes     = false;
                barcodeReader.Settings.SearchDistortedDataMatrixBarcodes = true;
                barcodeReader.Settings.SearchDistortedQRBarcodes    = true;
                barcodeReader.Settings.MinConfidence                = 95;
                barcodeReader.Settings.ExpectedBarcodes             = maxCount ?? 10;

                foreach (var page in doc.Pages)
                {
                    using (var bitmap = page.LoadPageImageStream())
                    {
                        // These settings are set again for every page because the fallback below
                        // overwrites them; without this reset, a page after an empty one would be
                        // read with the fallback settings.
                        barcodeReader.Settings.BarcodeCharacteristics = smallBarcode switch
                        {
                            null => BarcodeCharacteristics.NormalSizeBarcodes,
                            true => BarcodeCharacteristics.SmallBarcodes,
                            _    => BarcodeCharacteristics.LargeBarcodes
                        };
                        barcodeReader.Settings.ScanInterval    = 5;
                        barcodeReader.Settings.ImageScaleFactor =
                            smallBarcode == true ? 2f : 1f;
                        // The image stream is rewound so the reader gets the page image from its
                        // start.
                        bitmap.Seek(0, SeekOrigin.Begin);
                        barcodeReader.SetImage(bitmap);
                        var barcodeInfos = barcodeReader.ReadBarcodes();

                        // Second pass for pages with no result: every line is scanned (interval
                        // 1), normal sizes are assumed and the scale doubles, from 2 to 4 for
                        // small codes and from 1 to 2 otherwise.
                        if (barcodeInfos.Length == 0)
                        {
                            barcodeReader.Settings.ScanInterval     = 1;
                            barcodeReader.Settings.BarcodeCharacteristics = BarcodeCharacteristics.NormalSizeBarcodes;
                            barcodeReader.Settings.ImageScaleFactor     = smallBarcode == true ? 4f : 2f;
                            barcodeInfos                                = barcodeReader.ReadBarcodes();
                        }

                        // The image is released from the reader before the page stream is disposed
                        // at the end of the using block.
                        barcodeReader.ClearImage();

                        barcodes.AddRange(barcodeInfos.Select(i => i.Value));
                    }
                }

                // Distinct drops values found more than once, such as the same code on two pages,
                // and keeps the position of the first occurrence.
                return barcodes.Distinct().ToList();
            }
        }
    }

    /// <summary>
    /// Each page goes to the GUID of the last QR code read so far, so a GUID starts a group that
    /// lasts until the next one. Example: with GUID A on page 1 and B on page 3 of four pages, A
    /// gets pages 1–2 and B gets pages 3–4. Pages before the first GUID go under Guid.Empty, and a
    /// GUID seen again later adds its pages to the existing group.
    /// </summary>
    internal static Dictionary<Guid, byte[]> SplitPdfByBarcode(byte[] source, string validPrefix)
    {
        using (var ms = new MemoryStream(source))
        {
            // The same bytes are opened twice: PDF4NET's PDFFile supplies the pages to copy, and
            // GdPicture renders them for barcode reading.
            var pdfFile   = new PDFFile(ms);

            var tempDocs  = new Dictionary<Guid, PDFFixedDocument>();
            var lastGuid  = Guid.Empty;

            using (var ms2 = new MemoryStream(source))
            {
                ms2.Seek(0, SeekOrigin.Begin);
                using (var pdf = new GdPicturePDF())
                {
                    pdf.LoadFromStream(ms2, false);
                    var pageCount = pdf.GetPageCount();
                    for (var i = 0; i < pageCount; i++)
                    {
                        PDFPage    page;
                        PDFFixedDocument tempDoc;

                        using (var imaging = new GdPictureImaging())
                        {
                            // GdPicture page numbers start at 1, while the loop index and
                            // ExtractPage are 0-based.
                            pdf.SelectPage(i + 1);
                            var pageImageId = pdf.RenderPageToGdPictureImageEx(300, false);
                            var scanMode = BarcodeQRReaderScanMode.BestSpeed;
                            imaging.BarcodeQRReaderDoScan(pageImageId, scanMode);
                            var barcodeCount = imaging.BarcodeQRReaderGetBarcodeCount();
                            for (var j = 0; j < barcodeCount; j++)
                            {
                                // Barcode indices are 1-based as well; if several codes on one
                                // page contain GUIDs, the last one wins.
                                var barcodeText = imaging.BarcodeQRReaderGetBarcodeValue(j + 1);
                                // Only the first GUID extracted from a code's text is used.
                                var list        = MyHelpers.ExtractGuidsAll(new List<string> { barcodeText });
                                if (list.Count > 0)
                                    lastGuid = list.First();
                            }
                            // The rendered image is released for each page so images do not pile
                            // up across the document.
                            imaging.ReleaseGdPictureImage(pageImageId);
                        }

                        page = pdfFile.ExtractPage(i);
                        if (!tempDocs.TryGetValue(lastGuid, out tempDoc))
                        {
                            tempDocs.Add(lastGuid, tempDoc = new PDFFixedDocument());
                        }

                        tempDoc.Pages.Add(page);
                    }

                    // Each collected group is saved into its own PDF byte array under its GUID
                    // key.
                    return tempDocs.ToDictionary(i => i.Key,
                                                 i =>
                                                 {
                                                     using (var resultStream = new MemoryStream())
                                                     {
                                                         i.Value.Save(resultStream);
                                                         return resultStream.ToArray();
                                                     }
                                                 });
                }
            }
        }
    }
    
    /// <summary>
    /// Copies the area given by cropArea, converted by ToRectangle, into a new bitmap of exactly
    /// that size using high-quality drawing settings; the source bitmap is not disposed, and the
    /// caller owns both bitmaps.
    /// </summary>
    public static System.Drawing.Bitmap CropBitmap(System.Drawing.Bitmap origBmp, System.Windows.Rect cropArea)
    {
        var cropRect = cropArea.ToRectangle();
        var newBmp = new System.Drawing.Bitmap(cropRect.Width, cropRect.Height);
        using (var gfx = System.Drawing.Graphics.FromImage(newBmp))
        {
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            gfx.DrawImage(origBmp, 
                         new System.Drawing.Rectangle(0, 0, newBmp.Width, newBmp.Height), 
                         cropRect, 
                         System.Drawing.GraphicsUnit.Pixel);
        }
        return newBmp;
    }

    /// <summary>
    /// System.Drawing needs the stream to stay open for as long as the returned bitmap is in use.
    /// </summary>
    public static System.Drawing.Bitmap StreamToBitmap(System.IO.Stream stream)
    {
        return new System.Drawing.Bitmap(stream);
    }

    /// <summary>
    ///     Mergt 2 Dokumente zu einem,
    ///     dabei kommt das zweite Dokument nach dem ersten
    /// </summary>
    /// <returns>
    ///     Erfolg (Ergebnis nicht leer) und das gemergte Dokument
    /// </returns>
    internal static (bool, byte[]) MergeDocuments(byte[] source, byte[] target)
    {
        using (var ms = new MemoryStream())
        {
            using (var sourceMs = new MemoryStream(source))
            {
                using (var targetMs = new MemoryStream(target))
                {
                      // MergeFiles writes into ms, which is copied out with ToArray before the
                      // using blocks dispose it.
                      PDFMerger.MergeFiles(ms, sourceMs, targetMs);
                      return (ms.Length > 0, ms.ToArray());
                }
           }
        }
    }

    /// <summary>
    /// Fügt die Liste der übergebenen PDF-Byte-Arrays (Dokumente) zusammen.
    /// </summary>
    /// <param name="pdfDataList">Liste der zusammenzufügenden Dokumenten</param>
    /// <returns>
    /// Gemergtes PDF bei Erfolg, sonst <c>null</c> (unter anderem bei einer leeren übergebenen Liste).
    /// </returns>
    public static byte[] MergeDocuments(IEnumerable<byte[]> pdfDataList)
    {
        if (pdfDataList == null) {
            throw new ArgumentNullException(nameof(pdfDataList));
        }

        var merger = new PDFMerger();
        // Counts the appended documents so an empty sequence can be detected after the loop, since
        // pdfDataList is enumerated only once.
        uint  counter = 0;

        foreach (var item in pdfDataList) {
            counter++;
            var ms = new MemoryStream(item);
            ms.Seek(0, SeekOrigin.Begin); // Die Position des Streams auf Anfang setzen
            merger.AppendFile(ms, null);
        }
    
        // An empty input returns before Save is called, so no empty PDF is produced.
        if (counter < 1) {
            return null;
        }
        
        using (var ms = new MemoryStream()) {
            merger.Save(ms, null, true);
            return ms.ToArray();
        }
        
    }
    
}
