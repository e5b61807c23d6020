/*
 * A rectangular annotation that gets the shared grip adorner when it is built; hit-testing and
 * drawing both use its normalized scaled bounds as a plain rectangle.
 */
using zendedor.Controls.Internal;
using System.Windows.Media;

namespace zendedor.Controls.PdfControl.Annotations
{
	public class MyBoxAnnotation : MyAnnotation
	{
		public MyBoxAnnotation(MyPdfControl pdfControl) : base(pdfControl)
		{
			this.Grips = new MyAnnotationGrips(this);
		}
		
		public override Geometry GeometryForHitest => new RectangleGeometry(this.ScaledBounds.Normalize());
		public override Geometry GeometryForRender => new RectangleGeometry(this.ScaledBounds.Normalize());
	}
}
