/*
 * Loads image resources compiled into the drateTro assembly through WPF pack URIs. It hands them
 * on as a GdPicture image ID, a System.Drawing Image or TIFF bytes, and it turns byte arrays back
 * into frozen WPF image sources. Each loader re-encodes the resource as TIFF first, so the
 * consumer receives TIFF data whatever the resource's own format.
 */
using GdPicture14;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace drateTro.Global
{
    public static class MyImageExtensions
    {
        public static int GetGdPictureImage(this GdPictureImaging gdp, string resourceName)
        {
            // resourceName is appended to the component root of the drateTro assembly, so it must
            // be a path inside that assembly.
            var imageSource = new BitmapImage(new Uri("pack://application:,,,/drateTro;component/" + resourceName, UriKind.RelativeOrAbsolute));

            using (MemoryStream stream = new MemoryStream())
            {
                var tiffEncoder = new TiffBitmapEncoder();
                tiffEncoder.Frames.Add(BitmapFrame.Create(imageSource));
                tiffEncoder.Save(stream);
                // The stream must be rewound because Save leaves the position at the end of the
                // stream.
                stream.Position = 0;
                return gdp.CreateGdPictureImageFromStream(stream);
            }
        }

        public static Image GetImage(string resourceName)
        {
            var imageSource = new BitmapImage(new Uri("pack://application:,,,/drateTro;component/" + resourceName, UriKind.RelativeOrAbsolute));

            using (MemoryStream stream = new MemoryStream())
            {
                var tiffEncoder = new TiffBitmapEncoder();

                tiffEncoder.Frames.Add(BitmapFrame.Create(imageSource));
                tiffEncoder.Save(stream);
                stream.Position = 0;
                // GDI+ needs the source stream for the Image's whole lifetime, so a new Bitmap is
                // copied out before the stream is disposed.
                using (var image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }

        public static byte[] GetImageArray(string imageName)
        {
            byte[] binary;
            var bitmapFrame = BitmapFrame.Create(new Uri("pack://application:,,,/drateTro;component/" + imageName, UriKind.RelativeOrAbsolute));
            var encoder = new TiffBitmapEncoder();
            encoder.Frames.Add(bitmapFrame);

            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                binary = ms.ToArray();
            }
            return binary;
        }

        public static System.Windows.Media.ImageSource GetImageSource(this byte[] imageData)
        {
            // Null or empty data gives null rather than an exception.
            if (imageData == null || imageData.Length == 0) return null;
            var image = new BitmapImage();
            using (var mem = new MemoryStream(imageData))
            {
                mem.Position = 0;
                image.BeginInit();
                image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // With OnLoad, everything is decoded during EndInit, so the stream can be disposed
                // right after. Freeze then makes the image usable from other threads.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = null;
                image.StreamSource = mem;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }
    }
}
