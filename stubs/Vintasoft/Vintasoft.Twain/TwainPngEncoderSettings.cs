// Stand-in for VintaSoft TWAIN (Vintasoft.WpfTwain.ImageEncoders): the PNG settings for saving a scanned image.
namespace Vintasoft.WpfTwain.ImageEncoders
{
    public class TwainPngEncoderSettings
    {
    }
}
