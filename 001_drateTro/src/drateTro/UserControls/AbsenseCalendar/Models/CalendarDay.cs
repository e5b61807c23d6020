/*
 * Per-day column data for the calendar header, plus a month label group with its pixel width. Most
 * values are derived from Date on every read, the texts use the current culture, and IsToday
 * compares with today's date at read time. Only Date, CalendarWeek and the holiday and request
 * fields are stored.
 */
using System;

namespace drateTro.UserControls.AbsenseCalendar.Models
{
    public class CalendarDay
    {
        public DateTime Date { get; set; }
        public int DayOfMonth => Date.Day;
        public string DayOfWeekShort => Date.ToString("ddd");
        public bool IsWeekend => Date.DayOfWeek == DayOfWeek.Saturday || Date.DayOfWeek == DayOfWeek.Sunday;
        public bool IsToday => Date.Date == DateTime.Today;
        public int CalendarWeek { get; set; }
        public bool IsInRequestRange { get; set; }
        public bool IsFirstOfMonth => Date.Day == 1;
        public string MonthShort => Date.ToString("MMM");
        public bool IsHoliday { get; set; }
        public string HolidayTooltip { get; set; }
    }

    public class MonthGroup
    {
        public string Label { get; set; }
        public double Width { get; set; }
    }
}
