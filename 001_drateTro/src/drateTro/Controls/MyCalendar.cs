/*
 * Extends the Telerik RadCalendar so that, in month view, the span of months shown and the grid
 * shape come from a reference date, a view mode, a signed month duration and a month offset.
 * Coercion callbacks registered in the static constructor route DisplayDate, DisplayDateStart,
 * DisplayDateEnd, Rows and Columns through CalcRange. OnPropertyChanged re-runs those coercions
 * whenever one of their inputs changes. Day annotations are mirrored from a
 * CalendarAnnotationSource into a concurrent dictionary through its change event, and listeners
 * hear of updates through AnnotationsChanged on the dispatcher. Day kinds, from the source or from
 * a weekend and today fallback, pick palette brushes for headers and highlights.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Concurrent;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using drateTro.Controls.Calendar;
using drateTro.Controls.Calendar.Model;
using privoRo.Global;

namespace drateTro.Controls
{
    /// <summary>
    /// Calendar whose month-view range is driven by ReferenceDate, ViewMode, Duration and Offset,
    /// with per-day annotations and palette-based day colouring.
    /// </summary>
    public class MyCalendar : RadCalendar
    {
        #region Attributes

        public static readonly DependencyProperty MonthHeaderFormatProperty;
        public static readonly DependencyProperty AnnotationSourceProperty;
        public static readonly DependencyProperty ReferenceDateProperty;
        public static readonly DependencyProperty PaletteProperty;
        public static readonly DependencyProperty ViewModeProperty;
        public static readonly DependencyProperty DurationProperty;
        public static readonly DependencyProperty OffsetProperty;
        /// <summary>
        /// Kept in step with AnnotationSource by OnPropertyChanged, so GetDayKind can query the
        /// source as a plain field instead of through GetValue.
        /// </summary>
        private CalendarAnnotationSource _lastAnnotationSource;

        /// <summary>
        /// Static defaults shared by every instance; changing one affects all calendars that read
        /// it.
        /// </summary>
        public static Brush WorkDayBackground { get; set; } = MediaCache.GetBrush(Colors.White, 1.0);
        public static Brush WorkFreeDayBackground { get; set; } = MediaCache.GetBrush(Colors.Gray, 1.0, 0x28);
        public static Brush WeekendBackground { get; set; } = MediaCache.GetBrush(Colors.LightGray, 1.0, 0x50);
        /// <summary>
        /// SundayBackground and HolidayBackground get the WeekendBackground instance at type
        /// initialisation, so assigning WeekendBackground later does not change them.
        /// </summary>
        public static Brush SundayBackground { get; set; } = WeekendBackground;
        public static Brush HolidayBackground { get; set; } = WeekendBackground;

        public static Brush WorkDayForeground { get; set; } = MediaCache.GetBrush(Colors.Black, 1.0);
        public static Brush WorkFreeDayForeground { get; set; } = MediaCache.GetBrush(Colors.Gray, 1.0);
        public static Brush WeekendForeground { get; set; } = MediaCache.GetBrush(Colors.Gray, 1.0);
        public static Brush SundayForeground { get; set; } = MediaCache.GetBrush(Colors.Red, 1.0);
        public static Brush HolidayForeground { get; set; } = MediaCache.GetBrush(Colors.Red, 1.0);
        #endregion Attributes

        /**********************************************************************************************************
        **                                        Constructor                                                     **
        ***********************************************************************************************************/
        #region Constructor

        static MyCalendar()
        {
            MonthHeaderFormatProperty = DependencyProperty.Register(nameof(MonthHeaderFormat), typeof(string), typeof(MyCalendar), new PropertyMetadata(null));
            AnnotationSourceProperty = DependencyProperty.Register(nameof(AnnotationSource), typeof(CalendarAnnotationSource), typeof(MyCalendar), new PropertyMetadata(null));

            // ReferenceDate is normalised by CoerceReferenceDateProperty, and a change forces
            // layout to measure and arrange again.
            ReferenceDateProperty = DependencyProperty.Register(nameof(ReferenceDate), typeof(DateTime?), typeof(MyCalendar), new FrameworkPropertyMetadata(null)
            {
                AffectsMeasure = true,
                AffectsArrange = true,
                CoerceValueCallback = CoerceReferenceDateProperty,
            });

            PaletteProperty = DependencyProperty.Register(nameof(Palette), typeof(MyCalendarPalette), typeof(MyCalendar), new FrameworkPropertyMetadata(null)
            {
                CoerceValueCallback = CoercePaletteProperty,
            });

            // Defaults to CalendarYear, so an unconfigured month view shows January to December of
            // the start date's year.
            ViewModeProperty = DependencyProperty.Register(nameof(ViewMode), typeof(eViewMode), typeof(MyCalendar), new FrameworkPropertyMetadata(eViewMode.CalendarYear)
            {
                AffectsMeasure = true,
            });

            // Signed month count: a negative value makes CalcRange count backwards from the start
            // month, and null or zero means one month.
            DurationProperty = DependencyProperty.Register(nameof(Duration), typeof(int?), typeof(MyCalendar), new FrameworkPropertyMetadata(null)
            {
                AffectsMeasure = true,
                AffectsArrange = true,
            });

            // Month shift applied to the start month in CalcRange for the Year and Range view
            // modes.
            OffsetProperty = DependencyProperty.Register(nameof(Offset), typeof(int?), typeof(MyCalendar), new FrameworkPropertyMetadata(null)
            {
                AffectsMeasure = true,
                AffectsArrange = true,
            });
            
            // Month indexes of the DateTime limits, 0 and 119987. They are assigned before the
            // metadata overrides below attach the coercions that call CalcRange, which reads them.
            _minMonths = ToMonths(DateTime.MinValue);
            _maxMonths = ToMonths(DateTime.MaxValue);

            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyCalendar), new FrameworkPropertyMetadata(typeof(MyCalendar)));

            // Columns and Rows default to 1 and are clamped by CoerceColumns and CoerceRows, which
            // in month view derive limits from the computed range.
            ColumnsProperty.OverrideMetadata(typeof(MyCalendar), new FrameworkPropertyMetadata(1)
            {
                CoerceValueCallback = CoerceColumns,
            });

            RowsProperty.OverrideMetadata(typeof(MyCalendar), new FrameworkPropertyMetadata(1)
            {
                CoerceValueCallback = CoerceRows,
            });

            // DisplayDate, DisplayDateStart and DisplayDateEnd are coerced so that in month view
            // they follow the range computed by CalcRange and not the raw values set on the
            // control.
            DisplayDateProperty.OverrideMetadata(typeof(MyCalendar), new FrameworkPropertyMetadata
            {
                CoerceValueCallback = CoerceDisplayDateProperty,
            });

            DisplayDateStartProperty.OverrideMetadata(typeof(MyCalendar), new FrameworkPropertyMetadata
            {
                CoerceValueCallback = CoerceDisplayDateStartProperty,
            });

            DisplayDateEndProperty.OverrideMetadata(typeof(MyCalendar), new FrameworkPropertyMetadata
            {
                CoerceValueCallback = CoerceDisplayDateEndProperty,
            });
        }

        static object CoercePaletteProperty(DependencyObject d, object baseValue)
        {
            // A null or non-palette value is replaced by MyCalendarPalette.Default.
            if (d is MyCalendar && !(baseValue is MyCalendarPalette))
            {
                return MyCalendarPalette.Default;
            }

            return baseValue;
        }

        static object CoerceReferenceDateProperty(DependencyObject d, object baseValue)
        {
            // Only month view normalises the value; in other display modes it passes through
            // unchanged, null included.
            if (d is MyCalendar mc && mc.DisplayMode == DisplayMode.MonthView)
            {
                // Keeps just the date part and rejects years 1 and 9999, so DateTime.MinValue,
                // DateTime.MaxValue or null become today.
                if (baseValue is System.DateTime && ((System.DateTime)baseValue).Year > 1 && ((System.DateTime)baseValue).Year < 9999)
                {
                    return ((System.DateTime)baseValue).Date;
                }

                return DateTime.Today;
            }

            return baseValue;
        }

        static object CoerceDisplayDateProperty(DependencyObject d, object baseValue)
        {
            if (d is MyCalendar mc && mc.DisplayMode == DisplayMode.MonthView)
            {
                // With a calendar given, CalcRange always returns a start, so in month view the
                // display date snaps to the first month of the computed range.
                var v = CalcRange(mc, baseValue as System.DateTime?);
                if (v.start is { } date)
                {
                    return date;
                }
            }

            // Outside month view the date loses its time part; null or an extreme year falls back
            // to today.
            if (baseValue is System.DateTime && ((System.DateTime)baseValue).Year > 1 && ((System.DateTime)baseValue).Year < 9999)
            {
                return ((System.DateTime)baseValue).Date;
            }

            return DateTime.Today;
        }

        static object CoerceDisplayDateStartProperty(DependencyObject d, object baseValue)
        {
            if (d is MyCalendar mc && mc.DisplayMode == DisplayMode.MonthView)
            {
                // The incoming value is only a candidate start: inside CalcRange a set
                // ReferenceDate takes precedence over it.
                var v = CalcRange(mc, start: baseValue as System.DateTime?);
                if (v.start is { } date)
                {
                    return date;
                }
            }

            return baseValue;
        }

        static object CoerceDisplayDateEndProperty(DependencyObject d, object baseValue)
        {
            if (d is MyCalendar mc && mc.DisplayMode == DisplayMode.MonthView)
            {
                // The result is the end that CalcRange computes from the reference or display
                // date, Duration, Offset, ViewMode and Columns.
                var v = CalcRange(mc, end: baseValue as System.DateTime?);
                if (v.end is { } date)
                {
                    return date;
                }
            }

            return baseValue;
        }

        static object CoerceRows(DependencyObject sender, object baseValue)
        {
            if (sender is MyCalendar c && c.DisplayMode == DisplayMode.MonthView)
            {
                // A single month needs one row.
                if (c.ViewMode == eViewMode.Month)
                {
                    return 1;
                }

                if (c.Columns > 0)
                {
                    // Rows are the ceiling of months over columns; for example 8 months across 4
                    // columns gives (8 - 1) / 4 + 1 = 2 rows.
                    var v = CalcRange(c);
                    if (c.ReferenceDate is { } d && d.Year >= 9999)
                    {
                        return 1;
                    }

                    if (v.months > 0) return (v.months - 1) / c.Columns + 1;
                }
            }

            // Outside month view, or when no positive month count was derived, the requested row
            // count is clamped to 1..12.
            return Math.Max(1, Math.Min(12, (int)baseValue));
        }

        static object CoerceColumns(DependencyObject sender, object baseValue)
        {
            int max = 12;

            if (sender is MyCalendar c && c.DisplayMode == DisplayMode.MonthView)
            {
                // A reference date in year 9999 collapses the grid to a single column.
                if (c.ReferenceDate is { } d && d.Year >= 9999)
                {
                    return 1;
                }

                switch (c.ViewMode)
                {
                    case eViewMode.Month:
                        max = 1;
                        break;
                    case eViewMode.CalendarYear:
                    case eViewMode.Year:
                        max = 12;
                        break;
                    // Range allows as many columns as the range has months. CalcRange pads that
                    // count using the current Columns, so the limit can depend on the previous
                    // column count.
                    case eViewMode.Range:
                    {
                        var v = CalcRange(c);
                        if (v.months > 0)
                        {
                            max = v.months;
                        }
                        break;
                    }
                }
            }

            // Clamp to 1..max; for example CalendarYear with a requested 20 gives 12, and 0 gives
            // 1.
            return Math.Max(1, Math.Min(max, (int)baseValue));
        }

        #endregion Constructor


        /**********************************************************************************************************
        **                                        Public Properties                                               **
        ***********************************************************************************************************/
        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal ConcurrentDictionary<DateTime, DayAnnotation> InternalAnnotations { get; } = new ConcurrentDictionary<DateTime, DayAnnotation>();

        /// <summary>
        /// Copy of the last coerced Palette, refreshed in OnPropertyChanged; the brush selectors
        /// fall back to it when no palette is passed.
        /// </summary>
        protected internal MyCalendarPalette LastPalette { get; private set; } = MyCalendarPalette.Default;

        #endregion Properties


        /**********************************************************************************************************
        **                                        Public data                                                     **
        ***********************************************************************************************************/
        #region Public data

        public EventHandler<System.DateTime?> AnnotationsChanged;

        #endregion Public data


        /**********************************************************************************************************
        **                                        Constructor                                                     **
        ***********************************************************************************************************/
        #region Constructor

        public MyCalendar()
        {
            // The annotation source event is attached on Loaded and detached on Unloaded, so an
            // unloaded calendar stops receiving source updates.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        #endregion Constructor


        /**********************************************************************************************************
        **                                        Public Properties                                               **
        ***********************************************************************************************************/
        #region Properties

        public CalendarAnnotationSource AnnotationSource
        {
            get { return (CalendarAnnotationSource)GetValue(AnnotationSourceProperty); }
            set { SetValue(AnnotationSourceProperty, value); }
        }

        public eViewMode ViewMode
        {
            get { return (eViewMode)GetValue(ViewModeProperty); }
            set { SetValue(ViewModeProperty, value); }
        }

        public string MonthHeaderFormat
        {
            get { return (string)GetValue(MonthHeaderFormatProperty); }
            set { SetValue(MonthHeaderFormatProperty, value); }
        }

        public MyCalendarPalette Palette
        {
            get { return (MyCalendarPalette)GetValue(PaletteProperty); }
            set { SetValue(PaletteProperty, value); }
        }

        public DateTime? ReferenceDate
        {
            get { return (DateTime?)GetValue(ReferenceDateProperty); }
            set { SetValue(ReferenceDateProperty, value); }
        }

        public int? Duration
        {
            get { return (int?)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        public int? Offset
        {
            get { return (int?)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }
        #endregion Properties


        /**********************************************************************************************************
        **                                       public methods                                                   **
        ***********************************************************************************************************/
        #region Public methods

        public DayAnnotation[] GetMonthAnnotations(DateTime date)
        {
            // Matches annotations by year and month only, so the time and day of the argument are
            // ignored; results are sorted by date. DateTime.MinValue yields an empty array.
            if (date != DateTime.MinValue)
            {
                return InternalAnnotations.Values.Where(i => date.Year == i.Date.Year && date.Month == i.Date.Month).OrderBy(i => i.Date).ToArray();
            }

            return new DayAnnotation[0];
        }

        public DayAnnotation GetDayAnnotation(DateTime date)
        {
            // Lookup needs an exact DateTime key, time included; a missing day yields the default
            // DayAnnotation value.
            InternalAnnotations.TryGetValue(date, out DayAnnotation temp);
            return temp;
        }
        #endregion Public methods


        /**********************************************************************************************************
        **                                       public overrides                                                 **
        ***********************************************************************************************************/
        #region Public overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Re-coerce once the template is in place, so a ReferenceDate set before DisplayMode
            // became month view is normalised and the display dates follow through
            // OnPropertyChanged.
            CoerceValue(ReferenceDateProperty);
        }
        #endregion Public overrides


        /**********************************************************************************************************
        **                                        Protected methods                                               **
        ***********************************************************************************************************/
        #region Protected methods

        /// <summary>
        /// Is invoked when dependency property was changed.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Switching display mode turns the month-view coercions on or off, so the three
            // display dates are recomputed.
            if (DisplayModeProperty.Equals(e.Property))
            {
                CoerceValue(DisplayDateProperty);
                CoerceValue(DisplayDateStartProperty);
                CoerceValue(DisplayDateEndProperty);

                return;
            }

            if (ViewModeProperty.Equals(e.Property))
            {
                CoerceValue(DisplayDateProperty);
                CoerceValue(DisplayDateStartProperty);
                CoerceValue(DisplayDateEndProperty);
                // ViewMode also changes the month count and forces one row for Month, so Rows is
                // re-coerced as well.
                CoerceValue(RowsProperty);

                return;
            }

            // Duration changes the range length and therefore the number of rows.
            if (DurationProperty.Equals(e.Property))
            {
                CoerceValue(DisplayDateProperty);
                CoerceValue(DisplayDateStartProperty);
                CoerceValue(DisplayDateEndProperty);
                CoerceValue(RowsProperty);
                return;
            }

            if (OffsetProperty.Equals(e.Property))
            {
                CoerceValue(DisplayDateProperty);
                CoerceValue(DisplayDateStartProperty);
                CoerceValue(DisplayDateEndProperty);
                return;
            }

            // ReferenceDate overrides DisplayDate as the start in CalcRange, so all three display
            // dates are recomputed.
            if (ReferenceDateProperty.Equals(e.Property))
            {
                CoerceValue(DisplayDateProperty);
                CoerceValue(DisplayDateStartProperty);
                CoerceValue(DisplayDateEndProperty);
                return;
            }

            // Without a ReferenceDate, DisplayDate is the start CalcRange uses, so start and end
            // follow it.
            if (DisplayDateProperty.Equals(e.Property))
            {
                CoerceValue(DisplayDateStartProperty);
                CoerceValue(DisplayDateEndProperty);
                return;
            }

            // Changes to DisplayDateStart or DisplayDateEnd trigger nothing, so coercing them
            // never starts another round of coercions.
            if (!DisplayDateStartProperty.Equals(e.Property) && !DisplayDateEndProperty.Equals(e.Property))
            {
                // Columns drives both the month padding in CalcRange and the row count, so start,
                // end and Rows are refreshed.
                if (ColumnsProperty.Equals(e.Property))
                {
                    CoerceValue(DisplayDateStartProperty);
                    CoerceValue(DisplayDateEndProperty);
                    CoerceValue(RowsProperty);
                    return;
                }

                if (RowsProperty.Equals(e.Property))
                {
                    CoerceValue(DisplayDateStartProperty);
                    CoerceValue(DisplayDateEndProperty);
                    return;
                }

                if (PaletteProperty.Equals(e.Property))
                {
                    LastPalette = Palette;
                    return;
                }

                if (AnnotationSourceProperty.Equals(e.Property))
                {
                    // Order matters: cache the new source, drop old annotations, detach the old
                    // source, copy the new source's data, then subscribe to further changes.
                    this._lastAnnotationSource = AnnotationSource;
                    InternalAnnotations.Clear();

                    if (e.OldValue is CalendarAnnotationSource oldAnnotationSource)
                    {
                        UnsubscribeAnnotationSource(oldAnnotationSource);
                    }

                    // Passing the new source as sender with no date takes the full-sync path; a
                    // null source takes the clear path and notifies listeners with null.
                    OnSourceAnnotationsChanged(e.NewValue, null);

                    if (e.NewValue is CalendarAnnotationSource newAnnotationSource)
                    {
                        SubscribeAnnotationSource(newAnnotationSource);
                    }

                    return;
                }
            }
        }
        #endregion Protected methods


        /**********************************************************************************************************
        **                                        private methods                                                 **
        ***********************************************************************************************************/
        #region private methods

        void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Detaches so the source's event no longer holds this calendar while it is unloaded.
            UnsubscribeAnnotationSource(AnnotationSource);
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Reattaches on every load; SubscribeAnnotationSource removes any earlier handler
            // first, so repeated loads do not double-subscribe.
            SubscribeAnnotationSource(AnnotationSource);

            // Normalises ReferenceDate again now that the control is loaded.
            CoerceValue(ReferenceDateProperty);
        }

        void SubscribeAnnotationSource(CalendarAnnotationSource annotationSource)
        {
            if (annotationSource != null)
            {
                // Removing before adding keeps exactly one handler attached even when both
                // OnLoaded and an AnnotationSource change subscribe the same source.
                annotationSource.AnnotationsChanged -= OnSourceAnnotationsChanged;
                annotationSource.AnnotationsChanged += OnSourceAnnotationsChanged;
            }
        }

        void UnsubscribeAnnotationSource(CalendarAnnotationSource annotationSource)
        {
            if (annotationSource != null)
            {
                annotationSource.AnnotationsChanged -= OnSourceAnnotationsChanged;
            }
        }

        /// <summary>
        /// Calls to this method are compiled out unless the DUMP_CALENDAR_PROPERTIES symbol is
        /// defined.
        /// </summary>
        [Conditional("DUMP_CALENDAR_PROPERTIES")]
        void WriteProp(DependencyPropertyChangedEventArgs e)
        {
        }

        async Task OnAnnotationsChanged(DateTime? date)
        {
            // Raises AnnotationsChanged on the dispatcher thread; awaiting the operation finishes
            // after the handlers have run. A null date means many days may have changed.
            await Dispatcher.BeginInvoke(new Action(() =>
            {
                AnnotationsChanged?.Invoke(this, date);
            }));
        }

        /// <summary>
        /// async void handler with three paths: a single-day update when data is a DateTime, a full
        /// sync when data is anything else, and a clear when the source has no annotations.
        /// </summary>
        async void OnSourceAnnotationsChanged(object sender, object data)
        {
            if (sender is CalendarAnnotationSource cas && cas.Annotations?.Count > 0)
            {
                var annotations = cas.Annotations;

                if (data is DateTime dt)
                {
                    // Single-day update: copy the source's entry for that day, or remove the local
                    // one when the source no longer has it.
                    if (annotations.TryGetValue(dt, out DayAnnotation v1))
                    {
                        InternalAnnotations.AddOrUpdate(dt, v1, (k, old) => v1);
                    }
                    else
                    {
                        InternalAnnotations.TryRemove(dt, out _);
                    }

                    await OnAnnotationsChanged(dt);
                }
                else
                {
                    // Full sync: first drop local keys missing from the source, using a snapshot
                    // of the keys because the dictionary is modified while iterating.
                    foreach (var k in InternalAnnotations.Keys.ToArray())
                    {
                        if (!annotations.ContainsKey(k))
                        {
                            InternalAnnotations.TryRemove(k, out _);
                        }
                    }

                    foreach (var v in annotations.Values)
                    {
                        // Entries are stored under the annotation's own Date, not under the
                        // source's key.
                        InternalAnnotations[v.Date] = v;
                    }

                    await OnAnnotationsChanged(null);
                }
            }
            else
            {
                // An empty or missing source clears everything; listeners receive data only when
                // it is a date, otherwise null.
                InternalAnnotations.Clear();
                await OnAnnotationsChanged(data as System.DateTime?);
            }
        }

        /// <summary>
        /// Precedence is holiday, then weekend, then the palette's plain day header background; a
        /// null palette brush at one level falls through to the next.
        /// </summary>
        Brush SelectDayHeaderBackground(DateTime dt, MyCalendarPalette palette = null)
        {
            Brush brush = null;
            var kind = GetDayKind(dt);
            if (palette == null) palette = LastPalette ?? MyCalendarPalette.Default;

            if (kind.HasFlag(eDayKind.Holiday))
            {
                brush = palette.HolidayHeaderBackground;
            }

            if (brush == null && kind.HasFlag(eDayKind.WeekEnd))
            {
                brush = palette.WeekendHeaderBackground;
            }

            return brush ?? palette.DayHeaderBackground;
        }

        /// <summary>
        /// Same precedence as the background selector: holiday, weekend, then the default header
        /// foreground.
        /// </summary>
        internal Brush SelectDayHeaderForeground(DateTime dt, MyCalendarPalette palette = null)
        {
            Brush brush = null;
            var kind = GetDayKind(dt);
            if (palette == null) palette = LastPalette ?? MyCalendarPalette.Default;

            if (kind.HasFlag(eDayKind.Holiday))
            {
                brush = palette.HolidayHeaderForeground;
            }

            if (brush == null && kind.HasFlag(eDayKind.WeekEnd))
            {
                brush = palette.WeekendHeaderForeground;
            }

            return brush ?? palette.DayHeaderForeground;
        }

        /// <summary>
        /// A precomputed kind can be passed to skip GetDayKind. Precedence is holiday, weekend,
        /// then today; a normal day returns null, meaning no highlight.
        /// </summary>
        internal Brush SelectDayHighlightBrush(DateTime dt, eDayKind? vkind = null, MyCalendarPalette palette = null)
        {
            if (palette == null) palette = LastPalette ?? MyCalendarPalette.Default;
            Brush brush = null;
            var kind = vkind ?? GetDayKind(dt);

            if (kind.HasFlag(eDayKind.Holiday))
            {
                brush = palette.HolidayHighlightBrush;
            }

            if (brush == null && kind.HasFlag(eDayKind.WeekEnd))
            {
                brush = palette.WeekEndHighlightBrush;
            }

            if (brush == null && kind.HasFlag(eDayKind.Today))
            {
                brush = palette.TodayHighlightBrush;
            }

            return brush;
        }

        internal eDayKind GetDayKind(DateTime date)
        {
            // When the cached source reports a kind, it is used as is, without adding the Today or
            // WeekEnd flags below.
            var v = this._lastAnnotationSource?.GetDayKind(date);
            if (v.HasValue) return v.Value;

            eDayKind kind = eDayKind.Normal;

            if (date.Date == DateTime.Today)
            {
                kind |= eDayKind.Today;
            }
            // Flags combine, so a Saturday that is today yields Today together with WeekEnd.
            if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
            {
                kind |= eDayKind.WeekEnd;
            }
            return kind;
        }


        private static readonly int _minMonths;
        private static readonly int _maxMonths;

        /// <summary>
        /// Zero-based month index since January of year 1; March 2024 gives 2023 * 12 + 2 = 24278.
        /// </summary>
        static int ToMonths(DateTime start) => (start.Year - 1) * 12 + start.Month - 1;

        /// <summary>
        /// Returns the first and last month of the visible span and its length in months; for a
        /// null calendar all three are default.
        /// </summary>
        static (DateTime? start, DateTime? end, int months) CalcRange(MyCalendar c, DateTime? start = null, DateTime? end = null)
        {
            if (c == null) return default;

            bool isReverse;
            int duration; // number of months from the start
            int offset; // offset (in months) from the reference date.

            // A set ReferenceDate always wins; otherwise the given start is used, and DisplayDate
            // only when no start was given.
            if (c.ReferenceDate is { } r1 && r1 > DateTime.MinValue) start = c.ReferenceDate;
            else if (start == null) start = c.DisplayDate;

            // An unusable start, including anything on the last day of DateTime.MaxValue, falls
            // back to today.
            if (start == null || start <= DateTime.MinValue || start >= DateTime.MaxValue.Date)
            {
                start = DateTime.Today;
            }

            {
                // Sign gives direction and magnitude the length: Duration -3 means three months
                // backwards, and null or 0 means one month forward.
                var d = c.Duration ?? 0;
                isReverse = d < 0;
                duration = Math.Max(1, Math.Abs(d));
            }

            offset = c.Offset ?? 0;
            switch (c.ViewMode)
            {
                // Month and CalendarYear return fixed spans that ignore Duration, Offset and
                // Columns: the start's month, or January to December of its year.
                case eViewMode.Month:
                    start = start.Value.BeginOfMonth();
                    end = start.Value.EndOfMonth();
                    return (start, end, 1);
                case eViewMode.CalendarYear:
                    start = new System.DateTime(start.Value.Year, 1, 1);
                    end = new System.DateTime(start.Value.Year, 12, 31);
                    return (start, end, 12);
                // Year keeps Offset and the direction of Duration but always spans 12 months;
                // Range keeps Duration as computed.
                case eViewMode.Year:
                    duration = 12;
                    break;
            }

            // Move to the start month and shift by Offset; June with Offset 2 becomes August.
            start = start.Value.BeginOfMonth().AddMonths(offset);

            var v = ToMonths(start.Value);

            if (isReverse)
            {
                if (v + duration <= _minMonths)
                {
                    duration = -(v - _minMonths);
                }
            }
            else
            {
                // Near the upper limit the duration is cut so the end month index becomes
                // _maxMonths - 1, keeping the later AddMonths calls inside the DateTime range.
                if (v + duration >= _maxMonths)
                {
                    duration = _maxMonths - v;
                }
            }

            // Columns read here come from the current control value, clamped to at least 1.
            int columns = Math.Max(1, c.Columns);


            if (isReverse)
            {
                // Backwards: the start month becomes the end, and the start moves back duration -
                // 1 months; June with Duration -3 spans April to June.
                var e = start.Value.EndOfMonth();
                start = start.Value.AddMonths(-duration + 1).BeginOfMonth();
                end = e;
            }
            else
            {
                // Forwards: June with Duration 3 spans June to August.
                end = start.Value.AddMonths(duration - 1).EndOfMonth();
            }

            // Inclusive month count; June to August gives 7 - 5 + 1 = 3.
            int months = Math.Max(0, ToMonths(end.Value) - ToMonths(start.Value)) + 1;

            // Pads the span to a whole number of grid rows: 5 months across 4 columns gives extra
            // 3, extending the end forwards or the start backwards to 8 months.
            var extra = months % columns;
            if (extra != 0)
            {
                extra = columns - extra;
                if (isReverse)
                {
                    start = start.Value.AddMonths(-extra);
                }
                else
                {
                    end = end.Value.BeginOfMonth().AddMonths(extra).EndOfMonth();
                }

                // Recount after padding, so months is a multiple of columns whenever padding ran.
                months = Math.Max(0, ToMonths(end.Value) - ToMonths(start.Value)) + 1;
            }

           return (start, end, months);
        }

        #endregion private methods
    }
}
