/*
 * Drives a week-based absence calendar. A window from StartDate to EndDate, optionally bounded by
 * MinDate and MaxDate, becomes day columns, month header groups sized in pixels, and one row of
 * cells per employee. GenerateCalendarDays is the central rebuild: it runs when StartDate or
 * NumberOfWeeks is set and again after each move, and it pushes its padded range into every
 * employee row so their cells line up with CalendarDays. Holiday names arrive through SetHolidays
 * into a lookup that every later rebuild reads. RelayCommand ties the move commands' CanExecute
 * checks to CommandManager's requery event, which the date setters raise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using drateTro.UserControls.AbsenseCalendar.Models;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using static privoRo.Lohn.Fehlzeiten.DataFehlzeitenKalenderMitarbeiterMobile;
using Telerik.Windows.Data;
using Absence = drateTro.UserControls.AbsenseCalendar.Models.Absence;

using gVDataFehlzeitenTag = privoRo.Lohn.Fehlzeiten.DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTag;

namespace drateTro.UserControls.AbsenseCalendar
{
    public class AbsenceCalendarViewModel : BindableBase
    {
        private DateTime _startDate;
        private DateTime _endDate;
        private int _numberOfWeeks;
        private DateTime? _minDate;
        private DateTime? _maxDate;
        /// <summary>
        /// Pixel width of one day column; month header widths and all cell geometry are derived
        /// from it.
        /// </summary>
        private const double CELL_WIDTH = 50.0;

        /// <summary>
        /// Rows are refreshed only inside GenerateCalendarDays; a row added afterwards keeps the
        /// range given to its constructor until the next rebuild.
        /// </summary>
        public RadObservableCollection<EmployeeRowViewModel> Employees { get; set; }
        public RadObservableCollection<CalendarDay> CalendarDays { get; set; }
        public RadObservableCollection<MonthGroup> MonthGroups { get; set; }

        /// <summary>
        /// Rebuilds with the current EndDate and does not move it; setting NumberOfWeeks afterwards
        /// is what derives the end from the new start.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                OnPropertyChanged(nameof(StartDate));
                GenerateCalendarDays();
                InvalidateCommands();
            }
        }

        /// <summary>
        /// Unlike StartDate, this setter does not rebuild the days, so callers rebuild after
        /// changing it.
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                OnPropertyChanged(nameof(EndDate));
                InvalidateCommands();
            }
        }

        public DateTime? MinDate
        {
            get { return _minDate; }
            set
            {
                _minDate = value;
                OnPropertyChanged(nameof(MinDate));
                InvalidateCommands();
            }
        }

        public DateTime? MaxDate
        {
            get { return _maxDate; }
            set
            {
                _maxDate = value;
                OnPropertyChanged(nameof(MaxDate));
                InvalidateCommands();
            }
        }

        /// <summary>
        /// Derives EndDate before rebuilding: two weeks give StartDate plus 13 days, a 14-day
        /// inclusive window.
        /// </summary>
        public int NumberOfWeeks
        {
            get { return _numberOfWeeks; }
            set
            {
                _numberOfWeeks = value;
                OnPropertyChanged(nameof(NumberOfWeeks));
                CalculateEndDate();
                GenerateCalendarDays();
            }
        }

        public string MonthYearDisplay { get; private set; }

        public int TotalEmployees => Employees?.Count ?? 0;

        public ICommand MovePeriodLeftCommand { get; }
        public ICommand MovePeriodRightCommand { get; }
        public ICommand MoveToRequestCommand { get; }

        public AbsenceCalendarViewModel()
        {
            Employees = new RadObservableCollection<EmployeeRowViewModel>();
            CalendarDays = new RadObservableCollection<CalendarDay>();
            MonthGroups = new RadObservableCollection<MonthGroup>();

            // Both CanExecute delegates are re-evaluated whenever CommandManager requeries, which
            // the StartDate, EndDate, MinDate and MaxDate setters request.
            MovePeriodLeftCommand = new RelayCommand(_ => MovePeriod(-1), _ => CanMovePeriodLeft());
            MovePeriodRightCommand = new RelayCommand(_ => MovePeriod(1), _ => CanMovePeriodRight());
            MoveToRequestCommand = new RelayCommand(_ => MoveToRequest());
        }

        /// <summary>
        /// Tests the same one-week step that MovePeriod(-1) takes; with no MinDate the move is
        /// allowed.
        /// </summary>
        private bool CanMovePeriodLeft()
        {
            if (!MinDate.HasValue) return true;
            int days = 1 * 7;
            var testStart = StartDate.AddDays(-days);
            return testStart >= MinDate.Value;
        }

        private bool CanMovePeriodRight()
        {
            if (!MaxDate.HasValue) return true;
            int days = 1 * 7;
            var testEnd = EndDate.AddDays(days);
            return testEnd <= MaxDate.Value;
        }

        /// <summary>
        /// The commands pass -1 or +1 weeks. A step that would cross a bound is dropped, not
        /// clamped. Setting StartDate already rebuilds with the old EndDate, so only the final
        /// rebuild sees both new dates.
        /// </summary>
        private void MovePeriod(int direction)
        {
            int days = direction * 7;
            DateTime newStart = StartDate.AddDays(days);
            DateTime newEnd = EndDate.AddDays(days);

            if (MinDate.HasValue && newStart < MinDate.Value) return;
            if (MaxDate.HasValue && newEnd > MaxDate.Value) return;

            StartDate = newStart;
            EndDate = newEnd;
            OnPropertyChanged(nameof(PeriodDisplay));
            GenerateCalendarDays();
        }

        /// <summary>
        /// Keeps the current window length and places the request near its middle. Example: a
        /// 28-day window and a 5-day request give padding (28 - 5 - 1) / 2 = 11, so the window
        /// starts 11 days before the request and ends 12 days after it. The MinDate clamp runs
        /// first and the MaxDate clamp last, so the MaxDate shift wins when both apply.
        /// </summary>
        private void MoveToRequest()
        {
            if (!RequestStartDate.HasValue || !RequestEndDate.HasValue) return;

            int currentPeriodDays = (EndDate - StartDate).Days + 1;
            int requestDays = (RequestEndDate.Value - RequestStartDate.Value).Days + 1;
            int paddingBeforeRequest = (currentPeriodDays - requestDays - 1) / 2;

            DateTime newStart = RequestStartDate.Value.AddDays(-paddingBeforeRequest);
            DateTime newEnd = newStart.AddDays(currentPeriodDays - 1);

            if (MinDate.HasValue && newStart < MinDate.Value)
            {
                newStart = MinDate.Value;
                newEnd = newStart.AddDays(currentPeriodDays - 1);
            }

            if (MaxDate.HasValue && newEnd > MaxDate.Value)
            {
                newEnd = MaxDate.Value;
                newStart = newEnd.AddDays(-(currentPeriodDays - 1));
            }

            StartDate = newStart;
            EndDate = newEnd;
            OnPropertyChanged(nameof(PeriodDisplay));
            GenerateCalendarDays();
        }

        /// <summary>
        /// Makes WPF re-run CanExecute on commands subscribed to RequerySuggested, which
        /// RelayCommand uses for CanExecuteChanged.
        /// </summary>
        private void InvalidateCommands()
        {
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        private void CalculateEndDate()
        {
            EndDate = StartDate.AddDays(NumberOfWeeks * 7 - 1);
        }

        /// <summary>
        /// Shows at least 14 columns. A shorter window is padded, with the odd extra day placed
        /// after the end. Example: 7 days need 7 more, so 3 are added before StartDate and 4 after
        /// EndDate. The padding changes only the displayed range; StartDate and EndDate stay
        /// unchanged.
        /// </summary>
        private void GenerateCalendarDays()
        {
            int totalDaysCalculated = (EndDate - StartDate).Days + 1;
            int minCalendarDays = 14;

            DateTime calendarStartDate = StartDate;
            DateTime calendarEndDate = EndDate;

            if (totalDaysCalculated < minCalendarDays)
            {
                int extraDaysNeeded = minCalendarDays - totalDaysCalculated;
                int halfExtraDays = extraDaysNeeded / 2;

                calendarStartDate = StartDate.AddDays(-halfExtraDays);
                calendarEndDate = EndDate.AddDays(extraDaysNeeded - halfExtraDays);
            }

            CalendarDays.Clear();
            for (DateTime date = calendarStartDate; date <= calendarEndDate; date = date.AddDays(1))
            {
                string tooltip;
                // With no entry, tooltip stays null; keys are date-only, hence date.Date.
                _holidayLookup.TryGetValue(date.Date, out tooltip);

                // Any lookup entry marks a holiday unless its text contains "Urlaub"; such a day
                // keeps the tooltip but not the flag. Request highlighting starts off.
                var calendarDay = new CalendarDay
                {
                    Date = date,
                    CalendarWeek = GetWeekNumber(date),
                    IsInRequestRange = false,
                    IsHoliday = tooltip != null && !tooltip.Contains("Urlaub"),
                    HolidayTooltip = tooltip
                };
                CalendarDays.Add(calendarDay);
            }

            MonthGroups.Clear();
            // One header per calendar month in the displayed range, ordered by year and then
            // month, each as wide as its day columns. A range with 3 days in one month and 11 in
            // the next gives widths 150 and 550.
            var monthDisplay = CalendarDays.GroupBy(d => new { d.Date.Year, d.Date.Month })
                .OrderBy(g => g.Key.Year)
                .ThenBy(g => g.Key.Month);
            foreach (var group in monthDisplay)
            {
                MonthGroups.Add(new MonthGroup
                {
                    Label = new DateTime(group.Key.Year, group.Key.Month, 1).ToString("MMMM yyyy"),
                    Width = group.Count() * CELL_WIDTH
                });
            }

            MonthYearDisplay = string.Format("{0:MMMM yyyy}", StartDate);
            OnPropertyChanged(nameof(MonthYearDisplay));
            OnPropertyChanged(nameof(PeriodDisplay));

            // Rows get the padded range, so their cell columns match CalendarDays one to one.
            foreach (var employee in Employees)
            {
                employee.UpdateAbsenceCells(calendarStartDate, calendarEndDate, CELL_WIDTH);
            }
        }

        private DateTime GetMondayOfWeek(DateTime date)
        {
            // Turns the weekday into a Monday-based offset with Sunday as 6, so a Wednesday steps
            // back two days.
            int dayOfWeek = date.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)date.DayOfWeek - 1;
            return date.AddDays(-1 * dayOfWeek).Date;
        }

        /// <summary>
        /// Week 1 is the first Monday-started week with at least four days in the year, using the
        /// current culture's calendar.
        /// </summary>
        private int GetWeekNumber(DateTime date)
        {
            System.Globalization.Calendar cal = System.Globalization.CultureInfo.CurrentCulture.Calendar;
            return cal.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Computed from the dates, so it is announced by hand after moves and rebuilds.
        /// </summary>
        public String PeriodDisplay => $"{StartDate:dd.MM.yyyy} - {EndDate:dd.MM.yyyy}";

        /// <summary>
        /// MoveToRequest needs both values. Setting them raises no notification and moves nothing
        /// by itself.
        /// </summary>
        public DateTime? RequestStartDate { get; set; }
        public DateTime? RequestEndDate { get; set; }
        private Dictionary<DateTime, string> _holidayLookup = new Dictionary<DateTime, string>();
        /// <summary>
        /// Replaces the lookup with holiday entries only, keyed by Datum. It then updates the
        /// existing day columns in place, so no rebuild is needed. A null map clears every holiday
        /// flag. Later rebuilds read the same lookup.
        /// </summary>
        internal void SetHolidays(Dictionary<DateTime, DataFehlzeitenTag> FehlzeitenTag)
        {
            _holidayLookup.Clear();
            if (FehlzeitenTag != null)
            {
                foreach (var value in FehlzeitenTag.Values)
                {
                    if (value.IsFeiertag)
                    {
                        // A later entry for the same date overwrites an earlier one.
                        _holidayLookup[value.Datum] = value.BezeichnungFeiertag;
                    }
                }
            }

            foreach (var calendarDay in CalendarDays)
            {
                if (_holidayLookup.TryGetValue(calendarDay.Date.Date, out string tooltip))
                {
                    calendarDay.IsHoliday = true;
                    calendarDay.HolidayTooltip = tooltip;
                }
                else
                {
                    calendarDay.IsHoliday = false;
                    calendarDay.HolidayTooltip = null;
                }
            }
        }
    }

    public class EmployeeRowViewModel : BindableBase
    {
        public Employee Employee { get; set; }
        public List<Absence> Absences { get; set; }
        public RadObservableCollection<AbsenceCellViewModel> AbsenceCells { get; set; }
        public bool IsCurrentEmployee { get; set; }

        /// <summary>
        /// Yields one entry per visible absence segment: the cells that carry the span.
        /// </summary>
        public IEnumerable<AbsenceCellViewModel> AbsenceBlocks => AbsenceCells.Where(c => c.IsFirstDay && c.HasAbsence);

        public EmployeeRowViewModel(Employee employee, List<Absence> absences, DateTime startDate, DateTime endDate, double cellWidth = 50.0)
        {
            Employee = employee;
            // A null list becomes an empty one, so every day then gets an empty cell.
            Absences = absences ?? new List<Absence>();
            AbsenceCells = new RadObservableCollection<AbsenceCellViewModel>();
            UpdateAbsenceCells(startDate, endDate, cellWidth);
        }

        /// <summary>
        /// Builds one cell per day from startDate to endDate. For each day, the first absence in
        /// list order that covers it decides the cell. The absence's own start day, or the first
        /// displayed day when the absence began earlier, becomes a visible start cell with SpanDays
        /// clipped to the window. Other covered days become hidden placeholders, and uncovered days
        /// become empty visible cells. Example: an absence from two days before startDate to three
        /// days after it gives a start cell at offset 0 with SpanDays 4, plus hidden cells at
        /// offsets 1 to 3.
        /// </summary>
        public void UpdateAbsenceCells(DateTime startDate, DateTime endDate, double cellWidth = 50.0)
        {
            AbsenceCells.Clear();

            int totalDays = (endDate - startDate).Days + 1;

            for (int dayOffset = 0; dayOffset < totalDays; dayOffset++)
            {
                DateTime currentDate = startDate.AddDays(dayOffset);

                var absence = Absences.FirstOrDefault(a =>
                    currentDate >= a.StartDate && currentDate <= a.EndDate);

                if (absence != null)
                {
                    if (currentDate == absence.StartDate || currentDate == startDate)
                    {
                        DateTime start = absence.StartDate < startDate ? startDate : absence.StartDate;
                        DateTime end = absence.EndDate > endDate ? endDate : absence.EndDate;
                        int spanDays = (end - start).Days + 1;

                        AbsenceCells.Add(new AbsenceCellViewModel
                        {
                            Absence = absence,
                            IsFirstDay = true,
                            SpanDays = spanDays,
                            IsVisible = true,
                            ColumnIndex = dayOffset,
                            CellWidth = cellWidth,
                            CalendarStartDate = startDate,
                            CellDate = currentDate
                        });
                    }
                    else
                    {
                        AbsenceCells.Add(new AbsenceCellViewModel
                        {
                            Absence = absence,
                            IsFirstDay = false,
                            IsVisible = false,
                            ColumnIndex = dayOffset,
                            CellWidth = cellWidth,
                            CalendarStartDate = startDate,
                            CellDate = currentDate
                        });
                    }
                }
                else
                {
                    AbsenceCells.Add(new AbsenceCellViewModel
                    {
                        IsVisible = true,
                        ColumnIndex = dayOffset,
                        CellWidth = cellWidth,
                        CalendarStartDate = startDate,
                        CellDate = currentDate
                    });
                }
            }

            // AbsenceBlocks is computed, so listeners are told to re-read it after the rebuild.
            OnPropertyChanged(nameof(AbsenceBlocks));
        }
    }

    /// <summary>
    /// Pixel geometry for one cell or absence block, derived from CellWidth, the span and the
    /// half-day flags.
    /// </summary>
    public class AbsenceCellViewModel : BindableBase
    {
        private double _cellWidth = 50.0;

        public Absence Absence { get; set; }
        public bool IsFirstDay { get; set; }
        public int SpanDays { get; set; }
        public bool IsVisible { get; set; }
        public bool HasAbsence => Absence != null;
        public int ColumnIndex { get; set; }
        public DateTime CalendarStartDate { get; set; }
        public DateTime CellDate { get; set; }

        public bool IsHalfDay => Absence != null && (Absence.IsHalfDayMorning || Absence.IsHalfDayAfternoon);
        public bool ShowMorningHalf => Absence != null && Absence.IsHalfDayMorning;
        public bool ShowAfternoonHalf => Absence != null && Absence.IsHalfDayAfternoon;

        public double CellWidth
        {
            get { return _cellWidth; }
            // Only this setter notifies. The geometry properties depend on it, so they are
            // announced along with it.
            set
            {
                _cellWidth = value;
                OnPropertyChanged(nameof(CellWidth));
                OnPropertyChanged(nameof(LeftPosition));
                OnPropertyChanged(nameof(BlockWidth));
                OnPropertyChanged(nameof(BlockHeight));
                OnPropertyChanged(nameof(TopPosition));
            }
        }

        /// <summary>
        /// For absence cells the position is taken from the absence start, not the column; a
        /// block clipped at the window start begins at the first column. The 8 pixels inset the block
        /// inside its cell.
        /// </summary>
        public double LeftPosition
        {
            get
            {
                double basePixelPerCell = _cellWidth;

                if (HasAbsence && Absence != null)
                {
                    // Example with 50-pixel cells: an absence starting 3 days after
                    // CalendarStartDate gives 3 * 50 + 8 = 158, and one starting before it clamps
                    // to offset 0 and gives 8.
                    int absenceStartOffsetFromCalendarStart = Math.Max(0, (Absence.StartDate - CalendarStartDate).Days);
                    return (absenceStartOffsetFromCalendarStart) * basePixelPerCell + 8.0;
                }

                return ColumnIndex * basePixelPerCell + 8.0;
            }
        }
        public double BlockWidth
        {
            // Removes the 8-pixel inset from both sides: SpanDays 3 at 50 pixels gives 134.
            get
            {
                if (IsHalfDay)
                {
                    return SpanDays * CellWidth - 16.0;
                }
                return SpanDays * CellWidth - 16.0;
            }
        }

        /// <summary>
        /// A one-day half-day block is half height, 11 instead of 22.
        /// </summary>
        public double BlockHeight
        {
            get
            {
                if (IsHalfDay && SpanDays == 1)
                {
                    return 11.0;
                }
                return 22.0;
            }
        }

        /// <summary>
        /// Afternoon-only blocks start at 15 and all others at 4. A one-day half block then spans 4
        /// to 15 or 15 to 26, and a full block spans 4 to 26, so they all share the same bottom
        /// edge.
        /// </summary>
        public double TopPosition
        {
            get
            {
                if (ShowAfternoonHalf && !ShowMorningHalf)
                    return 15.0;
                if (ShowMorningHalf && !ShowAfternoonHalf)
                    return 4.0;
                return 4.0;
            }
        }
    }

    /// <summary>
    /// Wraps delegates as an ICommand; without a canExecute delegate the command can always
    /// execute.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        /// <summary>
        /// Forwards subscriptions to CommandManager.RequerySuggested, so any requery, including
        /// InvalidateCommands, makes bound controls ask CanExecute again.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }
    }
}
