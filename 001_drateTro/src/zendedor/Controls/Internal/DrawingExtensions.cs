/*
 * Extension helpers for WPF geometry: centering, scaling, inflating, aligning and rounding Rect
 * and Size values, measuring Thickness, and converting between pixels at a given DPI, millimetres
 * and points. Rect and Size are structs, so each method edits its own copy and returns it, and the
 * caller's value changes only if it assigns the result. Most methods return an empty input
 * unchanged or as the matching Empty value instead of computing with its infinite or negative
 * dimensions.
 */
using System;
using System.Linq;
using System.Windows;

namespace zendedor.Controls.Internal
{
	internal static class DrawingExtensions
	{
		public static Point CenterOf(this Rect rect)
		{
			// An empty rect has no centre, so the origin is returned instead.
			if (rect.IsEmpty) {
				return new Point(0, 0);
			}

			return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}

		public static Rect CenterAtPoint(this Rect rect, Point center)
		{
			if (rect.IsEmpty) {
				return Rect.Empty;
			}

			// Keeps the size and moves the rect so center becomes its midpoint, e.g. a 10x4 rect
			// centred at (5,5) starts at (0,3).
			return new Rect(center.X - rect.Width / 2, center.Y - rect.Height / 2, rect.Width, rect.Height);
		}

		public static Size Scale(this Size size, double scale)
		{
			if (size.IsEmpty) {
				return Size.Empty;
			}

			return new Size(size.Width * scale, size.Height * scale);
		}

		public static Size Scale(this Size size, double scaleX, double scaleY)
		{
			if (size.IsEmpty) {
				return Size.Empty;
			}

			return new Size(size.Width * scaleX, size.Height * scaleY);
		}

		public static Rect Scale(this Rect rect, double scale)
		{
			if (rect.IsEmpty) {
				return Rect.Empty;
			}

			// Rect's own Scale method multiplies the location as well as the size: (10,10,20,20)
			// scaled by 2 gives (20,20,40,40).
			rect.Scale(scale, scale);

			return rect;
		}

		public static double Area(this Rect rect)
		{
			if (rect.IsEmpty) {
				return 0;
			}

			return rect.Width * rect.Height;
		}

		public static Rect Inflate(this Rect rect, Thickness thickness)
		{
			if (rect.IsEmpty) {
				return Rect.Empty;
			}

			return Inflate(rect, thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
		}

		public static Rect Deflate(this Rect rect, Thickness thickness)
		{
			if (rect.IsEmpty) {
				return Rect.Empty;
			}

			return Deflate(rect, thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
		}
		
		public static Rect Deflate(this Rect r, double left, double top, double right, double bottom)
		{
			if (r.IsEmpty) {
				return r;
			}

			// Shrinks by each edge and clamps the size at zero, while the origin still moves by
			// left and top: (0,0,10,10) deflated by 2 on every side gives (2,2,6,6).
			var newWidth = Math.Max(0.0, r.Width - left - right);
			var newHeight = Math.Max(0.0, r.Height - top - bottom);

			r.X += left;
			r.Width = newWidth;
			r.Y += top;
			r.Height = newHeight;

			return r;
		}

		public static Rect Inflate(this Rect r, double left, double top, double right, double bottom)
		{
			if (r.IsEmpty) {
				return r;
			}

			// Negative amounts shrink the rect, and the size is clamped at zero as in Deflate.
			var newWidth = Math.Max(0.0, r.Width + left + right);
			var newHeight = Math.Max(0.0, r.Height + top + bottom);

			r.X -= left;
			r.Width = newWidth;
			r.Y -= top;
			r.Height = newHeight;

			return r;
		}

		public static Rect Align(this Rect r, Point center, HorizontalAlignment? hAlignment = null, VerticalAlignment? vAlignment = null)
		{
			if (r.IsEmpty) {
				return r;
			}

			if (hAlignment.HasValue) {
				switch (hAlignment.Value) {
					case HorizontalAlignment.Left:
						r.X = center.X;
						break;
					case HorizontalAlignment.Right:
						r.X = center.X + r.Width / 2;
						break;
					case HorizontalAlignment.Center:
						// Center places the rect's midpoint on the point, and Left puts its left
						// edge on it.
						r.X = center.X - r.Width / 2;
						break;
				}
			}

			if (vAlignment.HasValue) {
				switch (vAlignment.Value) {
					case VerticalAlignment.Top:
						r.Y = center.Y;
						break;
					case VerticalAlignment.Bottom:
						r.Y = center.Y + r.Height / 2;
						break;
					case VerticalAlignment.Center:
						r.Y = center.Y - r.Height / 2;
						break;
				}
			}

			return r;
		}

		public static Rect Align(this Rect r, Rect rOuter, HorizontalAlignment? hAlignment = null, VerticalAlignment? vAlignment = null)
		{
			if (r.IsEmpty || rOuter.IsEmpty) {
				return r;
			}

			if (hAlignment.HasValue) {
				switch (hAlignment.Value) {
					case HorizontalAlignment.Left:
						r.X = rOuter.Left;
						break;
					case HorizontalAlignment.Right:
						r.X = rOuter.Right - r.Width;
						break;
					case HorizontalAlignment.Center:
						// Centres inside the outer rect: an outer left of 0 and width of 100 with
						// a 40-wide rect gives X 30.
						r.X = rOuter.Left + (rOuter.Width - r.Width) / 2;
						break;
				}
			}

			if (vAlignment.HasValue) {
				switch (vAlignment.Value) {
					case VerticalAlignment.Top:
						r.Y = rOuter.Top;
						break;
					case VerticalAlignment.Bottom:
						r.Y = rOuter.Bottom - r.Height;
						break;
					case VerticalAlignment.Center:
						r.Y = rOuter.Top + (rOuter.Height - r.Height) / 2;
						break;
				}
			}

			return r;
		}

		public static Rect Normalize(this Rect r)
		{
			if (!r.IsEmpty) {
				r.X = 0;
				r.Y = 0;
			}

			return r;
		}

		public static Rect Round(this Rect r, int decimals)
		{
			if (r.IsEmpty) {
				return r;
			}

			// Position uses the default to-even rounding while size rounds away from zero, so 2.5
			// becomes 2 for X but 3 for Width.
			r.X = Math.Round(r.X, decimals);
			r.Y = Math.Round(r.Y, decimals);
			r.Width = Math.Round(r.Width, decimals, MidpointRounding.AwayFromZero);
			r.Height = Math.Round(r.Height, decimals, MidpointRounding.AwayFromZero);

			return r;
		}

		public static bool IsEmpty(this Thickness thickness)
		{
			// Counts as empty when both the horizontal and the vertical sums are under 0.001 in
			// absolute value.
			return thickness.Width() < 0.001 && thickness.Height() < 0.001;
		}

		public static double Height(this Thickness thickness)
		{
			return Math.Abs(thickness.Top + thickness.Bottom);
		}

		public static double Width(this Thickness thickness)
		{
			return Math.Abs(thickness.Left + thickness.Right);
		}

		public static Thickness DpiToMm(this Thickness thickness, double dpi = 96)
		{
			return new Thickness(DpiToMm(thickness.Left, dpi), DpiToMm(thickness.Top, dpi), DpiToMm(thickness.Right, dpi), DpiToMm(thickness.Bottom, dpi));
		}

		public static Thickness MmToDpi(this Thickness thickness, double dpi = 96)
		{
			return new Thickness(MmToDpi(thickness.Left, dpi), MmToDpi(thickness.Top, dpi), MmToDpi(thickness.Right, dpi), MmToDpi(thickness.Bottom, dpi));
		}

		public static Rect DpiToMm(this Rect rect)
		{
			if (rect.IsEmpty) {
				return Rect.Empty;
			}

			// Uses the default 96 DPI, as this overload takes no dpi argument.
			return new Rect(DpiToMm(rect.Left), DpiToMm(rect.Top), DpiToMm(rect.Width), DpiToMm(rect.Height));
		}

		public static Rect MmToDpi(this Rect rect, double dpi = 96)
		{
			if (rect.IsEmpty) {
				return Rect.Empty;
			}

			return new Rect(MmToDpi(rect.Left, dpi), MmToDpi(rect.Top, dpi), MmToDpi(rect.Width, dpi), MmToDpi(rect.Height, dpi));
		}

		public static Size DpiToMm(this Size size)
		{
			if (size.IsEmpty) {
				return Size.Empty;
			}

			return new Size(DpiToMm(size.Width), DpiToMm(size.Height));
		}

		public static Size MmToDpi(this Size size, double dpi = 96)
		{
			if (size.IsEmpty) {
				return Size.Empty;
			}

			return new Size(MmToDpi(size.Width, dpi), MmToDpi(size.Height, dpi));
		}

		public static double MmToDpi(double mm, double dpi = 96)
		{
			// NaN and infinite values pass through, so unbounded sizes survive conversion.
			if (double.IsNaN(mm) || double.IsInfinity(mm)) {
				return mm;
			}

			// There are 25.4 mm per inch, so 25.4 mm at 96 DPI gives 96 pixels.
			return mm * dpi / 25.4;
		}

		public static double DpiToMm(double px, double dpi = 96)
		{
			if (double.IsNaN(px) || double.IsInfinity(px)) {
				return px;
			}

			return px * 25.4 / dpi;
		}

		public static double PointToMm(double pt)
		{
			// Points are 1/72 inch, so 72 pt gives 25.4 mm.
			return DpiToMm(pt, 72);
		}

		public static double MmToPoint(this double mm)
		{
			return MmToDpi(mm, 72);
		}

		public static Rect RectFromLTRB(Point p1, Point p2)
		{
			// Swaps coordinates so any two opposite corners give a non-negative size: (10,5) and
			// (2,8) give X 2, Y 5, width 8 and height 3.
			if (p1.X > p2.X) {
				var h = p1.X;
				p1.X = p2.X;
				p2.X = h;
			}

			if (p1.Y > p2.Y) {
				var h = p1.Y;
				p1.Y = p2.Y;
				p2.Y = h;
			}

			return new Rect(p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y);
		}

		public static Rect GetZeroSizeEmpty(this Rect rect)
		{
			// An empty rect becomes a zero-size rect at its Location, and non-empty rects are
			// returned unchanged.
			if (rect.Size.IsEmpty) {
				return new Rect(rect.Location, new Size());
			}
			else if (rect.IsEmpty) {
				return new Rect();
			}

			return rect;
		}

		public static System.Drawing.Rectangle ToRectangle(this Rect rect)
		{
			if (rect.IsEmpty) {
				return System.Drawing.Rectangle.Empty;
			}

			// Rounds to whole units first so the int casts do not just truncate, e.g. a width of
			// 2.5 becomes 3 rather than 2.
			rect = rect.Round(0);

			return new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
		}
	}
}
