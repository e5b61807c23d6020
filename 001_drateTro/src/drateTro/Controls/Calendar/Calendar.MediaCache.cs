/*
 * Builds and caches frozen brushes and pens for the calendar drawing code. Brushes are keyed by
 * color and opacity, and pens by brush, thickness and line caps, so repeated requests return the
 * same shared instance. The color helpers derive new colors and fetch their brushes from the same
 * cache.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Media;

namespace drateTro.Controls.Calendar
{
    public static class MediaCache
    {
        public static Color? ColorFromString(string color)
        {
            if (string.IsNullOrWhiteSpace(color))
                return null;

            if (!(ColorConverter.ConvertFromString(color) is Color c))
                return null;

            return c;
        }

        public static Brush SolidBrushFromString(string color, byte? a = null)
        {
            var c = ColorFromString(color);
            if (c == null)
                return null;

            return c.Value.GetBrush(1, a);
        }

        /// <summary>
        /// Opacity is rounded to six decimals before it becomes part of the key, so values that
        /// differ only by rounding noise share one brush. Frozen brushes can be used from any
        /// thread.
        /// </summary>
        private static readonly ConcurrentDictionary<(Color color, double opacity), Brush> _brushes = new ConcurrentDictionary<(Color color, double opacity), Brush>();

        public static Brush GetBrush(this Color color, double opacity = 1d, byte? a = null)
        {
            opacity = Math.Round(opacity, 6);

            // Color is a struct passed by value, so overriding alpha changes only the local copy
            // used for the key.
            if (a != null)
                color.A = a.Value;

            return _brushes.GetOrAdd((color, opacity), c =>
            {
                var brush = new SolidColorBrush(c.color)
                {
                    Opacity = c.opacity
                };

                brush.Freeze();
                return brush;
            });
        }

        public static Brush MakeDarker(this Brush brush, double amount)
        {
            // Non-solid brushes and non-positive amounts come back unchanged. Otherwise alpha is
            // kept and the RGB channels are scaled by 1 - amount, so amount 0.25 turns R 200 into
            // 150. Amounts of 1 or more are capped at 0.999.
            if (!(brush is SolidColorBrush scbrush) || amount <= 0d)
                return brush;

            if (amount >= 1d)
                amount = 0.999;

            var color = scbrush.Color;
            var f = 1d - amount;

            return Color.FromArgb(color.A, Clamp(color.R, f), Clamp(color.G, f), Clamp(color.B, f)).GetBrush();
        }

        private static byte Clamp(byte v, double f)
        {
            var result = Math.Round(v * f);

            if (result < 0d)
                result = 0d;

            if (result > 255d)
                result = 255d;

            return (byte)result;
        }

        public static Brush MakeTransparent(this Brush brush, double opacity, bool set = false)
        {
            if (brush == null || opacity < 0d || opacity >= 1d || double.IsNaN(opacity) || !(brush is SolidColorBrush scbrush))
                return brush;

            var color = scbrush.Color;
            // With set false the existing alpha is scaled, so 200 at opacity 0.5 gives 100; with
            // set true it is taken from 255, giving 127 after truncation.
            color.A = (byte)((set ? 255 : (int)color.A) * opacity);

            return color.GetBrush();
        }

        private static readonly ConcurrentDictionary<(Brush brush, double thickness, PenLineCap start, PenLineCap end), Pen> _pens = new ConcurrentDictionary<(Brush brush, double thickness, PenLineCap start, PenLineCap end), Pen>();

        public static Pen GetPen(this Color color, double thickness, PenLineCap startLineCap = PenLineCap.Flat, PenLineCap endLineCap = PenLineCap.Flat)
        {
            return GetBrush(color).GetPen(thickness, startLineCap, endLineCap);
        }

        public static Pen GetPen(this Brush brush, double thickness, PenLineCap startLineCap = PenLineCap.Flat, PenLineCap endLineCap = PenLineCap.Flat, bool nullIfEmpty = true)
        {
            if (nullIfEmpty && (brush == null || thickness < 1e-6))
                return null;

            thickness = Math.Round(thickness, 6);

            // Brushes from GetBrush are shared instances, so pens for equal colors and settings
            // reach the same cache entry.
            return _pens.GetOrAdd((brush, thickness, startLineCap, endLineCap), c =>
            {
                var pen = new Pen(c.brush, c.thickness)
                {
                    StartLineCap = c.start,
                    EndLineCap = c.end
                };

                pen.Freeze();
                return pen;
            });
        }
    }
}
