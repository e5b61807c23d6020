/*
 * Base for annotations drawn as adorners over a UI element and tied to a MyPdfControl. Add and
 * Remove check Parent, so repeated calls do nothing, and both do nothing when no adorner layer
 * exists.
 */
using zendedor.Controls.Internal;
using System.Windows;
using System.Windows.Documents;

namespace zendedor.Controls.PdfControl.Annotations
{
	public abstract class PdfAnnotation : Adorner
	{
		protected PdfAnnotation(MyPdfControl pdfControl, UIElement adornedElement) : base(adornedElement)
		{
			this.PdfControl = pdfControl;
		}

		public MyPdfControl PdfControl { get; }

		public void Remove()
		{
			if (this.Parent == null)
				return;
			var al = AdornerLayer.GetAdornerLayer(this.AdornedElement);
			al?.Remove(this);
		}

		public void Add()
		{
			if (this.Parent != null)
				return;
			var al = AdornerLayer.GetAdornerLayer(this.AdornedElement);
			al?.Add(this);
		}
	}
}
