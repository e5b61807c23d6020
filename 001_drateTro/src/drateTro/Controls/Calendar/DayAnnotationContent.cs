/*
 * Holds the state of one calendar day cell (date, day-type flags, owning calendar and annotation)
 * and turns the annotation's sections into a cached drawing of side-by-side coloured stripes in a
 * unit-high coordinate space. Changes to Date, Calendar or Annotation pass through the object's
 * own PropertyChanged handler, which re-raises the derived weekday and brush properties and marks
 * the drawing dirty with a timestamp. The Visual, Border and AGroup getters then rebuild lazily
 * through CreateOrGetVisual, which repeats the build if the timestamp moves while it runs.
 * Foreground and background brushes come from static selectors that prefer the annotation and the
 * calendar over fixed per-day-type brushes.
 */
using drateTro.Controls.Calendar.Model;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls.Calendar;

namespace drateTro.Controls.Calendar {

    public class DayAnnotationContent : BindableBase {
        private DrawingGroup _visual;
        private DrawingGroup _border;
        private DayAnnotationGeometryDrawingGroup _aGroup;
        /// <summary>
        /// Serves both as dirty flag and change stamp: DateTime.MinValue means the cached drawing
        /// is current, and any later time is when the last invalidation happened. Starting at the
        /// construction time makes the first read of Visual, Border or AGroup build the drawing.
        /// </summary>
        private DateTime _isDirty = DateTime.Now;
        private MyCalendar _calendar;
        private CalendarAnnotationSource _annotationSource;
        private DayAnnotation _annotation;
        private CalendarButtonContent _calendarButtonContent;
        private DateTime _date;
        private bool _isWorkFreeDay;
        private bool _isWorkDay;
        private bool _isHoliday;

        public DayAnnotationContent() {
            // Subscribing to its own event routes every SetProperty notification into
            // OnPropertyChangedSelf, which decides what to re-raise and invalidate.
            this.PropertyChanged += OnPropertyChangedSelf;
        }

        public MyCalendar Calendar {
            get => this._calendar;
            set => this.SetProperty(ref this._calendar, value);
        }

        public CalendarAnnotationSource AnnotationSource {
            get => this._annotationSource;
            set => this.SetProperty(ref this._annotationSource, value);
        }

        public DayAnnotation Annotation {
            get => this._annotation;
            set => this.SetProperty(ref this._annotation, value);
        }

        public CalendarButtonContent CalendarButtonContent {
            get => this._calendarButtonContent;
            set => this.SetProperty(ref this._calendarButtonContent, value);
        }

        public DateTime Date {
            get => this._date;
            set => SetProperty(ref this._date, value);
        }

        public bool IsWorkFreeDay {
            get => this._isWorkFreeDay;
            set => this.SetProperty(ref this._isWorkFreeDay, value);
        }

        public bool IsWorkDay {
            get => this._isWorkDay;
            set => this.SetProperty(ref this._isWorkDay, value);
        }

        /// <summary>
        /// The day-type flags feed only the brush selectors; setting one raises just its own
        /// notification, because OnPropertyChangedSelf reacts only to Date, Calendar and
        /// Annotation.
        /// </summary>
        public bool IsHoliday {
            get => this._isHoliday;
            set => this.SetProperty(ref this._isHoliday, value);
        }

        /// <summary>
        /// Plain auto-property without notification; when it is set, SetDirty also tells this
        /// control that Visual changed.
        /// </summary>
        public DayAnnotationControl AnnotationControl {
            get; set;
        }

        // region public calculated properties

        public DrawingGroup Visual {
            // Each of the three getters runs the same lazy build and returns null when
            // CreateOrGetVisual reports false, for example when Annotation is null.
            get {
                return this.CreateOrGetVisual(out var visual, out var border, out var aGroup) ? visual : null;
            }
        }

        public DrawingGroup Border {
            get {
                return this.CreateOrGetVisual(out var visual, out var border, out var aGroup) ? border : null;
            }
        }

        public DayAnnotationGeometryDrawingGroup AGroup {
            get {
                return this.CreateOrGetVisual(out var visual, out var border, out var aGroup) ? aGroup : null;
            }
        }

        public Brush Background => SelectBackground(this);

        public Brush Foreground => SelectForeground(this);

        public bool IsSunday => Date.DayOfWeek == DayOfWeek.Sunday;

        public bool IsWeekend => Date.DayOfWeek == DayOfWeek.Saturday || Date.DayOfWeek == DayOfWeek.Sunday;

        // functions

        private bool CreateOrGetVisual(out DrawingGroup visual, out DrawingGroup border, out DayAnnotationGeometryDrawingGroup aGroup) {

            // Outputs are filled from the cache first, so the early return below hands back the
            // current fields.
            visual = this._visual;
            border = this._border;
            aGroup = this._aGroup;
            DateTime t0;

            // Returns the cache unchanged when it is clean and at least one cached group exists; a
            // clean but empty cache still falls through and is rebuilt.
            if (!(this._isDirty > DateTime.MinValue || (aGroup == null && border == null && visual == null))) {
                return true;
            }

            var annotation = this.Annotation;

            // With no annotation the cache is cleared and marked clean, and returning false makes
            // the public getters yield null.
            if (annotation == null) {
                this._isDirty = DateTime.MinValue;
                this._visual = null;
                this._border = null;
                this._aGroup = null;
                visual = this._visual;
                border = this._border;
                aGroup = this._aGroup;
                return false;
            }

            // The build repeats while SetDirty has stamped a time later than t0, so a change made
            // mid-build triggers another pass instead of leaving a stale drawing marked clean.
            do {
                t0 = DateTime.Now;
                // Annotation is read again on each pass because it may have changed after the
                // check above.
                annotation = this.Annotation;

                if (annotation == null) {
                    // If it became null, the recursive call finds the cache still dirty, takes the
                    // null branch, clears everything and returns false.
                    return this.CreateOrGetVisual(out visual, out border, out aGroup);
                }

                // Sections with zero or negative width are dropped; NaN-width sections are kept and
                // counted as width 1 below.
                var sections = annotation.Sections.Where(i => i.Width > 0 || double.IsNaN(i.Width)).ToArray();
                // A fresh group is filled per pass and replaces _aGroup only after all sections
                // are added.
                var fillDrawing = new DayAnnotationGeometryDrawingGroup();
                var sectionsCount = sections.Length;

                if (sectionsCount > 0) {
                    // A NaN width counts as 1. For widths 2, NaN and 1, allWidth = 4.
                    var allWidth = sections.Sum(i => double.IsNaN(i.Width) ? 1 : i.Width);
                    double x = 0;
                    // Leg length of the tooltip triangle in cell units; with a cell height of 1 it
                    // covers the top 40% of the section's right edge.
                    var stripeThickness = 0.4;

                    foreach (var section in sections) {
                        var brush = MediaCache.MakeTransparent(section.Fill, section.Opacity);
                        // The default size gives a NaN section 1/allWidth of the unit-wide cell.
                        var size = new Size(1 / allWidth, 1);

                        if (!double.IsNaN(section.Width)) {
                            // Each width is scaled as width/allWidth. With widths 2 and 2,
                            // allWidth = 4, so each section gets 2/4 = 0.5.
                            // The shares therefore sum to 1.
                            size.Width = section.Width / allWidth;
                        }

                        var geometry = new RectangleGeometry {
                            Rect = new Rect(new Point(x, 0), size)
                        };

                        // The same frozen geometry is reused by the highlight overlay below.
                        geometry.Freeze();
                        fillDrawing.AddGeometry(new DayAnnotationGeometryDrawing(brush, null, 0.0, geometry));

                        // add highlight shine
                        if (section.IsCurrent) {

                            // A 30%-opaque white layer over the same rectangle lightens the
                            // current section.
                            fillDrawing.AddGeometry(new DayAnnotationGeometryDrawing(MediaCache.MakeTransparent(Brushes.White, 0.3), null, 0.0, geometry));
                        }

                        // add toolTip stripe

                        var toolTip = section?.ToolTip;

                        if(toolTip != null && toolTip.Length > 0) {
                            // The marker appears on the last section, or on one whose StartDate
                            // lies in another month than its Date, such as a span starting in
                            // March shown on an April day.
                            if(section.IsLastSection || section.StartDate.Month != section.Date.Month) {

                                // With x = 0.5, width 0.5 and side 0.4 the triangle's corners are
                                // (0.6, 0), (1, 0) and (1, 0.4), a yellow corner outlined in
                                // goldenrod at the section's top right.
                                fillDrawing.AddGeometry(new DayAnnotationGeometryDrawing(Brushes.Yellow, Brushes.Goldenrod, 1.0, CreateTriangle(x, 0, stripeThickness, 0, size.Width, 1, HorizontalAlignment.Right, VerticalAlignment.Top)) {
                                    Stretch = Stretch.Uniform
                                });

                            }
                        }

                        // add borders

                        if (section.Edges != eEdge.None) {
                            // Current sections get a blue border; others use their fill darkened
                            // by 0.2, or DimGray when MediaCache returns null.
                            var borderBrush = !section.IsCurrent ? MediaCache.MakeDarker(section.Fill, 0.2) ?? Brushes.DimGray : Brushes.Blue;
                            var borderThickness = section.BorderThickness;

                            if (section.IsCurrent) {
                                // Current sections draw their border at twice the configured
                                // thickness on all four sides.
                                borderThickness.Left *= 2;
                                borderThickness.Right *= 2;
                                borderThickness.Top *= 2;
                                borderThickness.Bottom *= 2;
                            }

                            fillDrawing.AddGeometry(new DayAnnotationGeometryDrawing(null, borderBrush, x, size.Width, borderThickness, section.Edges));
                        }

                        // Advancing x by each share lays sections left to right without gaps, so
                        // the last one ends at about x = 1.
                        x += size.Width;
                    }
                }

                this._aGroup = fillDrawing;
            } while (this._isDirty > t0);

            // Marked clean only after a pass finished with no newer invalidation.
            this._isDirty = DateTime.MinValue;
            visual = this._visual;
            border = this._border;
            aGroup = this._aGroup;

            // True whenever a build ran, since _aGroup is then a non-null group even when it holds
            // no sections.
            return this._visual != null || this._border != null || this._aGroup != null;
        }

        /// <summary>
        /// Groups the requested edges by thickness, dropping edges whose flag is unset or whose
        /// thickness is 0 or less. For Left, Right and Top with thicknesses 1, 1 and 2 the result
        /// is {1: Left|Right, 2: Top}.
        /// </summary>
        private Dictionary<double, eEdge> SelectEdges(eEdge edges, Thickness bt) {
            var edgeThicknesses = new List<(eEdge edge, double thickness)>();

            if (edges.HasFlag(eEdge.Left) && bt.Left > 0) {
                edgeThicknesses.Add((eEdge.Left, bt.Left));
            }

            if (edges.HasFlag(eEdge.Right) && bt.Right > 0) {
                edgeThicknesses.Add((eEdge.Right, bt.Right));
            }

            if (edges.HasFlag(eEdge.Top) && bt.Top > 0) {
                edgeThicknesses.Add((eEdge.Top, bt.Top));
            }

            if (edges.HasFlag(eEdge.Bottom) && bt.Bottom > 0) {
                edgeThicknesses.Add((eEdge.Bottom, bt.Bottom));
            }

            return edgeThicknesses.GroupBy(i => i.thickness).ToDictionary(g => g.Key, g => g.Aggregate(eEdge.None, (e, i) => e |= i.edge));
        }

        private PathGeometry CreateTriangle(double x = 0, double y = 0, double w = 0.3, double thickness = 0, double cw = 1, double ch = 1, HorizontalAlignment hAlignment = HorizontalAlignment.Right, VerticalAlignment vAlignment = VerticalAlignment.Top) {
            // The leg length grows by the stroke thickness, and half the stroke then insets every
            // corner so the outline stays inside the cell.
            w += thickness;
            thickness /= 2;
            if (hAlignment == HorizontalAlignment.Right) {
                if (vAlignment == VerticalAlignment.Top) {
                    return new PathGeometry(new[] {
                        new PathFigure {
                            // The right angle sits at the corner (x + cw, y), with legs running
                            // left along the top edge and down the right edge.
                            StartPoint = new Point(x + cw - w + thickness, y + thickness), IsClosed = true,
                            Segments = new PathSegmentCollection {
                                    new LineSegment(new Point(x + cw - thickness, y + thickness), true),
                                    new LineSegment(new Point(x + cw - thickness, y + w - thickness), true)
                                }
                        }
                    });
                } else if (vAlignment == VerticalAlignment.Bottom) {
                    return new PathGeometry(new[] {
                        new PathFigure {
                            StartPoint = new Point(x + cw - w + thickness, y + ch - thickness), IsClosed = true,
                            Segments = new PathSegmentCollection {
                                    new LineSegment(new Point(x + cw - thickness, y + ch - thickness), true),
                                    new LineSegment(new Point(x + cw - thickness, y + ch - w + thickness), true)
                                }
                        }
                    });
                }
            } else if (hAlignment == HorizontalAlignment.Left) {
                if (vAlignment == VerticalAlignment.Top) {
                    return new PathGeometry(new[] {
                        new PathFigure {
                            StartPoint = new Point(x + w - thickness, y + thickness), IsClosed = true,
                            Segments = new PathSegmentCollection {
                                    new LineSegment(new Point(x + thickness, y + thickness), true),
                                    new LineSegment(new Point(x + thickness, y + w - thickness), true)
                                }
                        }
                    });
                } else if (vAlignment == VerticalAlignment.Bottom) {
                    return new PathGeometry(new[] {
                        new PathFigure {
                            StartPoint = new Point(x + w - thickness, y + ch - thickness), IsClosed = true,
                            Segments = new PathSegmentCollection {
                                    new LineSegment(new Point(x + thickness, y + ch - thickness), true),
                                    new LineSegment(new Point(x + thickness, y + ch - w + thickness), true)
                                }
                        }
                    });
                }
            }
            // Alignments other than the four Left/Right and Top/Bottom corner pairs, such as
            // Center or Stretch, produce an empty geometry.
            return new PathGeometry();
        }

        /// <summary>
        /// Traces the rectangle from x to x + w and from 0 to 1 clockwise from the top-left, inset
        /// by half of offset; each side is stroked only if its edge flag is set, yet the path still
        /// returns to its start. With x = 0, w = 0.5 and offset 0.2 the corners are (0.1, 0.1) and
        /// (0.4, 0.9).
        /// </summary>
        public static PathGeometry CreateOpenCloseBorder(double x, double w, eEdge edges, double offset) {
            var left = edges.HasFlag(eEdge.Left);
            var right = edges.HasFlag(eEdge.Right);
            var top = edges.HasFlag(eEdge.Top);
            var bottom = edges.HasFlag(eEdge.Bottom);

            offset /= 2;

            return new PathGeometry(new[] {
                new PathFigure { StartPoint = new Point(x + offset, 0 + offset), IsClosed = false,
                    Segments = new PathSegmentCollection {
                        new LineSegment(new Point(x + w - offset, 0 + offset), top),
                        new LineSegment(new Point(x + w - offset, 1 - offset), right),
                        new LineSegment(new Point(x + offset, 1 - offset), bottom),
                        new LineSegment(new Point(x + offset, 0 + offset), left),               
                    }
                }
            });
        }

        /// <summary>
        /// These three properties feed the weekday flags, the brush selection and the drawing, so a
        /// change to any of them re-raises the derived properties and invalidates the cache.
        /// </summary>
        private void OnPropertyChangedSelf(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                case nameof(this.Date):
                case nameof(this.Calendar):
                case nameof(this.Annotation):
                    OnPropertyChanged(nameof(this.IsSunday));
                    OnPropertyChanged(nameof(this.IsWeekend));
                    OnPropertyChanged(nameof(this.Foreground));
                    OnPropertyChanged(nameof(this.Background));
                    this.SetDirty();
                    break;
            }
        }

        /// <summary>
        /// A timestamp rather than a flag lets a build already in progress see a time newer than
        /// its t0 and loop again; raising Visual, Border and AGroup makes bindings re-read the
        /// getters, which triggers the lazy rebuild.
        /// </summary>
        private void SetDirty() {
            this._isDirty = DateTime.Now;
            OnPropertyChanged(nameof(Visual));
            OnPropertyChanged(nameof(Border));
            OnPropertyChanged(nameof(AGroup));
            this.AnnotationControl?.OnAnnotationContentPropertyChanged(this, nameof(Visual));
        }

        /// <summary>
        /// Precedence runs from a foreground set on the annotation, to the calendar's day-header
        /// brush for Date, to fixed brushes by day type, to the annotation source's foreground, and
        /// finally to Black; a null content yields Black.
        /// </summary>
        public static Brush SelectForeground(DayAnnotationContent annotationContent) {

            if(annotationContent == null) {
                return Brushes.Black;
            }

            var customForeground = annotationContent.Annotation?.Foreground;

            if (customForeground != null) {
                return customForeground;
            }

            if (annotationContent.Calendar != null) {
                return annotationContent.Calendar.SelectDayHeaderForeground(annotationContent.Date);
            }

            // Holiday beats every other test, and Sunday is checked before the general weekend
            // test because IsWeekend is also true on Sundays.
            if (annotationContent.IsHoliday) {
                return MyCalendar.HolidayForeground;
            }
            else if (annotationContent.IsSunday) {
                return MyCalendar.SundayForeground;
            } 
            else if (annotationContent.IsWeekend) {
                return MyCalendar.WeekendForeground;
            }
            else if (annotationContent.IsWorkDay) {
                return MyCalendar.WorkDayForeground;
            }
            else if (annotationContent.IsWorkFreeDay) {
                return MyCalendar.WorkFreeDayForeground;
            }

            // Reached when the annotation has no foreground, there is no calendar and no day-type
            // flag applies, so the annotation source's foreground or Black is used.
            return annotationContent.Annotation?.Foreground 
                ?? annotationContent.AnnotationSource?.Foreground
                ?? Brushes.Black;
        }

        /// <summary>
        /// The annotation plays no part here: the calendar's highlight brush for Date wins, then
        /// day-type brushes in the same order as SelectForeground, otherwise null.
        /// </summary>
        public static Brush SelectBackground(DayAnnotationContent annotationContent) {
            if(annotationContent == null) {
                return null;
            }

            if (annotationContent.Calendar != null) {
                return annotationContent.Calendar.SelectDayHighlightBrush(annotationContent.Date);
            }

            if (annotationContent.IsHoliday) {
                return MyCalendar.HolidayBackground;
            }
            else if (annotationContent.IsSunday) {
                return MyCalendar.SundayBackground;
            } else if (annotationContent.IsWeekend) {
                return MyCalendar.WeekendBackground;
            }
            else if (annotationContent.IsWorkDay) {
                return MyCalendar.WorkDayBackground;
            }
            else if (annotationContent.IsWorkFreeDay) {
                return MyCalendar.WorkFreeDayBackground;
            }

            return null;
        }
    }
}
