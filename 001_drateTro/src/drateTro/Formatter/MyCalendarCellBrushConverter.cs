/*
 * Supplies the background brush for one half of a calendar day cell. The converter parameter picks
 * the half: true for the morning colour, false for the afternoon colour. The bound
 * DataFehlzeitenKalenderTag holds the colour text for each half. When the matching
 * IsFehlzeit...Beantragt flag is set, the colour is drawn as diagonal stripes from GetBrushStriped
 * instead of a solid fill. A non-bool parameter, another value type or a blank colour gives a
 * transparent brush.
 */
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.Formatter
{
    public class MyCalendarCellBrushConverter : IValueConverter
    {
        #region Methoden - IValueConverter


        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( parameter is bool )
            {
                bool vormittags = (bool)parameter;
                if( value is DataFehlzeitenKalenderTag tag )
                {
                    // WPF's BrushConverter reads named colours and hex forms such as "#FF0000".
                    // Colour text it cannot read raises an exception out of Convert.
                    BrushConverter converter = new BrushConverter();
                    // Only the requested half is checked. A blank colour there falls through to
                    // Transparent even when the other half has a colour.
                    if( vormittags && !string.IsNullOrWhiteSpace( tag.FarbeVormittags ) )
                    {
                        Brush brush = (Brush)converter.ConvertFromString( tag.FarbeVormittags );
                        if( tag.IsFehlzeitVormittagBeantragt )
                        {
                            brush = GetBrushStriped( brush );
                        }
                        return brush;
                    }
                    if( !vormittags && !string.IsNullOrWhiteSpace( tag.FarbeNachmittags ) )
                    {
                        Brush brush = (Brush)converter.ConvertFromString( tag.FarbeNachmittags );

                        if( tag.IsFehlzeitNachmittagBeantragt )
                        {
                            brush = GetBrushStriped( brush );
                        }
                        return brush;
                    }
                }
            }
            return Brushes.Transparent;
        }

        /// <summary>
        /// Returns null, because a brush cannot be turned back into a day.
        /// </summary>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            return null;
        }

        #endregion Methoden - IValueConverter

        /// <summary>
        /// Builds a tiled DrawingBrush. Viewbox and Viewport are both 2 by 2 in absolute units, so
        /// each tile holds one horizontal line of thickness 1 along its top edge in the given
        /// brush, and the rest of the tile stays transparent. Tiling repeats the line every 2
        /// units. The 45 degree RotateTransform tilts these bands into diagonal stripes.
        /// </summary>
        private Brush GetBrushStriped( Brush brushSolid )
        {
            double penDicke = 1d;
            double winkel = 45d;

            DrawingBrush brush = new DrawingBrush();

            GeometryGroup lines = new GeometryGroup();
            lines.Children.Add( new LineGeometry( new System.Windows.Point( 0d, 0d ), new System.Windows.Point( 2d, 0d ) ) );

            Pen penSolid = new Pen();
            penSolid.Brush = brushSolid;
            penSolid.Thickness = penDicke;

            // Square caps extend the line by half its thickness beyond each end point.
            penSolid.StartLineCap = PenLineCap.Square;
            penSolid.EndLineCap = PenLineCap.Square;

            // A null fill brush means only the pen's stroke is drawn.
            GeometryDrawing drawingStriped = new GeometryDrawing(null, penSolid, lines);

            brush.Drawing = drawingStriped;
            brush.Viewbox = new System.Windows.Rect( 0, 0, 2, 2 );
            brush.ViewboxUnits = BrushMappingMode.Absolute;
            brush.Viewport = new System.Windows.Rect( 0, 0, 2, 2 );
            brush.ViewportUnits = BrushMappingMode.Absolute;
            brush.TileMode = TileMode.Tile;
            brush.Stretch = Stretch.UniformToFill;

            brush.Transform = new RotateTransform( winkel );

            return brush;
        }
    }
}
