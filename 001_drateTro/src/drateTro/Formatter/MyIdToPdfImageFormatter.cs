/*
 * Shows a small PDF icon for a non-empty Guid and nothing otherwise. The icon reaches the binding
 * as JPEG-encoded bytes read from an application resource.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace drateTro.Formatter
{
    public class MyIdToPdfImageFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives an empty string, while an empty Guid or a non-Guid value gives
            // null.
            if (value == default) return "";
            if (value is Guid guidValue)
            {
                if (guidValue != Guid.Empty)
                {
                    return GetImage("acrobat16.png");
                }
                else
                {
                    return default;
                }
            }

            return default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Guid.Empty;
        }

        private static byte[] GetImage(string imageName)
        {
            byte[] bImage;


            // The pack URI points at the Images16 folder of the drateTro assembly, and the icon is
            // loaded and re-encoded on every call.
            BitmapFrame bitmapFrame =  BitmapFrame.Create(new Uri("pack://application:,,,/drateTro;component/Images16/" + imageName, UriKind.RelativeOrAbsolute));

            // JPEG has no alpha channel, so the bytes carry the PNG's pixels without transparency.
            var jpegBitmapEncoder = new JpegBitmapEncoder();
            jpegBitmapEncoder.Frames.Add(bitmapFrame);

            using (MemoryStream memoryStream = new MemoryStream())
            {
                jpegBitmapEncoder.Save(memoryStream);
                bImage = memoryStream.ToArray();
            }

            return bImage;
        }

    }
}
