// Stand-in for the GdPicture.NET 14 library: images are held as WPF bitmaps under integer ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GdPicture14
{
    /// <summary>Images by id, as the library hands out ids instead of objects; 0 is no image.</summary>
    internal static class ImageStore
    {
        private static readonly Dictionary<int, BitmapSource> _images = new Dictionary<int, BitmapSource>();
        private static int _lastId;

        public static int Add(BitmapSource image)
        {
            if (image == null)
            {
                return 0;
            }
            if (image.CanFreeze)
            {
                image.Freeze();
            }
            int id = Interlocked.Increment(ref _lastId);
            lock (_images)
            {
                _images[id] = image;
            }
            return id;
        }

        public static BitmapSource Get(int id)
        {
            lock (_images)
            {
                return _images.TryGetValue(id, out BitmapSource image) ? image : null;
            }
        }

        public static bool Release(int id)
        {
            lock (_images)
            {
                return _images.Remove(id);
            }
        }

        /// <summary>Decodes the first frame of an encoded image (BMP, GIF, JPEG, PNG, TIFF).</summary>
        public static BitmapSource Decode(Stream stream)
        {
            // Decoding relies on the WPF codecs, so this stub reads only the formats Windows has
            // codecs for, unlike GdPicture, which reads many more formats itself.
            return BitmapFrame.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
        }

        /// <summary>All frames of an encoded image; a multi-page TIFF gives one per page.</summary>
        public static IList<BitmapFrame> DecodeFrames(Stream stream)
        {
            return BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames;
        }

        /// <summary>The image with the given resolution, so that its size in inches is right.</summary>
        public static BitmapSource WithDpi(BitmapSource image, double dpi)
        {
            if (Math.Abs(image.DpiX - dpi) < 0.5 && Math.Abs(image.DpiY - dpi) < 0.5)
            {
                return image;
            }
            var bgra = new FormatConvertedBitmap(image, PixelFormats.Bgra32, null, 0);
            int stride = bgra.PixelWidth * 4;
            var pixels = new byte[stride * bgra.PixelHeight];
            bgra.CopyPixels(pixels, stride, 0);
            return BitmapSource.Create(bgra.PixelWidth, bgra.PixelHeight, dpi, dpi, PixelFormats.Bgra32, null, pixels, stride);
        }

        public static byte[] Encode(BitmapSource image, DocumentFormat format, int jpegQuality = 90)
        {
            BitmapEncoder encoder;
            switch (format)
            {
                case DocumentFormat.DocumentFormatJPEG:
                    encoder = new JpegBitmapEncoder { QualityLevel = jpegQuality <= 0 ? 90 : jpegQuality };
                    break;
                case DocumentFormat.DocumentFormatTIFF:
                    encoder = new TiffBitmapEncoder();
                    break;
                case DocumentFormat.DocumentFormatBMP:
                    encoder = new BmpBitmapEncoder();
                    break;
                default:
                    // Any other format, such as GIF, is written as PNG bytes in this stub, unlike
                    // GdPicture, which encodes to the format it is asked for.
                    encoder = new PngBitmapEncoder();
                    break;
            }
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var ms = new MemoryStream())
            {
                encoder.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>The pixels as 8-bit luminance, row by row, for the barcode reader.</summary>
        public static byte[] ToGray8(BitmapSource image)
        {
            var gray = new FormatConvertedBitmap(image, PixelFormats.Gray8, null, 0);
            int stride = gray.PixelWidth;
            var pixels = new byte[stride * gray.PixelHeight];
            gray.CopyPixels(pixels, stride, 0);
            return pixels;
        }

        public static bool IsGrayscale(BitmapSource image)
        {
            PixelFormat format = image.Format;
            if (format == PixelFormats.Gray2 || format == PixelFormats.Gray4 || format == PixelFormats.Gray8 || format == PixelFormats.Gray16
                || format == PixelFormats.Gray32Float || format == PixelFormats.BlackWhite)
            {
                return true;
            }
            var bgra = new FormatConvertedBitmap(image, PixelFormats.Bgra32, null, 0);
            int stride = bgra.PixelWidth * 4;
            var pixels = new byte[stride * bgra.PixelHeight];
            bgra.CopyPixels(pixels, stride, 0);
            for (int i = 0; i < pixels.Length; i += 4)
            {
                if (pixels[i] != pixels[i + 1] || pixels[i] != pixels[i + 2])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
