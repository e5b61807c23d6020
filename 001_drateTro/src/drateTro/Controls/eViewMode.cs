namespace drateTro.Controls
{
    /// <summary>
    /// What MyCalendar shows: one month, a calendar year, a business year or a range of months.
    /// </summary>
    public enum eViewMode
    {
        Month,
        CalendarYear,
        Year,
        Range
    }
}
