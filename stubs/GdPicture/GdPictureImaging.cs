// Stand-in for the GdPicture.NET 14 library: images by id (WPF imaging), barcodes handed on to ZXing.Net; no scanner devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.Common.Detector;

namespace GdPicture14
{
    /// <summary>
    /// Image and barcode work on images held by id. The WIA and TWAIN calls stand in for the scanner
    /// drivers: they find no source, so no scan starts.
    /// </summary>
    public class GdPictureImaging : IDisposable
    {
        private GdPictureStatus _status = GdPictureStatus.OK;
        private List<string> _barcodes1D = new List<string>();
        private List<string> _barcodesDataMatrix = new List<string>();
        private List<string> _barcodesQR = new List<string>();

        public GdPictureStatus GetStat()
        {
            return _status;
        }

        private GdPictureStatus Status(GdPictureStatus status)
        {
            _status = status;
            return status;
        }

        /// <summary>Reads an encoded image from the stream (from its start); 0 when it cannot be read.</summary>
        public int CreateGdPictureImageFromStream(Stream stream)
        {
            try
            {
                if (stream.CanSeek)
                {
                    stream.Position = 0;
                }
                int id = ImageStore.Add(ImageStore.Decode(stream));
                Status(GdPictureStatus.OK);
                return id;
            }
            catch (Exception)
            {
                Status(GdPictureStatus.GenericError);
                return 0;
            }
        }

        public GdPictureStatus ReleaseGdPictureImage(int imageId)
        {
            return Status(ImageStore.Release(imageId) ? GdPictureStatus.OK : GdPictureStatus.InvalidParameter);
        }

        /// <summary>Encodes the image; for JPEG, encoderParameter is the quality.</summary>
        public GdPictureStatus SaveAsByteArray(int imageId, ref byte[] data, ref int dataLength, DocumentFormat format, int encoderParameter)
        {
            BitmapSource image = ImageStore.Get(imageId);
            if (image == null)
            {
                return Status(GdPictureStatus.InvalidParameter);
            }
            data = ImageStore.Encode(image, format, encoderParameter);
            dataLength = data.Length;
            return Status(GdPictureStatus.OK);
        }

        public bool IsGrayscale(int imageId)
        {
            BitmapSource image = ImageStore.Get(imageId);
            Status(image == null ? GdPictureStatus.InvalidParameter : GdPictureStatus.OK);
            return image != null && ImageStore.IsGrayscale(image);
        }

        public void Dispose()
        {
        }

        #region barcodes (ZXing.Net)
        private List<string> Scan(int imageId, BarcodeFormat format, bool tryHarder)
        {
            BitmapSource image = ImageStore.Get(imageId);
            if (image == null)
            {
                Status(GdPictureStatus.InvalidParameter);
                return new List<string>();
            }
            var source = new RGBLuminanceSource(ImageStore.ToGray8(image), image.PixelWidth, image.PixelHeight, RGBLuminanceSource.BitmapFormat.Gray8);
            var reader = new BarcodeReaderGeneric
            {
                AutoRotate = tryHarder,
                Options = new DecodingOptions { PossibleFormats = new[] { format }, TryHarder = tryHarder }
            };
            Result[] results = reader.DecodeMultiple(source);
            if (results == null && !tryHarder)
            {
                // A quick pass that finds nothing is followed by a thorough one.
                reader.AutoRotate = true;
                reader.Options.TryHarder = true;
                results = reader.DecodeMultiple(source);
            }
            if (results == null && format == BarcodeFormat.DATA_MATRIX)
            {
                results = ScanRegions(source, reader);
            }
            Status(GdPictureStatus.OK);
            return results?.Select(r => r.Text).ToList() ?? new List<string>();
        }

        /// <summary>
        /// ZXing looks for a DataMatrix code from the centre of the image only, so each black region
        /// that white surrounds is read on its own, found from a grid of points.
        /// </summary>
        private static Result[] ScanRegions(LuminanceSource source, BarcodeReaderGeneric reader)
        {
            const int step = 20;
            BitMatrix image = new HybridBinarizer(source).BlackMatrix;
            var regions = new List<(int Left, int Top, int Right, int Bottom)>();
            var results = new List<Result>();
            for (int y = step / 2; y < image.Height - step / 2; y += step)
            {
                for (int x = step / 2; x < image.Width - step / 2; x += step)
                {
                    if (!BlackOnEachSide(image, x, y, 5) || regions.Exists(r => x >= r.Left && x <= r.Right && y >= r.Top && y <= r.Bottom))
                    {
                        continue;
                    }
                    ResultPoint[] corners = WhiteRectangleDetector.Create(image, 10, x, y)?.detect();
                    if (corners == null)
                    {
                        continue;
                    }
                    var region = (Left: (int)corners.Min(p => p.X), Top: (int)corners.Min(p => p.Y), Right: (int)corners.Max(p => p.X), Bottom: (int)corners.Max(p => p.Y));
                    regions.Add(region);
                    // The region is read with a white border, so that its centre is the image's.
                    int margin = Math.Max(region.Right - region.Left, region.Bottom - region.Top) / 4 + 4;
                    int left = Math.Max(0, region.Left - margin);
                    int top = Math.Max(0, region.Top - margin);
                    int right = Math.Min(image.Width, region.Right + margin);
                    int bottom = Math.Min(image.Height, region.Bottom + margin);
                    Result result = reader.Decode(source.crop(left, top, right - left, bottom - top));
                    if (result != null && !results.Exists(r => r.Text == result.Text))
                    {
                        results.Add(result);
                    }
                }
            }
            return results.Count > 0 ? results.ToArray() : null;
        }

        /// <summary>
        /// Whether each side of the square around the point holds black. Only from such a point
        /// inside a code does the square grow to the code's edges; from its edge it would grow
        /// out over the white around the code to what lies beyond.
        /// </summary>
        private static bool BlackOnEachSide(BitMatrix image, int x, int y, int half)
        {
            bool top = false, bottom = false, left = false, right = false;
            for (int i = -half; i <= half; i++)
            {
                top |= image[x + i, y - half];
                bottom |= image[x + i, y + half];
                left |= image[x - half, y + i];
                right |= image[x + half, y + i];
            }
            return top && bottom && left && right;
        }

        /// <summary>Reads linear barcodes (Code 128); with expectedCount 0 a slower, fuller search runs.</summary>
        public GdPictureStatus Barcode1DReaderDoScan(int imageId, Barcode1DReaderScanMode scanMode, Barcode1DReaderType types, bool checksum, int expectedCount)
        {
            // The types and checksum arguments are ignored here and only Code 128 is searched for,
            // whereas the library reads the symbologies flagged in types.
            _barcodes1D = Scan(imageId, BarcodeFormat.CODE_128, scanMode == Barcode1DReaderScanMode.BestQuality || expectedCount == 0);
            return _status;
        }

        public int Barcode1DReaderGetBarcodeCount()
        {
            return _barcodes1D.Count;
        }

        /// <summary>The value of barcode number (1-based).</summary>
        public string Barcode1DReaderGetBarcodeValue(int barcodeNo)
        {
            return barcodeNo >= 1 && barcodeNo <= _barcodes1D.Count ? _barcodes1D[barcodeNo - 1] : "";
        }

        public GdPictureStatus BarcodeDataMatrixReaderDoScan(int imageId, BarcodeDataMatrixReaderScanMode scanMode)
        {
            _barcodesDataMatrix = Scan(imageId, BarcodeFormat.DATA_MATRIX, scanMode == BarcodeDataMatrixReaderScanMode.BestQuality);
            return _status;
        }

        public int BarcodeDataMatrixReaderGetBarcodeCount()
        {
            return _barcodesDataMatrix.Count;
        }

        public string BarcodeDataMatrixReaderGetBarcodeValue(int barcodeNo)
        {
            return barcodeNo >= 1 && barcodeNo <= _barcodesDataMatrix.Count ? _barcodesDataMatrix[barcodeNo - 1] : "";
        }

        public GdPictureStatus BarcodeQRReaderDoScan(int imageId, BarcodeQRReaderScanMode scanMode)
        {
            _barcodesQR = Scan(imageId, BarcodeFormat.QR_CODE, scanMode == BarcodeQRReaderScanMode.BestQuality);
            return _status;
        }

        public int BarcodeQRReaderGetBarcodeCount()
        {
            return _barcodesQR.Count;
        }

        public string BarcodeQRReaderGetBarcodeValue(int barcodeNo)
        {
            return barcodeNo >= 1 && barcodeNo <= _barcodesQR.Count ? _barcodesQR[barcodeNo - 1] : "";
        }
        #endregion

        #region WIA (no scanner driver: no source is found or opened)
        /// <summary>
        /// Always 0 in this stub, unlike the library, which counts the WIA devices installed on the
        /// machine.
        /// </summary>
        public int WiaGetSourceCount()
        {
            return 0;
        }

        public string WiaGetSourceName(int sourceNo)
        {
            return "";
        }

        public string WiaGetSourceID(int sourceNo)
        {
            return "";
        }

        public WiaSourceType WiaGetSourceType(int sourceNo)
        {
            return WiaSourceType.Scanner;
        }

        public bool WiaOpenSource(string sourceId)
        {
            Status(GdPictureStatus.GenericError);
            return false;
        }

        public bool WiaIsDuplexAvailable()
        {
            return false;
        }

        public bool WiaHasFeeder()
        {
            return false;
        }

        public bool WiaHasFlatBed()
        {
            return false;
        }

        public bool WiaSelectFeeder(bool feeder)
        {
            return false;
        }

        public bool WiaSetImageIntent(WiaImageIntent intent)
        {
            return false;
        }

        public bool WiaSetHorizontalResolution(int dpi)
        {
            return false;
        }

        public bool WiaSetVerticalResolution(int dpi)
        {
            return false;
        }

        public bool WiaSetPaperSize(WiaPageSize pageSize)
        {
            return false;
        }

        public bool WiaEnableDuplex(bool duplex)
        {
            return false;
        }

        public bool WiaShowSetupDialogSource()
        {
            return false;
        }

        public int WiaAcquireToGdPictureImage()
        {
            Status(GdPictureStatus.GenericError);
            return 0;
        }

        public WiaStatus WiaGetLastError()
        {
            return WiaStatus.NoDevice;
        }

        public bool WiaCloseSource()
        {
            return true;
        }
        #endregion

        #region TWAIN (no scanner driver: no source is found or opened)
        /// <summary>
        /// Always 0 in this stub, unlike the library, which counts the TWAIN data sources installed
        /// on the machine.
        /// </summary>
        public int TwainGetSourceCount(IntPtr windowHandle)
        {
            return 0;
        }

        public string TwainGetSourceName(IntPtr windowHandle, int sourceNo)
        {
            return "";
        }

        public string TwainGetDefaultSourceName(IntPtr windowHandle)
        {
            return "";
        }

        public bool TwainOpenSource(IntPtr windowHandle, string sourceName)
        {
            Status(GdPictureStatus.GenericError);
            return false;
        }

        public bool TwainIsDeviceOnline()
        {
            return false;
        }

        public int TwainGetDuplexMode()
        {
            return 0;
        }

        public bool TwainHasFeeder()
        {
            return false;
        }

        public bool TwainHasFlatBed()
        {
            return false;
        }

        public bool TwainSelectFeeder(bool feeder)
        {
            return false;
        }

        public bool TwainEnableDuplex(bool duplex)
        {
            return false;
        }

        public bool TwainSetAutoFeed(bool autoFeed)
        {
            return false;
        }

        public bool TwainSetAutoScan(bool autoScan)
        {
            return false;
        }

        public bool TwainSetPixelType(TwainPixelType pixelType)
        {
            return false;
        }

        public bool TwainSetResolution(int dpi)
        {
            return false;
        }

        public bool TwainSetNoiseFilter(TwainNoiseFilterMode mode)
        {
            return false;
        }

        public bool TwainSetAutoBrightness(bool autoBrightness)
        {
            return false;
        }

        public bool TwainSetAutomaticDeskew(bool deskew)
        {
            return false;
        }

        public bool TwainSetHideUI(bool hide)
        {
            return false;
        }

        public int TwainAcquireToGdPictureImage(IntPtr windowHandle)
        {
            Status(GdPictureStatus.GenericError);
            return 0;
        }

        /// <summary>
        /// Always presession in this stub, whereas the library reports the state the TWAIN session
        /// has reached.
        /// </summary>
        public TwainStatus TwainGetState()
        {
            return TwainStatus.TWAIN_PRESESSION;
        }

        public bool TwainCloseSource()
        {
            return true;
        }
        #endregion
    }
}
