// Stand-in for VintaSoft Barcode .NET (Vintasoft.Barcode): reads QR and EAN-13 codes from an image through ZXing.Net.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Vintasoft.Barcode.SymbologySubsets;
using ZXing;
using ZXing.Common;

namespace Vintasoft.Barcode
{
    [Flags]
    public enum BarcodeType
    {
        None = 0,
        QR = 1 << 0,
        EAN13 = 1 << 1
    }

    public enum BarcodeCharacteristics
    {
        NormalSizeBarcodes,
        SmallBarcodes,
        LargeBarcodes
    }

    public static class BarcodeGlobalSettings
    {
        /// <summary>Takes the registration data; the stand-in unlocks nothing with it.</summary>
        public static void RegisterBarcodeReader(string user, string email, string registrationCode) { }

        /// <summary>Takes the registration data; the stand-in unlocks nothing with it.</summary>
        public static void RegisterBarcodeWriter(string user, string email, string registrationCode) { }
    }

    public interface IBarcodeInfo
    {
        BarcodeType BarcodeType { get; }
        string Value { get; }
    }

    internal class BarcodeInfo : IBarcodeInfo
    {
        public BarcodeInfo(BarcodeType barcodeType, string value)
        {
            BarcodeType = barcodeType;
            Value = value;
        }

        public BarcodeType BarcodeType { get; }
        public string Value { get; }
    }

    public class ReaderSettings
    {
        public BarcodeType ScanBarcodeTypes { get; set; } = BarcodeType.None;
        /// <summary>QR-based subsets; their symbols are QR codes and are read with their raw text.</summary>
        public List<BarcodeSymbologySubset> ScanBarcodeSubsets { get; } = new List<BarcodeSymbologySubset>();
        /// <summary>ZXing's QR decoder tries mirrored symbols by itself, so this changes nothing.</summary>
        public bool SearchMirrored2DBarcodes { get; set; }
        public bool SearchDistortedDataMatrixBarcodes { get; set; }
        public bool SearchDistortedQRBarcodes { get; set; }
        /// <summary>
        /// Lowest confidence (0 to 100) of a result. ZXing returns only codes whose error
        /// correction or check digit holds, which count as 100.
        /// </summary>
        public int MinConfidence { get; set; }
        /// <summary>Most results that one image gives.</summary>
        public int ExpectedBarcodes { get; set; } = 1;
        public BarcodeCharacteristics BarcodeCharacteristics { get; set; } = BarcodeCharacteristics.NormalSizeBarcodes;
        /// <summary>Distance of the scanned lines; 1 scans every line (ZXing's TryHarder).</summary>
        public int ScanInterval { get; set; } = 5;
        /// <summary>The image is scaled by this factor before it is read.</summary>
        public float ImageScaleFactor { get; set; } = 1f;
    }

    /// <summary>Reads barcodes from an image stream (any format WPF decodes) with ZXing.Net.</summary>
    public class BarcodeReader : IDisposable
    {
        private BitmapSource _image;

        public ReaderSettings Settings { get; } = new ReaderSettings();

        public void SetImage(Stream stream)
        {
            var decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            _image = decoder.Frames[0];
        }

        public void ClearImage() => _image = null;

        public IBarcodeInfo[] ReadBarcodes()
        {
            if (_image == null)
                throw new InvalidOperationException("No image is set.");
            var formats = new List<BarcodeFormat>();
            if (Settings.ScanBarcodeTypes.HasFlag(BarcodeType.QR))
                formats.Add(BarcodeFormat.QR_CODE);
            if (Settings.ScanBarcodeTypes.HasFlag(BarcodeType.EAN13))
                formats.Add(BarcodeFormat.EAN_13);
            if (formats.Count == 0)
                return Array.Empty<IBarcodeInfo>();

            var reader = new BarcodeReaderGeneric
            {
                AutoRotate = true,
                Options = new DecodingOptions
                {
                    PossibleFormats = formats,
                    TryHarder = Settings.ScanInterval <= 1
                                || Settings.BarcodeCharacteristics == BarcodeCharacteristics.SmallBarcodes
                                || Settings.SearchDistortedQRBarcodes
                                || Settings.SearchDistortedDataMatrixBarcodes
                }
            };

            BitmapSource image = new FormatConvertedBitmap(_image, PixelFormats.Bgra32, null, 0);
            double scale = Settings.ImageScaleFactor > 0 ? Settings.ImageScaleFactor : 1;
            if (scale != 1)
                image = new TransformedBitmap(image, new ScaleTransform(scale, scale));
            int width = image.PixelWidth, height = image.PixelHeight, stride = width * 4;
            var pixels = new byte[stride * height];
            image.CopyPixels(pixels, stride, 0);

            var results = new List<IBarcodeInfo>();
            var source = new RGBLuminanceSource(pixels, width, height, RGBLuminanceSource.BitmapFormat.BGRA32);
            foreach (var result in reader.DecodeMultiple(source) ?? Array.Empty<Result>())
            {
                var type = result.BarcodeFormat == BarcodeFormat.QR_CODE ? BarcodeType.QR : BarcodeType.EAN13;
                if (!results.Any(r => r.BarcodeType == type && r.Value == result.Text))
                    results.Add(new BarcodeInfo(type, result.Text));
            }
            return results.Take(Math.Max(Settings.ExpectedBarcodes, 1)).ToArray();
        }

        public void Dispose() => ClearImage();
    }
}
