// Stand-in for the GdPicture.NET 14 library: annotations shown over a page of the viewer (coordinates in inches).
using System;
using System.Collections.Generic;
using GdPicture14.Annotations;

namespace GdPicture14
{
    /// <summary>The annotations of the page the viewer shows; the viewer draws each one added.</summary>
    public class AnnotationManager
    {
        private readonly List<Annotation> _annotations = new List<Annotation>();

        internal event Action Changed;

        internal IReadOnlyList<Annotation> Annotations
        {
            get { return _annotations; }
        }

        public AnnotationLine AddLineAnnot(System.Drawing.Color color, float startLeft, float startTop, float endLeft, float endTop)
        {
            return Add(new AnnotationLine(color, startLeft, startTop, endLeft, endTop));
        }

        /// <summary>Shows the image (by id) in the rectangle; the image is copied, so it may be released.</summary>
        public AnnotationEmbeddedImage AddEmbeddedImageAnnot(int imageId, float left, float top, float width, float height)
        {
            return Add(new AnnotationEmbeddedImage(ImageStore.Get(imageId), left, top, width, height));
        }

        private T Add<T>(T annotation) where T : Annotation
        {
            annotation.Changed = () => Changed?.Invoke();
            _annotations.Add(annotation);
            Changed?.Invoke();
            return annotation;
        }
    }
}

namespace GdPicture14.Annotations
{
    public abstract class Annotation
    {
        private bool _canSelect = true;

        internal Action Changed { get; set; }

        public bool CanSelect
        {
            get { return _canSelect; }
            set { _canSelect = value; Changed?.Invoke(); }
        }
    }

    public class AnnotationLine : Annotation
    {
        private float _borderWidth = 0.01f;

        internal AnnotationLine(System.Drawing.Color color, float startLeft, float startTop, float endLeft, float endTop)
        {
            BorderColor = color;
            StartLeft = startLeft;
            StartTop = startTop;
            EndLeft = endLeft;
            EndTop = endTop;
        }

        public System.Drawing.Color BorderColor { get; }
        public float StartLeft { get; }
        public float StartTop { get; }
        public float EndLeft { get; }
        public float EndTop { get; }

        /// <summary>Line width in inches.</summary>
        public float BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; Changed?.Invoke(); }
        }
    }

    public class AnnotationEmbeddedImage : Annotation
    {
        private System.Drawing.Color _fillColor = System.Drawing.Color.Transparent;

        internal AnnotationEmbeddedImage(System.Windows.Media.Imaging.BitmapSource image, float left, float top, float width, float height)
        {
            Image = image;
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        internal System.Windows.Media.Imaging.BitmapSource Image { get; }
        public float Left { get; }
        public float Top { get; }
        public float Width { get; }
        public float Height { get; }

        /// <summary>Background of the rectangle behind the image.</summary>
        public System.Drawing.Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; Changed?.Invoke(); }
        }
    }
}
