// Stand-in for Telerik UI for WPF: date/time pickers and calendar on the WPF DatePicker and Calendar.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Calendar
{
    public enum DateSelectionMode
    {
        Day,
        Month,
        Year,
        Decade
    }

    /// <summary>The view of a calendar: days of a month, months of a year, years of a decade or decades of a century.</summary>
    public enum DisplayMode
    {
        MonthView,
        YearView,
        DecadeView,
        CenturyView
    }

    public enum CalendarButtonType
    {
        Date,
        Day = Date,
        TodayDate,
        Month,
        Year,
        Decade,
        WeekName,
        WeekNumber
    }

    /// <summary>The content of one calendar cell as the day selectors see it.</summary>
    public partial class CalendarButtonContent : System.ComponentModel.INotifyPropertyChanged
    {
        public CalendarButtonContent()
        {
        }

        public CalendarButtonContent(DateTime date, string text, CalendarButtonType buttonType)
        {
            Date = date;
            Text = text;
            ButtonType = buttonType;
        }

        public DateTime Date { get; private set; }

        public string Text { get; set; }

        public CalendarButtonType ButtonType { get; private set; }

        public bool IsSelected { get; set; }

        public bool IsEnabled { get; set; } = true;

        public bool IsInAnotherView { get; set; }

        public bool IsFromCurrentView
        {
            get => !IsInAnotherView;
            set => IsInAnotherView = !value;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>The day cell of the calendar; target type of the styles a DayButtonStyleSelector returns.</summary>
    public partial class CalendarButton : System.Windows.Controls.Button
    {
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.Calendar;

    public enum InputMode
    {
        DatePicker,
        TimePicker,
        DateTimePicker
    }

    public enum DateTimePickerFormat
    {
        Long,
        Short
    }

    public enum DateTimePickerDisplayMode
    {
        Normal,
        MonthYear
    }

    public partial class ParseDateTimeEventArgs : EventArgs
    {
        public ParseDateTimeEventArgs(string textToParse, DateTime? result, bool isParsingSuccessful)
        {
            TextToParse = textToParse;
            Result = result;
            IsParsingSuccessful = isParsingSuccessful;
        }

        public string TextToParse { get; }

        public DateTime? Result { get; set; }

        public bool IsParsingSuccessful { get; set; }
    }

    /// <summary>Date and time picker over the WPF DatePicker, with SelectedValue and a parse hook for typed text.</summary>
    public partial class RadDateTimePicker : DatePicker
    {
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            nameof(SelectedValue), typeof(DateTime?), typeof(RadDateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValueChanged));

        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadDateTimePicker));

        public static readonly DependencyProperty InputModeProperty = DependencyProperty.Register(
            nameof(InputMode), typeof(InputMode), typeof(RadDateTimePicker), new PropertyMetadata(InputMode.DateTimePicker, (d, e) => ((RadDateTimePicker)d).UpdateText()));

        public static readonly DependencyProperty DateSelectionModeProperty = DependencyProperty.Register(
            nameof(DateSelectionMode), typeof(DateSelectionMode), typeof(RadDateTimePicker), new PropertyMetadata(DateSelectionMode.Day));

        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register(
            nameof(DisplayMode), typeof(DateTimePickerDisplayMode), typeof(RadDateTimePicker), new PropertyMetadata(DateTimePickerDisplayMode.Normal));

        public static readonly DependencyProperty HeaderVisibilityProperty = DependencyProperty.Register(
            nameof(HeaderVisibility), typeof(Visibility), typeof(RadDateTimePicker), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            nameof(IsReadOnly), typeof(bool), typeof(RadDateTimePicker), new PropertyMetadata(false, (d, e) => ((RadDateTimePicker)d).IsHitTestVisible = !(bool)e.NewValue));

        /// <summary>
        /// Here the bound becomes DisplayDateStart of the WPF picker, so earlier dates are not
        /// shown at all. Telerik instead shows dates outside the selectable range and only keeps
        /// them from being picked.
        /// </summary>
        public static readonly DependencyProperty SelectableDateStartProperty = DependencyProperty.Register(
            nameof(SelectableDateStart), typeof(DateTime?), typeof(RadDateTimePicker), new PropertyMetadata(null, (d, e) => ((RadDateTimePicker)d).DisplayDateStart = (DateTime?)e.NewValue));

        public static readonly DependencyProperty SelectableDateEndProperty = DependencyProperty.Register(
            nameof(SelectableDateEnd), typeof(DateTime?), typeof(RadDateTimePicker), new PropertyMetadata(null, (d, e) => ((RadDateTimePicker)d).DisplayDateEnd = (DateTime?)e.NewValue));

        public static readonly DependencyProperty CultureProperty = DependencyProperty.Register(
            nameof(Culture), typeof(CultureInfo), typeof(RadDateTimePicker), new PropertyMetadata(null, (d, e) => ((RadDateTimePicker)d).UpdateText()));

        public static readonly DependencyProperty DisplayFormatProperty = DependencyProperty.Register(
            nameof(DisplayFormat), typeof(DateTimePickerFormat), typeof(RadDateTimePicker),
            new PropertyMetadata(DateTimePickerFormat.Short, (d, e) =>
            {
                ((DatePicker)d).SelectedDateFormat = (DateTimePickerFormat)e.NewValue == DateTimePickerFormat.Long ? DatePickerFormat.Long : DatePickerFormat.Short;
                ((RadDateTimePicker)d).UpdateText();
            }));

        public static readonly DependencyProperty OpenDropDownOnFocusProperty = DependencyProperty.Register(
            nameof(OpenDropDownOnFocus), typeof(bool), typeof(RadDateTimePicker), new PropertyMetadata(false));

        /// <summary>
        /// This stub only stores the watermark and never shows it in the empty input box, unlike
        /// Telerik, whose picker shows the watermark content while no text is entered.
        /// </summary>
        public static readonly DependencyProperty DateTimeWatermarkContentProperty = DependencyProperty.Register(
            nameof(DateTimeWatermarkContent), typeof(object), typeof(RadDateTimePicker), new PropertyMetadata(null));

        private bool syncing;
        private TextBox input;

        static RadDateTimePicker()
        {
            EventManager.RegisterClassHandler(typeof(RadDateTimePicker), GotFocusEvent, new RoutedEventHandler(Picker_GotFocus), true);
        }

        public RadDateTimePicker()
        {
            Loaded += (s, e) => UpdateText();
            CalendarOpened += (s, e) => OpenCalendarView();
            SelectedDateChanged += (s, e) =>
            {
                if (syncing)
                    return;
                syncing = true;
                try
                {
                    var time = SelectedValue?.TimeOfDay ?? TimeSpan.Zero;
                    SelectedValue = SelectedDate.HasValue ? SelectedDate.Value.Date + (InputMode == InputMode.DatePicker ? TimeSpan.Zero : time) : (DateTime?)null;
                }
                finally
                {
                    syncing = false;
                }
            };
            DateValidationError += (s, e) =>
            {
                var args = new ParseDateTimeEventArgs(e.Text, null, false);
                ParseDateTimeValue?.Invoke(this, args);
                if (args.IsParsingSuccessful && args.Result.HasValue)
                {
                    SelectedValue = args.Result;
                    e.ThrowException = false;
                }
            };
        }

        public DateTime? SelectedValue
        {
            get => (DateTime?)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public DateTime? SelectedDateTime => SelectedValue;

        public TimeSpan? SelectedTime
        {
            get => SelectedValue?.TimeOfDay;
            set => SelectedValue = (SelectedValue ?? DateTime.Today).Date + (value ?? TimeSpan.Zero);
        }

        public InputMode InputMode
        {
            get => (InputMode)GetValue(InputModeProperty);
            set => SetValue(InputModeProperty, value);
        }

        public DateSelectionMode DateSelectionMode
        {
            get => (DateSelectionMode)GetValue(DateSelectionModeProperty);
            set => SetValue(DateSelectionModeProperty, value);
        }

        public DateTimePickerDisplayMode DisplayMode
        {
            get => (DateTimePickerDisplayMode)GetValue(DisplayModeProperty);
            set => SetValue(DisplayModeProperty, value);
        }

        public Visibility HeaderVisibility
        {
            get => (Visibility)GetValue(HeaderVisibilityProperty);
            set => SetValue(HeaderVisibilityProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public DateTime? SelectableDateStart
        {
            get => (DateTime?)GetValue(SelectableDateStartProperty);
            set => SetValue(SelectableDateStartProperty, value);
        }

        public DateTime? SelectableDateEnd
        {
            get => (DateTime?)GetValue(SelectableDateEndProperty);
            set => SetValue(SelectableDateEndProperty, value);
        }

        /// <summary>The culture used to show and read dates; the thread culture when not set.</summary>
        public CultureInfo Culture
        {
            get => (CultureInfo)GetValue(CultureProperty);
            set => SetValue(CultureProperty, value);
        }

        public DateTimePickerFormat DisplayFormat
        {
            get => (DateTimePickerFormat)GetValue(DisplayFormatProperty);
            set => SetValue(DisplayFormatProperty, value);
        }

        public bool OpenDropDownOnFocus
        {
            get => (bool)GetValue(OpenDropDownOnFocusProperty);
            set => SetValue(OpenDropDownOnFocusProperty, value);
        }

        /// <summary>The text in the input box as the user sees it.</summary>
        public string CurrentDateTimeText => input?.Text ?? FormatValue();

        /// <summary>Rewrites the input text from the selected value.</summary>
        public void UpdateText()
        {
            if (input != null)
                input.Text = FormatValue();
        }

        private CultureInfo ShownCulture => Culture ?? CultureInfo.CurrentCulture;

        /// <summary>What the calendar picks: a month also where DisplayMode is MonthYear.</summary>
        private DateSelectionMode PickedUnit => DisplayMode == DateTimePickerDisplayMode.MonthYear && DateSelectionMode == DateSelectionMode.Day ? DateSelectionMode.Month : DateSelectionMode;

        /// <summary>The pattern of the text: the culture's date pattern, its short time pattern, or both, after InputMode.</summary>
        private string Pattern
        {
            get
            {
                var format = ShownCulture.DateTimeFormat;
                var date = DisplayFormat == DateTimePickerFormat.Long ? format.LongDatePattern : format.ShortDatePattern;
                return InputMode == InputMode.DatePicker ? date : InputMode == InputMode.TimePicker ? format.ShortTimePattern : date + " " + format.ShortTimePattern;
            }
        }

        private string FormatValue() => SelectedValue.HasValue ? SelectedValue.Value.ToString(Pattern, ShownCulture) : string.Empty;

        /// <summary>
        /// Reads changed text with the pattern, else as any date and time of the culture; ParseDateTimeValue may change the result.
        /// A time alone keeps the date of the value; a date alone keeps no time; a month or year starts at its first day.
        /// </summary>
        private void TakeTypedText()
        {
            var text = input.Text.Trim();
            if (text == FormatValue())
                return;
            if (text.Length == 0)
            {
                SelectedValue = null;
                return;
            }
            bool parsed = DateTime.TryParseExact(text, Pattern, ShownCulture, DateTimeStyles.AllowWhiteSpaces, out var result)
                          || DateTime.TryParse(text, ShownCulture, DateTimeStyles.AllowWhiteSpaces, out result);
            if (parsed && InputMode == InputMode.TimePicker)
                result = (SelectedValue ?? DateTime.Today).Date + result.TimeOfDay;
            else if (parsed && InputMode == InputMode.DatePicker)
                result = result.Date;
            if (parsed && PickedUnit == DateSelectionMode.Month)
                result = new DateTime(result.Year, result.Month, 1);
            else if (parsed && PickedUnit == DateSelectionMode.Year)
                result = new DateTime(result.Year, 1, 1);
            var args = new ParseDateTimeEventArgs(text, parsed ? result : (DateTime?)null, parsed);
            ParseDateTimeValue?.Invoke(this, args);
            if (args.IsParsingSuccessful)
                SelectedValue = args.Result;
            UpdateText();
        }

        /// <summary>Puts an input box of the picker's own in place of the template's date text box, which would read every text as a date.</summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_TextBox") is TextBox templateBox && VisualTreeHelper.GetParent(templateBox) is Panel panel)
            {
                input = new TextBox
                {
                    VerticalContentAlignment = VerticalAlignment.Center,
                    HorizontalContentAlignment = templateBox.HorizontalContentAlignment,
                };
                foreach (var property in new[] { System.Windows.Controls.Grid.RowProperty, System.Windows.Controls.Grid.ColumnProperty, System.Windows.Controls.Grid.RowSpanProperty, System.Windows.Controls.Grid.ColumnSpanProperty })
                    input.SetValue(property, templateBox.GetValue(property));
                input.SetBinding(TextBoxBase.IsReadOnlyProperty, new System.Windows.Data.Binding(nameof(IsReadOnly)) { Source = this });
                input.LostKeyboardFocus += (s, e) => TakeTypedText();
                input.KeyDown += Input_KeyDown;
                templateBox.Visibility = Visibility.Collapsed;
                panel.Children.Insert(panel.Children.IndexOf(templateBox) + 1, input);
            }
            if (GetTemplateChild("PART_Button") is UIElement button)
                button.Visibility = InputMode == InputMode.TimePicker ? Visibility.Collapsed : Visibility.Visible;
            if (GetTemplateChild("PART_Popup") is System.Windows.Controls.Primitives.Popup popup && popup.Child is System.Windows.Controls.Calendar calendar)
            {
                calendar.DisplayModeChanged -= Calendar_DisplayModeChanged;
                calendar.DisplayModeChanged += Calendar_DisplayModeChanged;
            }
            UpdateText();
        }

        /// <summary>Focus given to the picker goes on to its input box.</summary>
        private static void Picker_GotFocus(object sender, RoutedEventArgs e)
        {
            var picker = (RadDateTimePicker)sender;
            if (e.OriginalSource == picker && picker.input != null)
                e.Handled = picker.input.Focus();
        }

        private void Input_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
                TakeTypedText();
            else if (e.Key == System.Windows.Input.Key.Escape)
                UpdateText();
            else if (e.Key == System.Windows.Input.Key.Down && (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Alt) != 0 && InputMode != InputMode.TimePicker)
                IsDropDownOpen = true;
            else
                return;
            e.Handled = true;
        }

        /// <summary>A month picker opens on the months of a year, a year picker on the years of a decade.</summary>
        private void OpenCalendarView()
        {
            if (!(GetTemplateChild("PART_Popup") is System.Windows.Controls.Primitives.Popup popup && popup.Child is System.Windows.Controls.Calendar calendar))
                return;
            if (SelectedValue.HasValue)
                calendar.DisplayDate = SelectedValue.Value;
            calendar.DisplayMode = PickedUnit == DateSelectionMode.Year || PickedUnit == DateSelectionMode.Decade ? CalendarMode.Decade
                : PickedUnit == DateSelectionMode.Month ? CalendarMode.Year : CalendarMode.Month;
        }

        /// <summary>A click on a month (month picker) or a year (year picker) selects its first day and closes the calendar.</summary>
        private void Calendar_DisplayModeChanged(object sender, CalendarModeChangedEventArgs e)
        {
            var calendar = (System.Windows.Controls.Calendar)sender;
            var picked = calendar.DisplayDate;
            if (PickedUnit == DateSelectionMode.Month && e.OldMode == CalendarMode.Year && e.NewMode == CalendarMode.Month)
                SelectedValue = new DateTime(picked.Year, picked.Month, 1);
            else if ((PickedUnit == DateSelectionMode.Year || PickedUnit == DateSelectionMode.Decade) && e.OldMode == CalendarMode.Decade && e.NewMode == CalendarMode.Year)
                SelectedValue = new DateTime(picked.Year, 1, 1);
            else
                return;
            IsDropDownOpen = false;
        }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (OpenDropDownOnFocus && !IsDropDownOpen)
                IsDropDownOpen = true;
        }

        public object DateTimeWatermarkContent
        {
            get => GetValue(DateTimeWatermarkContentProperty);
            set => SetValue(DateTimeWatermarkContentProperty, value);
        }

        public bool IsDropDownOpen
        {
            get => IsDropDownOpenInternal;
            set => IsDropDownOpenInternal = value;
        }

        private bool IsDropDownOpenInternal
        {
            get => base.IsDropDownOpen;
            set => base.IsDropDownOpen = value;
        }

        /// <summary>Raised when typed text cannot be read as a date; a handler may supply the result.</summary>
        public event EventHandler<ParseDateTimeEventArgs> ParseDateTimeValue;

        public event SelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        public event RoutedEventHandler DropDownOpened
        {
            add => CalendarOpened += value;
            remove => CalendarOpened -= value;
        }

        public event RoutedEventHandler DropDownClosed
        {
            add => CalendarClosed += value;
            remove => CalendarClosed -= value;
        }

        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (RadDateTimePicker)d;
            var newValue = (DateTime?)e.NewValue;
            if (!picker.syncing)
            {
                picker.syncing = true;
                try
                {
                    picker.SelectedDate = newValue?.Date;
                }
                finally
                {
                    picker.syncing = false;
                }
            }
            picker.UpdateText();
            var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
            var added = newValue == null ? new object[0] : new object[] { newValue };
            picker.RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, removed, added));
        }
    }

    public partial class RadDatePicker : RadDateTimePicker
    {
        public RadDatePicker()
        {
            InputMode = InputMode.DatePicker;
        }
    }

    public partial class RadTimePicker : RadDateTimePicker
    {
        public RadTimePicker()
        {
            // With TimePicker input mode this stub collapses the drop-down button and ignores
            // Alt+Down, so no list of times opens. Telerik's time picker drops down a clock view
            // to pick a time from.
            InputMode = InputMode.TimePicker;
        }
    }

    /// <summary>Calendar over the WPF Calendar with rows and columns of months.</summary>
    public partial class RadCalendar : System.Windows.Controls.Calendar
    {
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadCalendar));

        public static readonly DependencyProperty SelectedDateProperty2 = DependencyProperty.Register(
            "SelectedValue", typeof(DateTime?), typeof(RadCalendar), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadCalendar)d).SelectedDate = (DateTime?)e.NewValue));

        /// <summary>
        /// Columns and Rows are only stored in this stub, and the base calendar still shows one
        /// month. Telerik's calendar lays out Rows times Columns months.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register(
            nameof(Columns), typeof(int), typeof(RadCalendar), new PropertyMetadata(1));

        public static readonly DependencyProperty RowsProperty = DependencyProperty.Register(
            nameof(Rows), typeof(int), typeof(RadCalendar), new PropertyMetadata(1));

        public static readonly DependencyProperty DayTemplateSelectorProperty = DependencyProperty.Register(
            nameof(DayTemplateSelector), typeof(DataTemplateSelector), typeof(RadCalendar), new PropertyMetadata(null, (d, e) => ((RadCalendar)d).DecorateDays()));

        public static readonly DependencyProperty DayButtonStyleSelectorProperty = DependencyProperty.Register(
            nameof(DayButtonStyleSelector), typeof(StyleSelector), typeof(RadCalendar), new PropertyMetadata(null, (d, e) => ((RadCalendar)d).DecorateDays()));

        /// <summary>
        /// As in the picker, the bound is passed to DisplayDateStart, which hides earlier dates.
        /// Telerik's calendar still shows them and only keeps them from being selected.
        /// </summary>
        public static readonly DependencyProperty SelectableDateStartProperty = DependencyProperty.Register(
            nameof(SelectableDateStart), typeof(DateTime?), typeof(RadCalendar), new PropertyMetadata(null, (d, e) => ((RadCalendar)d).DisplayDateStart = (DateTime?)e.NewValue));

        public static readonly DependencyProperty SelectableDateEndProperty = DependencyProperty.Register(
            nameof(SelectableDateEnd), typeof(DateTime?), typeof(RadCalendar), new PropertyMetadata(null, (d, e) => ((RadCalendar)d).DisplayDateEnd = (DateTime?)e.NewValue));

        public RadCalendar()
        {
            Loaded += (s, e) => DecorateDays();
            DisplayDateChanged += (s, e) => Dispatcher.BeginInvoke(new Action(DecorateDays), System.Windows.Threading.DispatcherPriority.Loaded);
            DisplayModeChanged += (s, e) => Dispatcher.BeginInvoke(new Action(DecorateDays), System.Windows.Threading.DispatcherPriority.Loaded);
            SelectedDatesChanged += (s, e) =>
            {
                SetCurrentValue(SelectedDateProperty2, SelectedDate);
                RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, e.RemovedItems, e.AddedItems));
            };
        }

        /// <summary>The view in the calendar's terms over the WPF calendar mode; the WPF calendar has no century view and shows decades for it.</summary>
        public new Telerik.Windows.Controls.Calendar.DisplayMode DisplayMode
        {
            get => base.DisplayMode == CalendarMode.Month ? Telerik.Windows.Controls.Calendar.DisplayMode.MonthView : base.DisplayMode == CalendarMode.Year ? Telerik.Windows.Controls.Calendar.DisplayMode.YearView : Telerik.Windows.Controls.Calendar.DisplayMode.DecadeView;
            set => base.DisplayMode = value == Telerik.Windows.Controls.Calendar.DisplayMode.MonthView ? CalendarMode.Month : value == Telerik.Windows.Controls.Calendar.DisplayMode.YearView ? CalendarMode.Year : CalendarMode.Decade;
        }

        public DateTime? SelectedValue
        {
            get => (DateTime?)GetValue(SelectedDateProperty2);
            set => SetValue(SelectedDateProperty2, value);
        }

        private CultureInfo _culture;

        /// <summary>The culture of month and day names and of the first day of the week.</summary>
        public CultureInfo Culture
        {
            get => _culture ?? CultureInfo.CurrentCulture;
            set
            {
                _culture = value;
                if (value == null) return;
                Language = System.Windows.Markup.XmlLanguage.GetLanguage(value.IetfLanguageTag);
                FirstDayOfWeek = value.DateTimeFormat.FirstDayOfWeek;
            }
        }

        public int Columns
        {
            get => (int)GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }

        public int Rows
        {
            get => (int)GetValue(RowsProperty);
            set => SetValue(RowsProperty, value);
        }

        public DataTemplateSelector DayTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(DayTemplateSelectorProperty);
            set => SetValue(DayTemplateSelectorProperty, value);
        }

        public StyleSelector DayButtonStyleSelector
        {
            get => (StyleSelector)GetValue(DayButtonStyleSelectorProperty);
            set => SetValue(DayButtonStyleSelectorProperty, value);
        }

        public DateTime? SelectableDateStart
        {
            get => (DateTime?)GetValue(SelectableDateStartProperty);
            set => SetValue(SelectableDateStartProperty, value);
        }

        public DateTime? SelectableDateEnd
        {
            get => (DateTime?)GetValue(SelectableDateEndProperty);
            set => SetValue(SelectableDateEndProperty, value);
        }

        /// <summary>Runs the day selectors over the day cells shown now.</summary>
        private void DecorateDays()
        {
            foreach (var button in this.ChildrenOfType<System.Windows.Controls.Primitives.CalendarDayButton>())
            {
                if (!(button.DataContext is DateTime date))
                    continue;
                var type = date.Date == DateTime.Today ? CalendarButtonType.TodayDate : CalendarButtonType.Date;
                var content = new CalendarButtonContent(date, date.Day.ToString(CultureInfo.CurrentCulture), type)
                {
                    IsSelected = SelectedDates.Contains(date),
                    IsInAnotherView = date.Month != DisplayDate.Month,
                };
                button.ClearValue(ForegroundProperty);
                button.ClearValue(BackgroundProperty);
                var style = DayButtonStyleSelector?.SelectStyle(content, button);
                for (var current = style; current != null; current = current.BasedOn)
                {
                    foreach (var setter in current.Setters)
                    {
                        if (setter is Setter plain && plain.Property != null && plain.Property != TemplateProperty
                            && System.ComponentModel.DependencyPropertyDescriptor.FromProperty(plain.Property, button.GetType()) != null
                            && button.ReadLocalValue(plain.Property) == DependencyProperty.UnsetValue)
                            button.SetValue(plain.Property, plain.Value);
                    }
                }
                var template = DayTemplateSelector?.SelectTemplate(content, button);
                if (template != null)
                {
                    button.Content = content;
                    button.ContentTemplate = template;
                }
            }
        }

        public event SelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }
    }
}
