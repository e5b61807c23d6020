using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace zendedor.PdfModel
{
    /// <summary>
    /// One page of an IMyPdfDocument; sizes are in device-independent pixels, PageSizeInMm in mm,
    /// rotations in degrees clockwise.
    /// </summary>
    public interface IMyPdfPage : INotifyPropertyChanged
    {
        IMyPdfDocument PdfDocument { get; }
        ImageSource PageImageSource { get; }
        int PageIndex { get; }
        int PageNumber { get; }
        Size PageSize { get; }
        Size PageSizeInMm { get; }
        int Rotation { get; set; }
        int PageRotation { get; set; }
        int EffectiveRotation { get; }
        Size GetRotatedPageSize(double zoom);
        System.IO.MemoryStream LoadPageImageStream();
    }
}
