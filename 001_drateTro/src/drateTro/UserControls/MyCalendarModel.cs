/*
 * Builds a one-month calendar grid in code and paints per-day absence records onto it. Init stores
 * the records and month, and only when the parent control is loaded runs CreateControl and then
 * DisplayTage. The order matters because DisplayTage finds each day's button and number label
 * through the _buttons and _labels dictionaries, which CreateControl fills by date. CreateControl
 * rebuilds the grid from nothing: a month title, a weekday header row and one transparent button
 * per day. DisplayTage adds half-day colour blocks, warning badges, hover tooltips and striping,
 * and stores each record in its button's Tag, which the double-click handler reads to raise
 * CalendarItemClicked.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Badge;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Label = System.Windows.Controls.Label;
using System.Windows.Media;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    /// <summary>
    /// ParentControl has to be assigned before Init or CreateControl runs, because both read it
    /// without a null check.
    /// </summary>
    public class MyCalendarModel : BindableBase
    {
        /// <summary>
        /// Monat defaults to the current date, and the collections are created here so
        /// CreateControl can clear the dictionaries on its first call.
        /// </summary>
        public MyCalendarModel()
        {
            Monat = DateTime.Now;
            TableTage = new RadObservableCollection<DataFehlzeitenKalenderTag>();
            _buttons = new Dictionary<DateTime, Button>();
            _labels = new Dictionary<DateTime, Label>();
        }
        /// <summary>
        /// Maps each day of the shown month to its day button. Every CreateControl call clears and
        /// refills it, and DisplayTage looks buttons up by tag.Datum.Date.
        /// </summary>
        private Dictionary<DateTime, Button> _buttons;
        /// <summary>
        /// Holds the day-number label inside each button under the same keys as _buttons, so
        /// DisplayTage can recolour the number.
        /// </summary>
        private Dictionary<DateTime, Label> _labels;

        public void Init(List<DataFehlzeitenKalenderTag> tableTable, DateTime monat)
        {
            // The records are replaced before the loaded check, so TableTage holds the new data
            // even when nothing can be drawn yet.
            TableTage.Replace(tableTable);
            Monat = monat;
            // Before the parent is loaded, data and month are kept but the grid is left untouched;
            // drawing waits for a later CreateControl and DisplayTage.
            if (!ParentControl.IsLoaded) return;
            CreateControl();
            DisplayTage();
        }

        /// <summary>
        /// Lays out eight rows (two 26-pixel header rows, six 24-pixel week rows) and seven
        /// 28-pixel columns. Six week rows are enough: a 31-day month that starts in the last
        /// column uses one cell in the first week row and 30 cells in the next five.
        /// </summary>
        public void CreateControl()
        {
            System.Globalization.CultureInfo culture = MyGlobal.CloneCultureInfo;
            int[] weekDays = new int[7];
            System.Windows.Style styleMonth = App.Current.FindResource("MyBridalorCalendarMonthLabel") as System.Windows.Style;
            System.Windows.Style styleWeekday = App.Current.FindResource("MyBridalorCalendarWeekdayLabel") as System.Windows.Style;
            System.Windows.Style styleDay = App.Current.FindResource("MyBridalorCalendarDayLabel") as System.Windows.Style;
            // Everything is cleared first so repeated calls do not stack old children, and so the
            // dictionary Add calls below do not throw on duplicate dates.
            ParentControl.MainGrid.Children.Clear();
            ParentControl.MainGrid.RowDefinitions.Clear();
            ParentControl.MainGrid.ColumnDefinitions.Clear();
            _buttons.Clear();
            _labels.Clear();
            for (int i = 0; i < 2; i++)
            {
                ParentControl.MainGrid.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(26) });
            }
            for (int i = 0; i < 6; i++)
            {
                ParentControl.MainGrid.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(24) });
            }
            for (int i = 0; i < 7; i++)
            {
                ParentControl.MainGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(28) });
            }
            // Draws only a top line across the weekday row, separating it from the month title, at
            // z-index 2 above the labels.
            System.Windows.Controls.Border weekdays = new System.Windows.Controls.Border();
            System.Windows.Controls.Grid.SetRow(weekdays, 1);
            System.Windows.Controls.Grid.SetColumn(weekdays, 0);
            System.Windows.Controls.Grid.SetColumnSpan(weekdays, 7);
            System.Windows.Controls.Panel.SetZIndex(weekdays, 2);
            weekdays.BorderBrush = new SolidColorBrush(VisualStudio2013Palette.Palette.BasicColor);
            weekdays.BorderThickness = new System.Windows.Thickness(0, 1, 0, 0);
            ParentControl.MainGrid.Children.Add(weekdays);

            System.Windows.Controls.Border calendarBorder = new System.Windows.Controls.Border();
            System.Windows.Controls.Grid.SetRow(calendarBorder, 0);
            System.Windows.Controls.Grid.SetColumn(calendarBorder, 0);
            System.Windows.Controls.Grid.SetColumnSpan(calendarBorder, 7);
            System.Windows.Controls.Grid.SetRowSpan(calendarBorder, 8);
            System.Windows.Controls.Panel.SetZIndex(calendarBorder, 2);
            calendarBorder.BorderBrush = new SolidColorBrush(VisualStudio2013Palette.Palette.BasicColor);
            calendarBorder.BorderThickness = new System.Windows.Thickness(0);
            ParentControl.MainGrid.Children.Add(calendarBorder);

            System.Windows.Controls.Label label = new System.Windows.Controls.Label();
            System.Windows.Controls.Grid.SetRow(label, 0);
            System.Windows.Controls.Grid.SetColumn(label, 0);
            System.Windows.Controls.Grid.SetColumnSpan(label, 7);
            System.Windows.Controls.Panel.SetZIndex(label, 1);
            // Formatted with the current thread culture, while the weekday names below come from
            // MyGlobal.CloneCultureInfo.
            label.Content = Monat.ToString("MMMM yyyy");
            label.Style = styleMonth;
            ParentControl.MainGrid.Children.Add(label);

            // weekDays lists DayOfWeek numbers (Sunday = 0) in display order. Any culture whose
            // first day is not Sunday starts on Monday, giving 1,2,3,4,5,6,0; a Sunday-first
            // culture gives 0 through 6.
            int firstDayOfWeek = culture.DateTimeFormat.FirstDayOfWeek != DayOfWeek.Sunday ? 1 : 0;
            for (int i = 0; i < 7; i++)
            {
                weekDays[i] = firstDayOfWeek;
                firstDayOfWeek = (firstDayOfWeek + 1) % 7;
            }

            for (int i = 0; i < 7; i++)
            {
                string weekdayName = culture.DateTimeFormat.DayNames[weekDays[i]];
                // Keeps the first two characters of the day name in upper case. Substring(0, 2)
                // needs a name of at least two characters.
                weekdayName = weekdayName.Substring(0, 2).ToUpper();
                System.Windows.Controls.Label weekday = new System.Windows.Controls.Label();
                System.Windows.Controls.Grid.SetRow(weekday, 1);
                System.Windows.Controls.Grid.SetColumn(weekday, i);
                weekday.Content = weekdayName;
                weekday.Style = styleWeekday;

                ParentControl.MainGrid.Children.Add(weekday);
            }

            DateTime beginOfCalendar = Monat.Date.BeginOfMonth();
            // The day loop runs from beginOfCalendar up to, but not including, the same day one
            // month later.
            DateTime endOfCalendar = beginOfCalendar.AddMonths(1);
            int row = 2;
            int column = 0;
            // Picks the starting column whose weekday matches the first day. With a Monday-first
            // layout and a month starting on Wednesday (3), weekDays[2] matches, so the first day
            // goes in column 2.
            for (int i = 0; i < 7; i++)
            {
                if (weekDays[i] == (int)beginOfCalendar.DayOfWeek)
                {
                    column = i;
                }
            }
            // Each day gets a label inside a two-column inner grid of 14 pixels each, so
            // DisplayTage can colour the morning (column 0) and afternoon (column 1) separately
            // behind the number.
            for (; beginOfCalendar < endOfCalendar; beginOfCalendar = beginOfCalendar.AddDays(1))
            {
                System.Windows.Controls.Label day = new System.Windows.Controls.Label();
                System.Windows.Controls.Grid.SetRow(day, 0);
                System.Windows.Controls.Grid.SetColumn(day, 0);
                System.Windows.Controls.Grid.SetColumnSpan(day, 2);
                // Z-index 2 keeps the day number above the half-day borders that DisplayTage later
                // adds to the same inner grid.
                System.Windows.Controls.Panel.SetZIndex(day, 2);
                day.Content = beginOfCalendar.ToString("dd");
                day.Style = styleDay;
                if(beginOfCalendar.DayOfWeek == DayOfWeek.Sunday)
                {
                    // Sunday numbers are drawn in the same red that DisplayTage uses for morning
                    // value -2.
                    day.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0xd1, 0x4d, 0x45));
                }

                Grid grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(26) });
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(14) });
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(14) });
                grid.Children.Add(day);

                System.Windows.Controls.Button button = new RadButton();
                System.Windows.Controls.Grid.SetRow(button, row);
                System.Windows.Controls.Grid.SetColumn(button, column);
                System.Windows.Controls.Panel.SetZIndex(button, 1);
                button.Content = grid;
                button.BorderBrush = System.Windows.Media.Brushes.Transparent;
                button.Background = System.Windows.Media.Brushes.Transparent;
                button.Padding = new System.Windows.Thickness(0, 0, 0, 0);
                button.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                // The handler is attached to a newly created button on each call, so handlers do
                // not pile up across rebuilds.
                button.MouseDoubleClick += Button_MouseDoubleClick;

                // After column 6 the position wraps to column 0 of the next row, filling the week
                // rows from row 2 downward.
                column++;
                if (column > 6)
                {
                    column = 0;
                    row++;
                }

                ParentControl.MainGrid.Children.Add(button);
                // The date used as the key is the one DisplayTage later compares against
                // tag.Datum.Date.
                _buttons.Add(beginOfCalendar, button);
                _labels.Add(beginOfCalendar, day);
            }
        }

        /// <summary>
        /// Raises CalendarItemClicked only when the button's Tag holds a record. DisplayTage sets
        /// the Tag, so days with no matching record in TableTage ignore double-clicks.
        /// </summary>
        private void Button_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Button btn = sender as Button;
            if(btn != null)
            {
                DataFehlzeitenKalenderTag day = btn.Tag as DataFehlzeitenKalenderTag;
                if(day != null)
                {
                    CalendarItemClicked?.Invoke(this, new CalendarDayEventArgs(day));
                }
            }
        }

        public event EventHandler<CalendarDayEventArgs> CalendarItemClicked;

        /// <summary>
        /// Applies each record in TableTage that falls between the month's first and last day and
        /// has a button. The last day is one month after the first minus one day, so April ends on
        /// its 30th. Each call adds borders and a MouseEnter handler to the current buttons; Init
        /// runs CreateControl first, which replaces them.
        /// </summary>
        public void DisplayTage()
        {
            DateTime firstDay = Monat.Date.BeginOfMonth();
            DateTime lastDay = firstDay.AddMonths(1).AddDays(-1);
            foreach (DataFehlzeitenKalenderTag tag in TableTage)
            {
                if (tag.Datum.Date >= firstDay)
                {
                    if (tag.Datum.Date <= lastDay)
                    {
                        if (_buttons.ContainsKey(tag.Datum.Date))
                        {
                            Button aktButton = _buttons[tag.Datum.Date];
                            Label day = _labels[tag.Datum.Date];
                            Grid grid = aktButton.Content as Grid;
                            aktButton.Tag = tag;
                            // The tooltip is chosen on each pointer entry by the half it enters
                            // through. With an ActualWidth of 28, an x below 14 shows the morning
                            // text and anything else the afternoon text. The record is read from
                            // Tag when the event fires.
                            aktButton.MouseEnter += (object sender, System.Windows.Input.MouseEventArgs e) => 
                            {
                                System.Windows.Point point = e.GetPosition(aktButton);
                                double xAxis = aktButton.ActualWidth / 2;
                                if (point.X < xAxis)
                                {
                                    DataFehlzeitenKalenderTag t = aktButton.Tag as DataFehlzeitenKalenderTag;
                                    System.Windows.Controls.ToolTip tooltip = CreateTooltip(t.Datum, t.TooltipVormittags);
                                    // A blank text gives a null tooltip, and then whatever tooltip
                                    // was set before stays on the button.
                                    if (tooltip != null)
                                    {
                                        System.Windows.Controls.ToolTipService.SetToolTip(aktButton, tooltip);
                                        // 10000 milliseconds keeps the tooltip open for ten
                                        // seconds.
                                        System.Windows.Controls.ToolTipService.SetShowDuration(aktButton, 10000);
                                    }
                                }
                                else
                                {
                                    DataFehlzeitenKalenderTag t = aktButton.Tag as DataFehlzeitenKalenderTag;
                                    System.Windows.Controls.ToolTip tooltip = CreateTooltip(t.Datum, t.TooltipNachmittags);
                                    if (tooltip != null)
                                    {
                                        System.Windows.Controls.ToolTipService.SetToolTip(aktButton, tooltip);
                                        System.Windows.Controls.ToolTipService.SetShowDuration(aktButton, 10000);
                                    }
                                }
                            };

                            CreateTooltip(tag.Datum, tag.TooltipVormittags);
                            CreateTooltip(tag.Datum, tag.TooltipNachmittags);
                            // The day number turns red when the morning value is -2, and gray when
                            // both halves are -1. The two conditions cannot both hold.
                            if (tag.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr == -2)
                            {
                                day.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0xd1, 0x4d, 0x45));
                            }
                            if(tag.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr == -1
                                && tag.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr == -1)
                            {
                                day.Foreground = System.Windows.Media.Brushes.Gray;
                            }
                            // A warning shows a 16-pixel yellow corner badge with an exclamation
                            // triangle. Otherwise any badge is cleared from the button.
                            if(tag.IsWarning)
                            {
                                RadBadge badge = new RadBadge();
                                badge.BadgeType = BadgeType.CornerIcon;
                                badge.Background = System.Windows.Media.Brushes.Yellow;
                                badge.Foreground = System.Windows.Media.Brushes.Black;
                                badge.Width = 16;
                                badge.Height = 16;
                                badge.Stroke = System.Windows.Media.Brushes.Black;
                                badge.StrokeThickness = 0.5;
                                badge.Geometry = GeometryFactory.GetGeometry(GeometryType.ExclamationTriangle);
                                badge.Content = "!";
                                Telerik.Windows.Controls.RadBadge.SetBadge(aktButton, badge);
                            }
                            else
                            {
                                Telerik.Windows.Controls.RadBadge.SetBadge(aktButton, null);
                            }
                            System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();
                            // The morning half is coloured when its value is positive or -3 and a
                            // colour string is present. BrushConverter accepts colour names or hex
                            // strings such as "#FF0000" and throws on a string it cannot parse.
                            if (tag.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr > 0
                                || tag.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr == -3)
                            {
                                if (!string.IsNullOrWhiteSpace(tag.FarbeVormittags))
                                {
                                    System.Windows.Media.Brush brush = (System.Windows.Media.Brush)bc.ConvertFromString(tag.FarbeVormittags);
                                    // The brush is cloned before its opacity is set, so the
                                    // half-transparent look for a requested absence goes onto a
                                    // modifiable copy rather than the converter's own, possibly
                                    // frozen, brush.
                                    if (tag.IsFehlzeitVormittagBeantragt)
                                    {
                                        brush = brush.Clone();
                                        brush.Opacity = 0.5;
                                    }
                                    // Default z-index 0 keeps this block behind the day number
                                    // (z-index 2), whatever order the children are added in.
                                    System.Windows.Controls.Border borderVormittags = new System.Windows.Controls.Border();
                                    borderVormittags.Background = brush;
                                    System.Windows.Controls.Grid.SetColumn(borderVormittags, 0);
                                    System.Windows.Controls.Grid.SetRow(borderVormittags, 0);
                                    grid.Children.Add(borderVormittags);
                                }
                            }
                            // Same rule as the morning half, applied to the afternoon values and
                            // drawn in column 1.
                            if (tag.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr > 0
                                || tag.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr == -3)
                            {
                                if (!string.IsNullOrWhiteSpace(tag.FarbeNachmittags))
                                {
                                    System.Windows.Media.Brush brush = (System.Windows.Media.Brush)bc.ConvertFromString(tag.FarbeNachmittags);
                                    if (tag.IsFehlzeitNachmittagBeantragt)
                                    {
                                        brush = brush.Clone();
                                        brush.Opacity = 0.5;
                                    }
                                    System.Windows.Controls.Border borderNachmittags = new System.Windows.Controls.Border();
                                    borderNachmittags.Background = brush;
                                    System.Windows.Controls.Grid.SetColumn(borderNachmittags, 1);
                                    System.Windows.Controls.Grid.SetRow(borderNachmittags, 0);
                                    grid.Children.Add(borderNachmittags);
                                }
                            }
                            // Stripes cover both halves when neither value is positive and
                            // IsUrlaubssperre is set. A half with value -3 still counts as not
                            // positive, so stripes can lie over its colour.
                            if (tag.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr <= 0 && tag.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr <= 0 && tag.IsUrlaubssperre)
                            {
                                System.Windows.Controls.Border borderLohnsperre = new System.Windows.Controls.Border();
                                borderLohnsperre.Background = BrushStriped;
                                System.Windows.Controls.Grid.SetColumn(borderLohnsperre, 0);
                                System.Windows.Controls.Grid.SetRow(borderLohnsperre, 0);
                                System.Windows.Controls.Grid.SetColumnSpan(borderLohnsperre, 2);
                                grid.Children.Add(borderLohnsperre);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for blank text. Otherwise it builds a light-yellow rounded panel, 300 by
        /// 100 pixels, with the date in bold using the culture's short date pattern ("d") above the
        /// given text.
        /// </summary>
        private System.Windows.Controls.ToolTip CreateTooltip(DateTime datum, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            System.Windows.Controls.TextBlock headerTxt = new System.Windows.Controls.TextBlock() { FontWeight = System.Windows.FontWeights.Bold, FontSize = 12, Margin = new System.Windows.Thickness(5, 5, 5, 5), HorizontalAlignment = System.Windows.HorizontalAlignment.Left, TextAlignment = System.Windows.TextAlignment.Left };
            headerTxt.Text = datum.ToString("d");
            headerTxt.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

            System.Windows.Controls.TextBlock bodyTxt = new System.Windows.Controls.TextBlock() { Margin = new System.Windows.Thickness(5, 0, 5, 5), HorizontalAlignment = System.Windows.HorizontalAlignment.Left, TextAlignment = System.Windows.TextAlignment.Left };
            bodyTxt.Text = text;

            System.Windows.Controls.StackPanel sp = new System.Windows.Controls.StackPanel();
            sp.Width = 300;
            sp.Height = 100;
            sp.Children.Add(headerTxt);
            sp.Children.Add(bodyTxt);

            System.Windows.Controls.Border border = new System.Windows.Controls.Border();
            border.Background = System.Windows.Media.Brushes.LightYellow;
            border.CornerRadius = new System.Windows.CornerRadius(5);
            border.BorderThickness = new System.Windows.Thickness(1);
            border.BorderBrush = System.Windows.Media.Brushes.Black;
            border.Child = sp;

            return new ToolTip() { Content = border };
        }

        /// <summary>
        /// Each access builds a new brush: a 2-unit horizontal black line tiled in a 2×2 viewport
        /// and rotated 45 degrees, which gives diagonal stripes.
        /// </summary>
        private System.Windows.Media.Brush BrushStriped
        {
            get
            {
                Color brushColor = Colors.Black;
                double strokeThickness = 1.0;
                double angle = 45.0;
                System.Windows.Media.DrawingBrush brush = new System.Windows.Media.DrawingBrush();
                System.Windows.Media.GeometryGroup lineGroup = new System.Windows.Media.GeometryGroup();
                lineGroup.Children.Add(new System.Windows.Media.LineGeometry(new System.Windows.Point(0, 0), new System.Windows.Point(2, 0)));
                System.Windows.Media.Pen pen = new System.Windows.Media.Pen();
                pen.Brush = new System.Windows.Media.SolidColorBrush(brushColor);
                pen.Thickness = strokeThickness;
                pen.StartLineCap = System.Windows.Media.PenLineCap.Square;
                pen.EndLineCap = System.Windows.Media.PenLineCap.Square;
                System.Windows.Media.GeometryDrawing drawing1 = new System.Windows.Media.GeometryDrawing(null, pen, lineGroup);
                brush.Drawing = drawing1;
                brush.Viewbox = new System.Windows.Rect(0, 0, 2, 2);
                brush.ViewboxUnits = System.Windows.Media.BrushMappingMode.Absolute;
                brush.Viewport = new System.Windows.Rect(0, 0, 2, 2);
                brush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
                brush.TileMode = System.Windows.Media.TileMode.Tile;
                brush.Stretch = System.Windows.Media.Stretch.UniformToFill;
                brush.Transform = new System.Windows.Media.RotateTransform(angle);

                return brush;
            }
        }

        public RadObservableCollection<DataFehlzeitenKalenderTag> TableTage { get; set; }
        public DateTime Monat { get; set; }
        /// <summary>
        /// Set by the owning control. Init checks its IsLoaded state, and CreateControl fills its
        /// MainGrid.
        /// </summary>
        public MyCalendarControl ParentControl { get; set; }

        /// <summary>
        /// Carries the record that was stored in the double-clicked button's Tag.
        /// </summary>
        public class CalendarDayEventArgs : EventArgs
        {
            public DataFehlzeitenKalenderTag Day { get; } 
            public CalendarDayEventArgs(DataFehlzeitenKalenderTag day)
            {
                Day = day;
            }
        }
    }
}
