// Stand-in for the PDF4NET library: page rendering is handed on to PDFtoImage (PDFium).
using System.IO;
using PDFtoImage;
using SkiaSharp;
using O2S.Components.PDF4NET.Rendering.RenderingSurfaces;

namespace O2S.Components.PDF4NET.Rendering
{
    public enum PDFPageImageFormat
    {
        Jpeg
    }

    public class PDFRendererSettings
    {
        public PDFRendererSettings(double dpiX, double dpiY)
        {
            DpiX = dpiX;
            DpiY = dpiY;
        }

        public double DpiX { get; set; }
        public double DpiY { get; set; }
        /// <summary>RGB value, 0xRRGGBB.</summary>
        public int BackgroundColor { get; set; }
        public PDFRenderingSurface RenderingSurface { get; set; }
    }

    /// <summary>Renders one page of a document into an image.</summary>
    public class PDFPageRenderer
    {
        private readonly PDFPage _page;

        public PDFPageRenderer(PDFPage page)
        {
            _page = page;
        }

        public T CreateRenderingSurface<T>(double dpiX, double dpiY) where T : PDFRenderingSurface, new()
        {
            return new T { DpiX = dpiX, DpiY = dpiY };
        }

        public void ConvertPageToImage(Stream stream, PDFPageImageFormat format, PDFRendererSettings settings)
        {
            int color = settings.BackgroundColor;
            var options = new RenderOptions
            {
                Dpi = (int)settings.DpiX,
                WithAnnotations = true,
                WithFormFill = true,
                BackgroundColor = new SKColor((byte)(color >> 16), (byte)(color >> 8), (byte)color)
            };
#pragma warning disable CA1416
            Conversion.SaveJpeg(stream, _page.Owner.ToBytes(), _page.Index, null, options);
#pragma warning restore CA1416
        }
    }
}

namespace O2S.Components.PDF4NET.Rendering.RenderingSurfaces
{
    /// <summary>Where a page is rendered to; the renderer keeps only its resolution.</summary>
    public abstract class PDFRenderingSurface
    {
        public double DpiX { get; set; }
        public double DpiY { get; set; }
    }

    /// <summary>A 24-bit RGB surface.</summary>
    public class PDFRgbRenderingSurface : PDFRenderingSurface
    {
    }
}
