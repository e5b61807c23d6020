// Stand-in for Telerik UI for WPF: pie and cartesian charts with series and data points, drawn simply.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Telerik.Charting
{
    public enum ChartSeriesCombineMode
    {
        None,
        Cluster,
        Stack,
        Stack100
    }

    /// <summary>A value of a series; DataItem is the source item it came from.</summary>
    public abstract partial class DataPoint : INotifyPropertyChanged
    {
        private object label;

        public object DataItem { get; set; }

        public object Label
        {
            get => label;
            set
            {
                label = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Label)));
            }
        }

        public bool IsSelected { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    public partial class SingleValueDataPoint : DataPoint
    {
        private double value;

        public double Value
        {
            get => value;
            set
            {
                this.value = value;
                OnPropertyChanged(nameof(Value));
            }
        }
    }

    public partial class CategoricalDataPoint : SingleValueDataPoint
    {
        private object category;

        public object Category
        {
            get => category;
            set
            {
                category = value;
                OnPropertyChanged(nameof(Category));
            }
        }
    }

    public partial class PieDataPoint : SingleValueDataPoint
    {
        /// <summary>
        /// This stub never reads OffsetFromCenter, so every slice is drawn touching the centre;
        /// Telerik pulls a slice outward by this fraction of the radius.
        /// </summary>
        public double OffsetFromCenter { get; set; }
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    public enum PieChartLabelsDisplayMode
    {
        SpiderAligned
    }

    /// <summary>Tells RadPieChart to place the series labels outside the pie (see RadPieChart.SmartLabelsStrategy).</summary>
    public partial class PieChartSmartLabelsStrategy
    {
        public PieChartLabelsDisplayMode DisplayMode { get; set; }
    }

    /// <summary>Reads a value from a source item.</summary>
    [TypeConverter(typeof(DataPointBindingConverter))]
    public abstract partial class DataPointBinding
    {
        public abstract object GetValue(object instance);
    }

    public partial class PropertyNameDataPointBinding : DataPointBinding
    {
        public PropertyNameDataPointBinding()
        {
        }

        public PropertyNameDataPointBinding(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        public override object GetValue(object instance)
        {
            object value = instance;
            foreach (var part in (PropertyName ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
                value = value?.GetType().GetProperty(part)?.GetValue(value);
            return value;
        }
    }

    public partial class DataPointBindingConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => new PropertyNameDataPointBinding((string)value);
    }

    public struct AngleRange
    {
        public AngleRange(double startAngle, double sweepAngle)
        {
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
        }

        public double StartAngle { get; set; }

        public double SweepAngle { get; set; }
    }

    public partial class ChartSeriesLabelConnectorsSettings
    {
        public Style Style { get; set; }

        public double MinLength { get; set; }
    }

    public partial class ChartSelectionChangedEventArgs : RoutedEventArgs
    {
        public ChartSelectionChangedEventArgs(IList<DataPoint> addedPoints, IList<DataPoint> removedPoints)
        {
            AddedPoints = addedPoints;
            RemovedPoints = removedPoints;
        }

        public IList<DataPoint> AddedPoints { get; }

        public IList<DataPoint> RemovedPoints { get; }
    }

    /// <summary>A series: its points come from DataPoints or from ItemsSource through the bindings.</summary>
    public abstract partial class ChartSeries : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries), new PropertyMetadata(null, (d, e) => ((ChartSeries)d).OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));

        /// <summary>
        /// In this stub only RadPieChart reads ShowLabels. RadCartesianChart draws no point labels
        /// for bar or line series, whereas Telerik shows value labels for those series too.
        /// </summary>
        public static readonly DependencyProperty ShowLabelsProperty = DependencyProperty.Register(
            nameof(ShowLabels), typeof(bool), typeof(ChartSeries), new PropertyMetadata(false, (d, e) => ((ChartSeries)d).Invalidate()));

        public static readonly DependencyProperty ValueBindingProperty = DependencyProperty.Register(
            nameof(ValueBinding), typeof(DataPointBinding), typeof(ChartSeries), new PropertyMetadata(null, (d, e) => ((ChartSeries)d).Rebuild()));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool ShowLabels
        {
            get => (bool)GetValue(ShowLabelsProperty);
            set => SetValue(ShowLabelsProperty, value);
        }

        public DataPointBinding ValueBinding
        {
            get => (DataPointBinding)GetValue(ValueBindingProperty);
            set => SetValue(ValueBindingProperty, value);
        }

        public DataTemplate TrackBallInfoTemplate { get; set; }

        internal RadChartBase Chart { get; set; }

        internal abstract IEnumerable<SingleValueDataPoint> Points { get; }

        internal void Invalidate() => Chart?.InvalidateVisual();

        protected abstract SingleValueDataPoint CreatePoint(object item);

        protected abstract void ClearPoints();

        protected abstract void AddPoint(SingleValueDataPoint point);

        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldNotify)
                oldNotify.CollectionChanged -= Source_CollectionChanged;
            if (newValue is INotifyCollectionChanged newNotify)
                newNotify.CollectionChanged += Source_CollectionChanged;
            Rebuild();
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        protected void Rebuild()
        {
            if (ItemsSource == null)
            {
                Invalidate();
                return;
            }
            ClearPoints();
            foreach (var item in ItemsSource)
            {
                var point = CreatePoint(item);
                point.DataItem = item;
                var value = ValueBinding != null ? ValueBinding.GetValue(item) : item;
                point.Value = value == null ? 0d : Convert.ToDouble(value, CultureInfo.InvariantCulture);
                AddPoint(point);
            }
            Invalidate();
        }
    }

    public partial class PieSeries : ChartSeries
    {
        private readonly ObservableCollection<PieDataPoint> dataPoints = new ObservableCollection<PieDataPoint>();

        public PieSeries()
        {
            dataPoints.CollectionChanged += (s, e) => Invalidate();
        }

        public ObservableCollection<PieDataPoint> DataPoints => dataPoints;

        public DataPointBinding LabelBinding { get; set; }

        /// <summary>
        /// This stub never reads these settings. Its spider-aligned labels always get connector
        /// lines of its own, drawn with the Foreground, and Style and MinLength have no effect; in
        /// Telerik these settings give the connector lines their style.
        /// </summary>
        public ChartSeriesLabelConnectorsSettings LabelConnectorsSettings { get; set; }

        public double RadiusFactor { get; set; } = 0.9;

        public AngleRange AngleRange { get; set; } = new AngleRange(-90, 360);

        /// <summary>Styles of the slices in turn; a Fill setter gives the slice colour.</summary>
        public List<Style> SliceStyles { get; } = new List<Style>();

        internal override IEnumerable<SingleValueDataPoint> Points => dataPoints;

        protected override SingleValueDataPoint CreatePoint(object item) => new PieDataPoint { Label = LabelBinding?.GetValue(item) };

        protected override void ClearPoints() => dataPoints.Clear();

        protected override void AddPoint(SingleValueDataPoint point) => dataPoints.Add((PieDataPoint)point);
    }

    public partial class DoughnutSeries : PieSeries
    {
    }

    public abstract partial class CategoricalSeriesBase : ChartSeries
    {
        public static readonly DependencyProperty CategoryBindingProperty = DependencyProperty.Register(
            nameof(CategoryBinding), typeof(DataPointBinding), typeof(CategoricalSeriesBase), new PropertyMetadata(null, (d, e) => ((CategoricalSeriesBase)d).Rebuild()));

        private readonly ObservableCollection<CategoricalDataPoint> dataPoints = new ObservableCollection<CategoricalDataPoint>();

        protected CategoricalSeriesBase()
        {
            dataPoints.CollectionChanged += (s, e) => Invalidate();
        }

        public DataPointBinding CategoryBinding
        {
            get => (DataPointBinding)GetValue(CategoryBindingProperty);
            set => SetValue(CategoryBindingProperty, value);
        }

        public ObservableCollection<CategoricalDataPoint> DataPoints => dataPoints;

        public ChartSeriesCombineMode CombineMode { get; set; }

        public object StackGroupKey { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public string LegendTitle { get; set; }

        /// <summary>Picks the style of each bar; a Fill setter gives the bar colour.</summary>
        public StyleSelector DefaultVisualStyleSelector { get; set; }

        internal override IEnumerable<SingleValueDataPoint> Points => dataPoints;

        protected override SingleValueDataPoint CreatePoint(object item) => new CategoricalDataPoint { Category = CategoryBinding?.GetValue(item) };

        protected override void ClearPoints() => dataPoints.Clear();

        protected override void AddPoint(SingleValueDataPoint point) => dataPoints.Add((CategoricalDataPoint)point);
    }

    public partial class BarSeries : CategoricalSeriesBase
    {
    }

    public partial class LineSeries : CategoricalSeriesBase
    {
    }

    public abstract partial class Axis : Control
    {
        /// <summary>
        /// This stub draws neither axis title, and only the vertical axis LabelFormat is used for
        /// tick labels; Telerik draws the title beside its axis and formats the labels of either
        /// axis with LabelFormat.
        /// </summary>
        public string Title { get; set; }

        public string LabelFormat { get; set; }
    }

    public partial class LinearAxis : Axis
    {
        public double? Minimum { get; set; }

        public double? Maximum { get; set; }
    }

    public partial class CategoricalAxis : Axis
    {
    }

    public partial class DateTimeCategoricalAxis : CategoricalAxis
    {
    }

    public partial class ChartPalette
    {
        public List<Brush> GlobalEntries { get; } = new List<Brush>();
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Base of the charts: holds the series, draws them and reports clicked points as selection.</summary>
    public abstract partial class RadChartBase : Control
    {
        /// <summary>
        /// This stub never shows EmptyContent, so a chart with no points stays blank; Telerik shows
        /// this content in place of the plot when there is no data.
        /// </summary>
        public static readonly DependencyProperty EmptyContentProperty = DependencyProperty.Register(
            nameof(EmptyContent), typeof(object), typeof(RadChartBase), new PropertyMetadata(null));

        private static readonly Brush[] DefaultBrushes =
        {
            new SolidColorBrush(Color.FromRgb(0x1B, 0x9D, 0xDE)), new SolidColorBrush(Color.FromRgb(0x8E, 0xBC, 0x00)),
            new SolidColorBrush(Color.FromRgb(0xFF, 0x7A, 0x00)), new SolidColorBrush(Color.FromRgb(0xD1, 0x0E, 0x5C)),
            new SolidColorBrush(Color.FromRgb(0x77, 0x5E, 0xB4)), new SolidColorBrush(Color.FromRgb(0x3C, 0xB3, 0x71)),
            new SolidColorBrush(Color.FromRgb(0xF2, 0xC4, 0x00)), new SolidColorBrush(Color.FromRgb(0x8C, 0x8C, 0x8C)),
        };

        private readonly ObservableCollection<ChartSeries> series = new ObservableCollection<ChartSeries>();

        protected RadChartBase()
        {
            series.CollectionChanged += (s, e) =>
            {
                foreach (var item in series)
                    item.Chart = this;
                InvalidateVisual();
            };
            SnapsToDevicePixels = true;
        }

        public object EmptyContent
        {
            get => GetValue(EmptyContentProperty);
            set => SetValue(EmptyContentProperty, value);
        }

        public ChartPalette Palette { get; set; }

        public event EventHandler<ChartSelectionChangedEventArgs> SelectionChanged;

        protected ObservableCollection<ChartSeries> SeriesCore => series;

        protected Brush BrushAt(int index)
        {
            var entries = Palette?.GlobalEntries;
            return entries != null && entries.Count > 0 ? entries[index % entries.Count] : DefaultBrushes[index % DefaultBrushes.Length];
        }

        /// <summary>The brush of the Fill setter of a style, if it has one.</summary>
        protected static Brush FillOf(Style style)
        {
            for (var current = style; current != null; current = current.BasedOn)
            {
                foreach (var setter in current.Setters.OfType<Setter>())
                {
                    if (setter.Property?.Name == "Fill" || setter.Property?.Name == "Background")
                        return setter.Value as Brush;
                }
            }
            return null;
        }

        protected void RaiseSelection(DataPoint point)
        {
            point.IsSelected = true;
            SelectionChanged?.Invoke(this, new ChartSelectionChangedEventArgs(new List<DataPoint> { point }, new List<DataPoint>()));
        }

        protected FormattedText Text(string text, double size = 11) => new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), size, Foreground ?? Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
    }

    public partial class RadPieChart : RadChartBase
    {
        public static readonly DependencyProperty SmartLabelsStrategyProperty = DependencyProperty.Register(
            nameof(SmartLabelsStrategy), typeof(PieChartSmartLabelsStrategy), typeof(RadPieChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private readonly List<(PieDataPoint point, Geometry slice)> slices = new List<(PieDataPoint, Geometry)>();

        public ObservableCollection<ChartSeries> Series => SeriesCore;

        /// <summary>With a strategy the labels stand outside the pie, aligned in a column on either side and joined to their slices by lines.</summary>
        public PieChartSmartLabelsStrategy SmartLabelsStrategy
        {
            get => (PieChartSmartLabelsStrategy)GetValue(SmartLabelsStrategyProperty);
            set => SetValue(SmartLabelsStrategyProperty, value);
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            slices.Clear();
            dc.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(RenderSize));
            var pie = Series.OfType<PieSeries>().FirstOrDefault();
            var points = pie?.DataPoints.Where(p => p.Value > 0).ToList() ?? new List<PieDataPoint>();
            double total = points.Sum(p => p.Value);
            if (total <= 0)
                return;
            var center = new Point(RenderSize.Width / 2, RenderSize.Height / 2);
            bool spider = pie.ShowLabels && SmartLabelsStrategy?.DisplayMode == PieChartLabelsDisplayMode.SpiderAligned;
            var outsideLabels = new List<(FormattedText text, double angle)>();
            double radius = Math.Min(RenderSize.Width, RenderSize.Height) / 2 * (pie.RadiusFactor <= 0 ? 0.9 : pie.RadiusFactor) * (spider ? 0.7 : 1);
            double angle = pie.AngleRange.StartAngle;
            double range = pie.AngleRange.SweepAngle == 0 ? 360 : pie.AngleRange.SweepAngle;
            for (int i = 0; i < points.Count; i++)
            {
                double sweep = points[i].Value / total * range;
                Geometry slice;
                if (sweep >= 359.999)
                    slice = new EllipseGeometry(center, radius, radius);
                else
                {
                    var start = PointOnCircle(center, radius, angle);
                    var end = PointOnCircle(center, radius, angle + sweep);
                    var figure = new PathFigure { StartPoint = center, IsClosed = true };
                    figure.Segments.Add(new LineSegment(start, true));
                    figure.Segments.Add(new ArcSegment(end, new Size(radius, radius), 0, sweep > 180, SweepDirection.Clockwise, true));
                    slice = new PathGeometry(new[] { figure });
                }
                var sliceStyle = pie.SliceStyles.Count > 0 ? pie.SliceStyles[i % pie.SliceStyles.Count] : null;
                // DoughnutSeries is drawn here just like PieSeries, as full wedges with no hole;
                // Telerik's doughnut leaves its centre empty.
                dc.DrawGeometry(FillOf(sliceStyle) ?? BrushAt(i), new Pen(Background ?? Brushes.White, 1), slice);
                slices.Add((points[i], slice));
                if (spider)
                    outsideLabels.Add((Text(Convert.ToString(points[i].Label ?? points[i].Value, CultureInfo.CurrentCulture)), angle + sweep / 2));
                else if (pie.ShowLabels)
                {
                    var text = Text(Convert.ToString(points[i].Label ?? points[i].Value, CultureInfo.CurrentCulture));
                    var at = PointOnCircle(center, radius * 0.65, angle + sweep / 2);
                    dc.DrawText(text, new Point(at.X - text.Width / 2, at.Y - text.Height / 2));
                }
                angle += sweep;
            }
            DrawSpiderLabels(dc, center, radius, outsideLabels);
        }

        /// <summary>Right-side and left-side labels each run top to bottom in a column beside the pie, moved down where they would overlap.</summary>
        private void DrawSpiderLabels(DrawingContext dc, Point center, double radius, List<(FormattedText text, double angle)> labels)
        {
            var pen = new Pen(Foreground ?? Brushes.Black, 0.75);
            foreach (var right in new[] { true, false })
            {
                double nextTop = double.MinValue;
                var side = labels.Where(l => Math.Cos(l.angle * Math.PI / 180) >= 0 == right)
                    .Select(l => (l.text, edge: PointOnCircle(center, radius, l.angle)))
                    .OrderBy(l => l.edge.Y);
                foreach (var (text, edge) in side)
                {
                    double top = Math.Max(edge.Y - text.Height / 2, nextTop);
                    nextTop = top + text.Height;
                    double x = right ? center.X + radius + 16 : center.X - radius - 16;
                    var anchor = new Point(x, top + text.Height / 2);
                    dc.DrawLine(pen, edge, new Point(right ? x - 6 : x + 6, anchor.Y));
                    dc.DrawLine(pen, new Point(right ? x - 6 : x + 6, anchor.Y), anchor);
                    dc.DrawText(text, new Point(right ? x + 2 : x - 2 - text.Width, top));
                }
            }
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var position = e.GetPosition(this);
            var hit = slices.FirstOrDefault(s => s.slice.FillContains(position));
            if (hit.point != null)
                RaiseSelection(hit.point);
        }

        private static Point PointOnCircle(Point center, double radius, double degrees)
        {
            double rad = degrees * Math.PI / 180;
            return new Point(center.X + radius * Math.Cos(rad), center.Y + radius * Math.Sin(rad));
        }
    }

    [System.Windows.Markup.ContentProperty(nameof(Series))]
    public partial class RadCartesianChart : RadChartBase
    {
        public static readonly DependencyProperty HorizontalAxisProperty = DependencyProperty.Register(
            nameof(HorizontalAxis), typeof(Axis), typeof(RadCartesianChart), new PropertyMetadata(null));

        public static readonly DependencyProperty VerticalAxisProperty = DependencyProperty.Register(
            nameof(VerticalAxis), typeof(Axis), typeof(RadCartesianChart), new PropertyMetadata(null));

        private readonly List<(CategoricalDataPoint point, Rect bounds)> hits = new List<(CategoricalDataPoint, Rect)>();

        public ObservableCollection<ChartSeries> Series => SeriesCore;

        public Axis HorizontalAxis
        {
            get => (Axis)GetValue(HorizontalAxisProperty);
            set => SetValue(HorizontalAxisProperty, value);
        }

        public Axis VerticalAxis
        {
            get => (Axis)GetValue(VerticalAxisProperty);
            set => SetValue(VerticalAxisProperty, value);
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            hits.Clear();
            dc.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(RenderSize));
            var all = Series.OfType<CategoricalSeriesBase>().ToList();
            // Categories are compared as text in the current culture and kept in the order they
            // first appear. A DateTimeCategoricalAxis therefore neither sorts nor groups dates
            // here, whereas Telerik orders those categories by date.
            var categories = all.SelectMany(s => s.DataPoints).Select(p => Convert.ToString(p.Category, CultureInfo.CurrentCulture)).Distinct().ToList();
            if (categories.Count == 0)
                return;
            // Only bar series stack in this stub, and every stacked bar series goes into one
            // shared stack. StackGroupKey is ignored, and Stack100 adds up raw values as Stack
            // does. Telerik stacks line series too, keeps a separate stack for each StackGroupKey
            // and scales Stack100 to percentages.
            var stacked = all.OfType<BarSeries>().Where(s => s.CombineMode == ChartSeriesCombineMode.Stack || s.CombineMode == ChartSeriesCombineMode.Stack100).ToList();
            double max = 0, min = 0;
            foreach (var category in categories)
            {
                double stackPos = 0, stackNeg = 0;
                foreach (var s in all)
                {
                    foreach (var p in s.DataPoints.Where(p => Convert.ToString(p.Category, CultureInfo.CurrentCulture) == category))
                    {
                        if (stacked.Contains(s))
                        {
                            if (p.Value >= 0) stackPos += p.Value; else stackNeg += p.Value;
                        }
                        else
                        {
                            max = Math.Max(max, p.Value);
                            min = Math.Min(min, p.Value);
                        }
                    }
                }
                max = Math.Max(max, stackPos);
                min = Math.Min(min, stackNeg);
            }
            if (VerticalAxis is LinearAxis linear)
            {
                max = linear.Maximum ?? max;
                min = linear.Minimum ?? min;
            }
            if (max - min <= 0)
                max = min + 1;
            const double left = 50, bottom = 24, top = 8, right = 8;
            var plot = new Rect(left, top, Math.Max(1, RenderSize.Width - left - right), Math.Max(1, RenderSize.Height - top - bottom));
            var axisPen = new Pen(Brushes.Gray, 1);
            double Y(double v) => plot.Bottom - (v - min) / (max - min) * plot.Height;
            dc.DrawLine(axisPen, new Point(plot.Left, plot.Top), new Point(plot.Left, plot.Bottom));
            dc.DrawLine(axisPen, new Point(plot.Left, Y(0)), new Point(plot.Right, Y(0)));
            for (int t = 0; t <= 4; t++)
            {
                double v = min + (max - min) * t / 4;
                var label = Text(v.ToString(VerticalAxis?.LabelFormat ?? "N0", CultureInfo.CurrentCulture), 10);
                dc.DrawText(label, new Point(plot.Left - label.Width - 4, Y(v) - label.Height / 2));
            }
            double slot = plot.Width / categories.Count;
            for (int c = 0; c < categories.Count; c++)
            {
                var label = Text(categories[c], 10);
                dc.DrawText(label, new Point(plot.Left + slot * c + (slot - label.Width) / 2, plot.Bottom + 4));
            }
            var bars = all.OfType<BarSeries>().ToList();
            var clusters = bars.Where(b => !stacked.Contains(b)).ToList();
            int clusterCount = clusters.Count + (stacked.Count > 0 ? 1 : 0);
            double barWidth = clusterCount == 0 ? 0 : slot * 0.7 / clusterCount;
            for (int c = 0; c < categories.Count; c++)
            {
                double x0 = plot.Left + slot * c + slot * 0.15;
                int slotIndex = 0;
                foreach (var s in clusters)
                {
                    foreach (var p in s.DataPoints.Where(p => Convert.ToString(p.Category, CultureInfo.CurrentCulture) == categories[c]))
                    {
                        var rect = new Rect(new Point(x0 + barWidth * slotIndex, Y(Math.Max(0, p.Value))), new Point(x0 + barWidth * (slotIndex + 1), Y(Math.Min(0, p.Value))));
                        dc.DrawRectangle(FillOf(s.DefaultVisualStyleSelector?.SelectStyle(p, this)) ?? s.Fill ?? BrushAt(all.IndexOf(s)), null, rect);
                        hits.Add((p, rect));
                    }
                    slotIndex++;
                }
                double pos = 0, neg = 0;
                foreach (var s in stacked)
                {
                    foreach (var p in s.DataPoints.Where(p => Convert.ToString(p.Category, CultureInfo.CurrentCulture) == categories[c]))
                    {
                        double from = p.Value >= 0 ? pos : neg;
                        double to = from + p.Value;
                        if (p.Value >= 0) pos = to; else neg = to;
                        var rect = new Rect(new Point(x0 + barWidth * slotIndex, Y(Math.Max(from, to))), new Point(x0 + barWidth * (slotIndex + 1), Y(Math.Min(from, to))));
                        dc.DrawRectangle(FillOf(s.DefaultVisualStyleSelector?.SelectStyle(p, this)) ?? s.Fill ?? BrushAt(all.IndexOf(s)), null, rect);
                        hits.Add((p, rect));
                    }
                }
            }
            foreach (var s in all.OfType<LineSeries>())
            {
                var pen = new Pen(s.Stroke ?? BrushAt(all.IndexOf(s)), 2);
                Point? last = null;
                for (int c = 0; c < categories.Count; c++)
                {
                    var p = s.DataPoints.FirstOrDefault(d => Convert.ToString(d.Category, CultureInfo.CurrentCulture) == categories[c]);
                    if (p == null)
                        continue;
                    var at = new Point(plot.Left + slot * c + slot / 2, Y(p.Value));
                    if (last.HasValue)
                        dc.DrawLine(pen, last.Value, at);
                    hits.Add((p, new Rect(at.X - 4, at.Y - 4, 8, 8)));
                    last = at;
                }
            }
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var position = e.GetPosition(this);
            var hit = hits.FirstOrDefault(h => h.bounds.Contains(position));
            if (hit.point != null)
                RaiseSelection(hit.point);
        }
    }
}

namespace Telerik.Windows.Controls.Legend
{
    public partial class LegendItem
    {
        public string Title { get; set; }

        public Brush MarkerFill { get; set; }

        public Brush MarkerStroke { get; set; }

        /// <summary>
        /// RadLegend in this stub always draws a 12 by 12 rectangle as the marker and never reads
        /// MarkerGeometry; Telerik gives the marker the shape of this geometry.
        /// </summary>
        public Geometry MarkerGeometry { get; set; }

        public object Presenter { get; set; }

        public bool IsHovered { get; set; }
    }

    public partial class LegendItemCollection : ObservableCollection<LegendItem>
    {
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Legend: a row of coloured markers with titles.</summary>
    public partial class RadLegend : ItemsControl
    {
        public static readonly DependencyProperty ItemsProperty2 = DependencyProperty.Register(
            "Items", typeof(Legend.LegendItemCollection), typeof(RadLegend), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).ItemsSource = (IEnumerable)e.NewValue));

        public RadLegend()
        {
            var panel = new FrameworkElementFactory(typeof(WrapPanel));
            ItemsPanel = new ItemsPanelTemplate(panel);
            var root = new FrameworkElementFactory(typeof(StackPanel));
            root.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            root.SetValue(MarginProperty, new Thickness(0, 0, 12, 2));
            var marker = new FrameworkElementFactory(typeof(System.Windows.Shapes.Rectangle));
            marker.SetValue(WidthProperty, 12d);
            marker.SetValue(HeightProperty, 12d);
            marker.SetValue(MarginProperty, new Thickness(0, 0, 4, 0));
            marker.SetBinding(System.Windows.Shapes.Shape.FillProperty, new System.Windows.Data.Binding(nameof(Legend.LegendItem.MarkerFill)));
            marker.SetBinding(System.Windows.Shapes.Shape.StrokeProperty, new System.Windows.Data.Binding(nameof(Legend.LegendItem.MarkerStroke)));
            var title = new FrameworkElementFactory(typeof(TextBlock));
            title.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding(nameof(Legend.LegendItem.Title)));
            root.AppendChild(marker);
            root.AppendChild(title);
            ItemTemplate = new DataTemplate { VisualTree = root };
        }

        public new Legend.LegendItemCollection Items
        {
            get => (Legend.LegendItemCollection)GetValue(ItemsProperty2);
            set => SetValue(ItemsProperty2, value);
        }
    }
}
