using GdPicture14;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace drateTro.FibuModel
{
    /// <summary>
    /// Shared barcode reading for scanned receipt pages; the symbology used depends on the global
    /// Fibu scanner setting.
    /// </summary>
    public static class ModelBelegeGlobal
    {
        /// <summary>
        /// Detects and returns a list of barcode values found in the specified image using the configured scanning
        /// settings.
        /// </summary>
        /// <remarks>The method applies the scanning mode and barcode type determined by the current
        /// application settings. If no barcodes are found in the initial scan, it performs a second scan with
        /// additional options. The method supports both standard 1D and DataMatrix symbologies, depending on the available
        /// settings.</remarks>
        /// <param name="gdPicture">An instance of GdPictureImaging used to access barcode scanning operations on the provided image.</param>
        /// <param name="imageId">The unique identifier of the image in which to search for barcodes.</param>
        /// <returns>A list of strings containing the detected barcode values. The list is empty if no barcodes are found.</returns>
        public static List<string> DetectBarcodes(GdPictureImaging gdPicture, int imageId)
        {
            List<string> result = new List<string>();

            int anzahl;

            // Only this local is null-guarded; the two setting checks below read
            // AktFibuEinstellungenGlobal directly and throw if it is null.
            var einstellungenFibu = Session.MySession.AktFibuEinstellungenGlobal?.Fibu;

            // Ean128 mode reads Code 128 linear barcodes; any other setting value skips this
            // block.
            if (Session.MySession.AktFibuEinstellungenGlobal.Fibu.ScannerBarcodes == privoRo.Global.DataGlobalEinstellungen.eBarcodes.Ean128)
            {
                var scanMode = Barcode1DReaderScanMode.BestQuality;
                var typBarcode = Barcode1DReaderType.Barcode1DReaderCode128;

                Regex regex;
                // A custom pattern must contain a first capture group, since only group 1 of the
                // match is stored.
                if (einstellungenFibu.IsBarcodeCustomRegex)
                {
                    regex = new Regex(einstellungenFibu.BarcodeCustomRegex, RegexOptions.Compiled);
                }
                else
                {
                    // Default pattern takes the first run of seven lowercase letters or digits, so
                    // "ab12cd3x" yields "ab12cd3".
                    regex = new Regex(@"([a-z0-9]{7})", RegexOptions.Compiled);
                }

                // The first pass runs without the extra option; the second pass with it is tried
                // only when nothing was found.
                gdPicture.Barcode1DReaderDoScan(imageId, scanMode, typBarcode, false, 1);
                anzahl = gdPicture.Barcode1DReaderGetBarcodeCount();
                if (anzahl == 0)
                {
                    gdPicture.Barcode1DReaderDoScan(imageId, scanMode, typBarcode, true, 0);
                    anzahl = anzahl = gdPicture.Barcode1DReaderGetBarcodeCount();
                }
                if (anzahl > 0)
                {
                    // GdPicture barcode indexes start at 1, hence the loop runs from 1 to the
                    // count inclusive.
                    for (int i = 1; i <= gdPicture.Barcode1DReaderGetBarcodeCount(); i++)
                    {
                        string text = gdPicture.Barcode1DReaderGetBarcodeValue(i);
                        // Values that do not fit the pattern are dropped, so the result can be
                        // empty even when barcodes were read.
                        if (regex.IsMatch(text))
                        {
                            result.Add(regex.Match(text).Result("$1"));
                        }
                    }
                }
            }

            // DataMatrix mode; a setting that is neither value returns an empty list.
            if (Session.MySession.AktFibuEinstellungenGlobal.Fibu.ScannerBarcodes == privoRo.Global.DataGlobalEinstellungen.eBarcodes.DataMatrix)
            {
                var scanMode = BarcodeDataMatrixReaderScanMode.BestQuality;

                var regexEmpfaenger = new Regex(@"gv3k ([a-z0-9]{7})", RegexOptions.Compiled);
                // The sender form is tested first because the recipient pattern also matches the
                // start of every sender text.
                var regexSender = new Regex(@"gv3k ([a-z0-9]{7}) (![a-z0-9]{7})", RegexOptions.Compiled);

                gdPicture.BarcodeDataMatrixReaderDoScan(imageId, scanMode);
                anzahl = gdPicture.BarcodeDataMatrixReaderGetBarcodeCount();
                if (anzahl > 0)
                {
                    for (int i = 0; i < gdPicture.BarcodeDataMatrixReaderGetBarcodeCount(); i++)
                    {
                        // The loop counts from zero but the reader is 1-based, hence i + 1.
                        string text = gdPicture.BarcodeDataMatrixReaderGetBarcodeValue(i + 1);

                        if (regexSender.IsMatch(text))
                        {
                            // A sender code adds two entries in order: recipient then the
                            // "!"-prefixed sender, e.g. "gv3k abc1234 !xyz9876" gives "abc1234"
                            // and "!xyz9876".
                            result.Add(regexSender.Match(text).Result("$1"));
                            result.Add(regexSender.Match(text).Result("$2"));
                        }
                        else if (regexEmpfaenger.IsMatch(text))
                        {
                            result.Add(regexEmpfaenger.Match(text).Result("$1"));
                        }
                    }
                }
            }

            return result;
        }

    }
}
