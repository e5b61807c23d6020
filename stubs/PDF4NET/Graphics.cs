// Stand-in for the PDF4NET library: drawing is handed on to PDFsharp, TIFF frames are read by WPF.
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>Draws on one page; each call writes its content at once.</summary>
    public class PDFGraphics
    {
        private readonly PdfPage _page;

        internal PDFGraphics(PdfPage page)
        {
            _page = page;
        }

        /// <summary>Draws the image into the rectangle (points, from the top left corner).</summary>
        public void DrawImage(PDFImage image, double x, double y, double width, double height)
        {
            using (XGraphics gfx = XGraphics.FromPdfPage(_page, XGraphicsPdfPageOptions.Append))
            using (XImage xImage = image.CreateXImage())
            {
                gfx.DrawImage(xImage, x, y, width, height);
            }
        }
    }

    /// <summary>An image from encoded bytes (JPEG, PNG, BMP, ...).</summary>
    public class PDFImage
    {
        private readonly byte[] _data;

        protected PDFImage()
        {
        }

        private PDFImage(byte[] data)
        {
            _data = data;
        }

        public static PDFImage Load(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return new PDFImage(ms.ToArray());
            }
        }

        internal virtual XImage CreateXImage()
        {
            try
            {
                return XImage.FromStream(new MemoryStream(_data));
            }
            catch
            {
                // A format PDFsharp does not read is decoded by WPF and handed over as PNG.
                return XImage.FromStream(ToPng(_data));
            }
        }

        private static Stream ToPng(byte[] data)
        {
            return ToPng(BitmapFrame.Create(new MemoryStream(data), BitmapCreateOptions.None, BitmapCacheOption.OnLoad));
        }

        internal static Stream ToPng(BitmapSource frame)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(frame));
            var ms = new MemoryStream();
            encoder.Save(ms);
            ms.Position = 0;
            return ms;
        }
    }

    /// <summary>A multi-frame TIFF; drawing uses the active frame.</summary>
    public class PDFTiffImage : PDFImage
    {
        private readonly List<BitmapFrame> _frames = new List<BitmapFrame>();

        public PDFTiffImage(Stream stream)
        {
            var decoder = new TiffBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            _frames.AddRange(decoder.Frames);
        }

        public int FrameCount
        {
            get { return _frames.Count; }
        }

        public int ActiveFrame { get; set; }

        internal override XImage CreateXImage()
        {
            return XImage.FromStream(ToPng(_frames[ActiveFrame]));
        }
    }
}
