/*
 * Helpers for Telerik pie charts: a slice style filled from a colour string, and a pie series
 * preset with labels and connectors.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;


namespace drateTro.TelerikExtensions
{
    public class MyPieChartExtensions
    {
        /// <summary>
        /// The colour string is parsed by the WPF BrushConverter (for example "#FF0000" or "Red");
        /// slices get a white outline with bevelled joins.
        /// </summary>
        public static Style CreateSliceStyleColor(string color) => new Style
        {
            TargetType = typeof(Path),
            Setters =
                {
                    new Setter(Shape.FillProperty, new BrushConverter().ConvertFrom(color)),
                    new Setter(Shape.StrokeLineJoinProperty, PenLineJoin.Bevel),
                    new Setter(Shape.StrokeProperty, Brushes.White)
                }
        };

        public static PieSeries CreatePieSeries0()
        {
            PieSeries p = new PieSeries();
            p.ShowLabels = true;
            p.LabelConnectorsSettings = new ChartSeriesLabelConnectorsSettings();
            // The slices start at -90 degrees and sweep the full 360.
            p.AngleRange = new AngleRange(-90, 360);
            return p;
        }
    }
}
