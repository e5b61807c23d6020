using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    ///     Konvertiert ein Byte-Array mit Bilddaten in eine
    ///     <see cref="ImageSource" /> für das Organigramm.
    /// </summary>
    /// <remarks>
    ///     Sind die Daten leer oder nicht lesbar, wird null zurückgegeben.
    /// </remarks>
    public class OrganigrammBildConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, non-byte-array values and empty arrays give no image.
            if (!(value is byte[] data) || data.Length < 1)
                return null;

            try
            {
                var img = new BitmapImage();
                img.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the MemoryStream is no longer
                // read afterwards.
                img.CacheOption = BitmapCacheOption.OnLoad; // Stream kann anschließend freigegeben werden.
                img.StreamSource = new MemoryStream(data);
                img.EndInit();
                // A frozen image can be used from threads other than the one that created it.
                img.Freeze(); // Cross-Thread-Sicherheit.
                return img;
            }
            catch (NotSupportedException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
