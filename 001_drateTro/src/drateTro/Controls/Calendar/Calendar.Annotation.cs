/*
 * Draws per-day annotations inside calendar day buttons. When loaded, DayAnnotationControl fills
 * any unset Button and MyCalendar from its visual ancestors. On each relevant change it looks up
 * the day's DayAnnotation and pushes it, with the calendar and button content, into a reusable
 * DayAnnotationContent. Change notices from that content arrive through
 * OnAnnotationContentPropertyChanged, which copies its Visual, Border and AGroup into the
 * control's own properties. AGroup goes to the templated DayAnnotationGeometryPresenter, which
 * hands its size to DayAnnotationGeometryDrawingGroup.Draw. The counters _updating and
 * _disableMeasure block re-entrant updates and batch layout invalidation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using drateTro.Controls.Calendar.Model;

namespace drateTro.Controls.Calendar
{
    public class DayAnnotationControl : ContentControl
    {
        /// <summary>
        /// Each change of AGroup is pushed to the template presenter and invalidates layout unless
        /// _disableMeasure is above zero.
        /// </summary>
        public readonly static DependencyProperty AGroupProperty = DependencyProperty.Register(nameof(AGroup), typeof(DayAnnotationGeometryDrawingGroup), typeof(DayAnnotationControl));
        /// <summary>
        /// A change of Border invalidates measure, arrange and rendering through
        /// UpdateBorderVisual(true), unless _disableMeasure is above zero.
        /// </summary>
        public readonly static DependencyProperty BorderProperty = DependencyProperty.Register(nameof(Border), typeof(DrawingGroup), typeof(DayAnnotationControl));
        /// <summary>
        /// Kept equal to AnnotationContent.Visual, and a change runs UpdateVisual.
        /// </summary>
        public readonly static DependencyProperty ChildProperty = DependencyProperty.Register(nameof(Child), typeof(DrawingGroup), typeof(DayAnnotationControl));

        /// <summary>
        /// The hosting day button, whose DataContextChanged event is followed to refresh the
        /// annotation.
        /// </summary>
        public readonly static DependencyProperty ButtonProperty = DependencyProperty.Register(nameof(Button), typeof(CalendarButton), typeof(DayAnnotationControl));
        public readonly static DependencyProperty AnnotationContentProperty = DependencyProperty.Register(nameof(AnnotationContent), typeof(DayAnnotationContent), typeof(DayAnnotationControl));
        /// <summary>
        /// Source of annotations: GetDayAnnotation supplies the annotation for a date, and
        /// AnnotationsChanged drives refreshes.
        /// </summary>
        public readonly static DependencyProperty MyCalendarProperty = DependencyProperty.Register(nameof(MyCalendar), typeof(MyCalendar), typeof(DayAnnotationControl));
        public readonly static DependencyProperty AnnotationProperty = DependencyProperty.Register(nameof(Annotation), typeof(DayAnnotation), typeof(DayAnnotationControl));

        /// <summary>
        /// Depth counter for Update. Update sets Annotation and AnnotationContent itself, and the
        /// guarded property-change branches skip their own Update call while this is above zero,
        /// which stops recursion.
        /// </summary>
        private int _updating = 0;
        /// <summary>
        /// Nesting counter that suppresses layout invalidation while several properties are set in
        /// a row; whoever brings it back to zero invalidates once.
        /// </summary>
        private int _disableMeasure = 0;

        /// <summary>
        /// Stays null until OnApplyTemplate runs, and also when the template lacks the part; in
        /// that case AGroup is not shown.
        /// </summary>
        private DayAnnotationGeometryPresenter _aPresenter = null;

        public DayAnnotationControl()
        {
            // Only Loaded is attached at first; OnLoaded and OnUnloaded swap the two handlers, so
            // each load into the tree runs the lookup once.
            Loaded += OnLoaded;
        }


        public DayAnnotation Annotation
        {
            get => (DayAnnotation)GetValue(AnnotationProperty);
            set => SetValue(AnnotationProperty, value);
        }

        public MyCalendar MyCalendar
        {
            get => (MyCalendar)GetValue(MyCalendarProperty);
            set => SetValue(MyCalendarProperty, value);
        }

        public DayAnnotationContent AnnotationContent
        {
            get => (DayAnnotationContent)GetValue(AnnotationContentProperty);
            set => SetValue(AnnotationContentProperty, value);
        }

        public DrawingGroup Child
        {
            get => (DrawingGroup)GetValue(ChildProperty);
            set => SetValue(ChildProperty, value);
        }

        public CalendarButton Button
        {
            get => (CalendarButton)GetValue(ButtonProperty);
            set => SetValue(ButtonProperty, value);
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no PART_APresenter, or has another type there, _aPresenter stays
            // null and the geometry group is not drawn.
            _aPresenter = GetTemplateChild("PART_APresenter") as DayAnnotationGeometryPresenter;

            UpdateVisual();
        }


        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Re-arms Loaded so that putting the control back into the tree repeats the ancestor
            // lookup and the refresh.
            Unloaded -= OnUnloaded;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Unloaded += OnUnloaded;
            Loaded -= OnLoaded;

            // Button and MyCalendar values that were set explicitly are kept; only missing ones
            // are filled from the nearest ancestor of that type.
            if (Button == null)
                Button = this.ParentOfType<CalendarButton>();

            if (MyCalendar == null)
                MyCalendar = this.ParentOfType<MyCalendar>();

            // Covers the case where both values were already set, so neither assignment above
            // caused a refresh.
            Update();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == ChildProperty)
            {
                UpdateVisual();
            }
            else if (e.Property == ButtonProperty)
            {
                if (e.OldValue is CalendarButton oldButton)
                {
                    oldButton.DataContextChanged -= OnButtonDataContextChanged;
                }

                // Skipped when reached from inside Update, to avoid re-entering it.
                if (_updating == 0)
                    Update();

                if (e.NewValue is CalendarButton newButton)
                {
                    // Removing the handler before adding it keeps a single subscription, even if
                    // the same button is assigned again.
                    newButton.DataContextChanged -= OnButtonDataContextChanged;
                    newButton.DataContextChanged += OnButtonDataContextChanged;
                }
            }
            else if (e.Property == AnnotationContentProperty)
            {
                if (e.OldValue is DayAnnotationContent oldContent)
                {
                    // The back-reference is cleared only if the old content still points at this
                    // control, so content already linked to another control is left alone.
                    if (oldContent.AnnotationControl == this)
                        oldContent.AnnotationControl = null;
                }

                if (_updating == 0)
                    Update();

                if (e.NewValue is DayAnnotationContent newContent)
                {
                    newContent.AnnotationControl = this;
                }

                // Child follows the current content's Visual; a null content clears it.
                Child = AnnotationContent?.Visual;
            }
            else if (e.Property == DataContextProperty)
            {
                // The DataContext is expected to be the button's CalendarButtonContent, whose Date
                // and ButtonType changes are followed through OnButtonContentPropertyChanged.
                if (e.OldValue is CalendarButtonContent oldContent)
                    oldContent.PropertyChanged -= OnButtonContentPropertyChanged;

                if (e.NewValue is CalendarButtonContent newContent)
                {
                    newContent.PropertyChanged -= OnButtonContentPropertyChanged;
                    newContent.PropertyChanged += OnButtonContentPropertyChanged;
                }

                // Unlike the guarded branches, this branch and the MyCalendar branch call Update
                // unconditionally.
                Update();
            }
            else if (e.Property == MyCalendarProperty)
            {
                if (e.OldValue is MyCalendar oldCalendar)
                    oldCalendar.AnnotationsChanged -= OnAnnotationsChanged;

                if (e.NewValue is MyCalendar newCalendar)
                {
                    newCalendar.AnnotationsChanged -= OnAnnotationsChanged;
                    newCalendar.AnnotationsChanged += OnAnnotationsChanged;
                }

                Update();
            }
            else if (e.Property == AnnotationProperty)
            {
                if (_updating == 0)
                    Update();
            }
            else if (e.Property == System.Windows.Controls.Primitives.Selector.IsSelectionActiveProperty)
            {
                if (_updating == 0)
                    Update();
            }
            else if (e.Property == BorderProperty)
            {
                UpdateBorderVisual(true);
            }
            else if (e.Property == AGroupProperty)
            {
                UpdateAPresenter(true);
            }
        }

        private void UpdateVisual()
        {
            // UpdateBorderVisual returns at once with its default argument, and UpdateAPresenter
            // copies AGroup to the presenter without invalidating, so only the single invalidation
            // below runs.
            UpdateBorderVisual();
            UpdateAPresenter();

            if (_disableMeasure != 0)
                return;

            InvalidateMeasure();
            InvalidateArrange();
            InvalidateVisual();
        }

        private void UpdateBorderVisual(bool invalidate = false)
        {
            if (!invalidate)
                return;

            if (_disableMeasure != 0)
                return;

            InvalidateMeasure();
            InvalidateArrange();
            InvalidateVisual();
        }

        private void UpdateAPresenter(bool invalidate = false)
        {
            if (_aPresenter == null)
                return;

            _aPresenter.Geometry = AGroup;

            if (!invalidate)
                return;

            if (_disableMeasure != 0)
                return;

            InvalidateMeasure();
            InvalidateArrange();
            InvalidateVisual();
        }


        private void OnAnnotationsChanged(object sender, DateTime? datum)
        {
            // A null date means annotations changed for every day; otherwise only the control
            // whose button shows that date refreshes.
            if (datum == null || datum == CalendarButtonContent?.Date)
                Update();
        }

        private void OnButtonDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A new button DataContext can mean a different date, so the annotation is looked up
            // again.
            Update();
        }

        /// <summary>
        /// Handles change notices named after DayAnnotationContent properties and ignores any other
        /// name. Each case raises _disableMeasure around its assignments, so the per-property
        /// invalidations are suppressed, then invalidates once when the counter returns to zero.
        /// </summary>
        protected internal void OnAnnotationContentPropertyChanged(object sender, string propertyName)
        {
            switch (propertyName)
            {
                // A Visual change also re-reads Border and AGroup; without batching, these three
                // assignments would each invalidate layout.
                case nameof(DayAnnotationContent.Visual):
                    _disableMeasure++;

                    Child = AnnotationContent?.Visual;
                    Border = AnnotationContent?.Border;
                    AGroup = AnnotationContent?.AGroup;

                    _disableMeasure--;
                    // Only the outermost caller invalidates; inside another batch the counter
                    // stays above zero and the outer caller does it.
                    if (_disableMeasure == 0)
                    {
                        InvalidateMeasure();
                        InvalidateArrange();
                        InvalidateVisual();
                    }
                    break;

                case nameof(DayAnnotationContent.Border):
                    _disableMeasure++;

                    Border = AnnotationContent?.Border;

                    _disableMeasure--;
                    if (_disableMeasure == 0)
                    {
                        InvalidateMeasure();
                        InvalidateArrange();
                        InvalidateVisual();
                    }
                    break;

                case nameof(DayAnnotationContent.AGroup):
                    _disableMeasure++;

                    AGroup = AnnotationContent?.AGroup;

                    _disableMeasure--;
                    if (_disableMeasure == 0)
                    {
                        InvalidateMeasure();
                        InvalidateArrange();
                        InvalidateVisual();
                    }
                    break;
            }
        }

        public DrawingGroup Border
        {
            get => (DrawingGroup)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }

        public DayAnnotationGeometryDrawingGroup AGroup
        {
            get => (DayAnnotationGeometryDrawingGroup)GetValue(AGroupProperty);
            set => SetValue(AGroupProperty, value);
        }

        /// <summary>
        /// Null whenever the DataContext is not a CalendarButtonContent, which makes Update treat
        /// the control as having no day.
        /// </summary>
        public CalendarButtonContent CalendarButtonContent => DataContext as CalendarButtonContent;


        private void OnButtonContentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(CalendarButtonContent.Date):
                    // Setting Annotation runs Update through OnPropertyChanged when no update is
                    // in progress; without button content the lookup uses DateTime.MinValue.
                    Annotation = MyCalendar?.GetDayAnnotation(CalendarButtonContent?.Date ?? DateTime.MinValue);
                    break;

                case nameof(CalendarButtonContent.ButtonType):
                    // ButtonType decides whether Update treats this button as a day cell at all.
                    Update();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the annotation state for the current button. Only Date and TodayDate buttons
        /// get an annotation. Other button types, or missing button content, keep any existing
        /// content object but clear its annotation and button content.
        /// </summary>
        private void Update()
        {
            _updating++;

            var calendar = MyCalendar;
            var content = AnnotationContent;
            var buttonContent = CalendarButtonContent;

            if (buttonContent != null &&
                (buttonContent.ButtonType == CalendarButtonType.TodayDate ||
                 buttonContent.ButtonType == CalendarButtonType.Date))
            {
                var annotation = calendar?.GetDayAnnotation(buttonContent.Date);

                // The content object is created once and reused; later calls only refresh its
                // properties.
                if (content == null)
                    content = new DayAnnotationContent();

                // Setting Annotation raises OnPropertyChanged, but _updating is above zero so it
                // does not recurse; the value is then read back for the content.
                Annotation = annotation;

                content.AnnotationControl = this;
                content.Calendar = calendar;
                content.Annotation = Annotation;
                content.AnnotationSource = calendar?.AnnotationSource;
                content.CalendarButtonContent = buttonContent;
                content.Date = buttonContent.Date;

                // Assigning a new content object runs the AnnotationContent branch of
                // OnPropertyChanged, which links the content to this control and copies its Visual
                // into Child. Assigning the same object again raises no change.
                AnnotationContent = content;

                if (_disableMeasure == 0)
                {
                    InvalidateMeasure();
                    InvalidateVisual();
                }
            }
            else
            {
                if (content != null)
                {
                    // The content is kept for reuse but no longer refers to an annotation or a day
                    // button.
                    content.AnnotationControl = this;
                    content.Calendar = calendar;
                    content.Annotation = null;
                    content.AnnotationSource = calendar?.AnnotationSource;
                    content.CalendarButtonContent = null;

                    if (_disableMeasure == 0)
                    {
                        InvalidateMeasure();
                        InvalidateVisual();
                    }
                }
            }

            _updating--;
        }


        protected override Size MeasureOverride(Size constraint)
        {
            return base.MeasureOverride(constraint);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            return base.ArrangeOverride(arrangeBounds);
        }
    }

    /// <summary>
    /// Describes one annotation shape in one of two modes. With Geometry set, it is a shape in unit
    /// coordinates scaled to the cell. With Geometry null, it is up to four edge lines across part
    /// of the cell width. Colors are used only when the matching brush is null.
    /// </summary>
    public class DayAnnotationGeometryDrawing
    {
        public DayAnnotationGeometryDrawing()
        {
        }

        /// <summary>
        /// Chains to the brush constructor with null brushes, then stores the colors, which Draw
        /// turns into cached brushes.
        /// </summary>
        public DayAnnotationGeometryDrawing(Color? fill, Color? stroke, double strokeThickness, Geometry geometry) : this((Brush)null, (Brush)null, strokeThickness, geometry)
        {
            FillColor = fill;
            StrokeColor = stroke;
        }


        public DayAnnotationGeometryDrawing(Color? fill, Color? stroke, double x, double xw, Thickness borderThickness, eEdge edges) : this((Brush)null, (Brush)null, x, xw, borderThickness, edges)
        {
            FillColor = fill;
            StrokeColor = stroke;
        }

        public DayAnnotationGeometryDrawing(Brush fill, Brush stroke, double strokeThickness, Geometry geometry)
        {
            Fill = fill;
            Stroke = stroke;
            StrokeThickness = strokeThickness;
            Geometry = geometry;
        }

        /// <summary>
        /// Edge mode leaves StrokeThickness at 0, because edge widths come from borderThickness,
        /// and Geometry stays null.
        /// </summary>
        public DayAnnotationGeometryDrawing(Brush fill, Brush stroke, double x, double xw, Thickness borderThickness, eEdge edges)
        {
            Fill = fill;
            Stroke = stroke;
            BorderThickness = borderThickness;
            Edges = edges;
            XW = xw;
            X = x;
        }


        public Color? FillColor { get; set; }
        public Color? StrokeColor { get; set; }

        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public Thickness BorderThickness { get; set; }
        public eEdge Edges { get; set; }

        public Geometry Geometry { get; set; }

        /// <summary>
        /// X is an offset added as is, while XW is a fraction of the cell width. For example, X 4
        /// and XW 0.5 in a 40-wide cell give lines from x 4 to x 24, before the half-thickness
        /// inset.
        /// </summary>
        public double X { get; set; }
        public double XW { get; set; }

        /// <summary>
        /// Only Uniform changes how Draw scales the geometry; Fill, None and UniformToFill all
        /// stretch it to the full width and height.
        /// </summary>
        public Stretch Stretch { get; set; } = Stretch.Fill;
    }

    /// <summary>
    /// Shapes are drawn in the order they were added, so later shapes paint over earlier ones.
    /// </summary>
    public class DayAnnotationGeometryDrawingGroup
    {
        private readonly System.Collections.Generic.List<DayAnnotationGeometryDrawing> _geometries = new System.Collections.Generic.List<DayAnnotationGeometryDrawing>();

        public DayAnnotationGeometryDrawingGroup()
        {
        }

        public bool IsEmpty => _geometries.Count == 0;

        public void AddGeometry(DayAnnotationGeometryDrawing geometry)
        {
            // Null shapes are dropped silently.
            if (geometry == null)
                return;

            _geometries.Add(geometry);
        }

        public void Clear()
        {
            if (_geometries.Count == 0)
                return;

            _geometries.Clear();
        }

        public void Draw(DrawingContext dc, double width, double height)
        {
            if (IsEmpty)
                return;

            // The loop runs over a copy, so changes to the list during drawing don't disturb it.
            var array = _geometries.ToArray();

            foreach (var ageom in array)
            {
                var strokeBrush = ageom.Stroke ?? ageom.StrokeColor?.GetBrush();
                var fillBrush = ageom.Fill ?? ageom.FillColor?.GetBrush();

                // A shape with neither a brush nor a color is skipped.
                if (strokeBrush != null || fillBrush != null)
                {
                    var mgeom = ageom.Geometry;

                    if (mgeom == null)
                    {
                        if (strokeBrush != null)
                        {
                            // An edge counts only if its flag is set in Edges; its width then
                            // comes from the matching side of BorderThickness.
                            var tl = ageom.Edges.HasFlag(eEdge.Left) ? ageom.BorderThickness.Left : 0;
                            var tr = ageom.Edges.HasFlag(eEdge.Right) ? ageom.BorderThickness.Right : 0;
                            var tt = ageom.Edges.HasFlag(eEdge.Top) ? ageom.BorderThickness.Top : 0;
                            var tb = ageom.Edges.HasFlag(eEdge.Bottom) ? ageom.BorderThickness.Bottom : 0;

                            if (!(tl == 0 && tr == 0 && tt == 0 && tb == 0))
                            {
                                // Each line is moved inward by half its own thickness so the
                                // stroke stays inside the cell. With all four edges at 2 in a 40
                                // by 30 cell, the left line runs from (1,1) to (1,29) and the top
                                // line from (1,1) to (39,1); the round caps close the corners.
                                var br1 = tb / 2;
                                var br2 = tt / 2;
                                var br3 = tr / 2;
                                var br4 = tl / 2;

                                var width1 = (ageom.XW * width);
                                var height1 = height;

                                var dradj = 0;
                                double zxradj = ageom.X;
                                if (tl > 0) dc.DrawLine(strokeBrush.GetPen(tl, startLineCap: PenLineCap.Round, endLineCap: PenLineCap.Round), new Point(zxradj + br4, dradj + br2), new Point(zxradj + br4, dradj + height1 - br1));
                                if (tt > 0) dc.DrawLine(strokeBrush.GetPen(tt, startLineCap: PenLineCap.Round, endLineCap: PenLineCap.Round), new Point(zxradj + br4, dradj + br2), new Point(zxradj + width1 - br3, dradj + br2));
                                if (tr > 0) dc.DrawLine(strokeBrush.GetPen(tr, startLineCap: PenLineCap.Round, endLineCap: PenLineCap.Round), new Point(zxradj + width1 - br3, dradj + br2), new Point(zxradj + width1 - br3, dradj + height1 - br1));
                                if (tb > 0) dc.DrawLine(strokeBrush.GetPen(tb, startLineCap: PenLineCap.Round, endLineCap: PenLineCap.Round), new Point(zxradj + br4, dradj + height1 - br1), new Point(zxradj + width1 - br3, dradj + height1 - br1));
                            }
                        }
                    }
                    else
                    {
                        TranslateTransform translateTransform = null;

                        var w = width;
                        var h = height;

                        switch (ageom.Stretch)
                        {
                            case Stretch.Uniform:
                                {
                                    // Uniform keeps the shape square, sized to the smaller side,
                                    // and shifts it to the right edge in a wide cell. A 40 by 20
                                    // cell gives side 20 and offset 20; a tall cell keeps the
                                    // square at the top left.
                                    var s = Math.Min(w, h);
                                    if (w > s)
                                    {
                                        translateTransform = new TranslateTransform(w - s, offsetY: 0);
                                    }
                                    h = s;
                                    w = s;
                                }
                                break;

                            case Stretch.UniformToFill:
                                {
                                }
                                break;

                            case Stretch.None:
                                break;

                            case Stretch.Fill:
                                break;
                        }

                        // The geometry is treated as unit-sized: under Fill, scaling by the cell
                        // size maps (0.5, 0.5) to the cell center, which is (20,10) in a 40 by 20
                        // cell.
                        var scaleTransform = new ScaleTransform(w, h);
                        scaleTransform.Freeze();

                        Transform transform;

                        if (translateTransform != null)
                        {
                            // Scaling comes before translation, so the offset is in cell units and
                            // is not scaled again.
                            transform = new TransformGroup()
                            {
                                Children =
                                {
                                    scaleTransform,
                                    translateTransform
                                }
                            };
                            transform.Freeze();
                        }
                        else
                        {
                            transform = scaleTransform;
                        }

                        // The transform is set on a clone, leaving the stored Geometry
                        // untransformed for the next draw at another size.
                        var zgeom = mgeom.Clone();
                        zgeom.Transform = transform;
                        zgeom.Freeze();

                        // GetPen returns null for a missing stroke brush or a thickness under
                        // 1e-6, so such shapes are only filled.
                        dc.DrawGeometry(fillBrush, strokeBrush.GetPen(ageom.StrokeThickness), zgeom);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws a DayAnnotationGeometryDrawingGroup across its own rendered size. Assigning a
    /// different group object repaints through AffectsRender; changing shapes inside the same group
    /// does not do so on its own.
    /// </summary>
    public class DayAnnotationGeometryPresenter : FrameworkElement
    {
        public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register(nameof(Geometry), typeof(DayAnnotationGeometryDrawingGroup), typeof(DayAnnotationGeometryPresenter), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private readonly System.Collections.Generic.List<DayAnnotationGeometryDrawing> _geometries = new System.Collections.Generic.List<DayAnnotationGeometryDrawing>();

        public DayAnnotationGeometryPresenter()
        {
        }

        public void AddGeometry(DayAnnotationGeometryDrawing geometry)
        {
            if (geometry == null)
                return;

            _geometries.Add(geometry);

            Invalidate();
        }

        public void Clear()
        {
            if (_geometries.Count == 0)
                return;

            _geometries.Clear();

            Invalidate();
        }

        private void Invalidate()
        {
            // Calls from other threads are re-queued onto the element's dispatcher, because layout
            // invalidation must happen on its own thread.
            if (!CheckAccess())
            {
                Dispatcher.BeginInvoke(new System.Action(Invalidate));
                return;
            }

            InvalidateMeasure();
            InvalidateVisual();
        }

        public DayAnnotationGeometryDrawingGroup Geometry
        {
            get => (DayAnnotationGeometryDrawingGroup)GetValue(GeometryProperty);
            set => SetValue(GeometryProperty, value);
        }


        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            if (Geometry == null || Geometry.IsEmpty)
                return;

            var width = ActualWidth;
            var height = ActualHeight;
            // Nothing is drawn until the element has a positive size.
            if (width <= 0 || height <= 0)
                return;

            Geometry.Draw(dc, width, height);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // The element asks for no space, so it takes whatever size its parent arranges, and
            // the drawing scales to that size.
            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return finalSize;
        }
    }
}
