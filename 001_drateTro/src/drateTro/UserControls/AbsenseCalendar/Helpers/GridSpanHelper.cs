/*
 * Static helpers that clip an absence range to the visible window, giving its column count and its
 * first column.
 */
using System;

namespace drateTro.UserControls.AbsenseCalendar.Helpers
{
    public class GridSpanHelper
    {
        public static int CalculateColumnSpan(DateTime startDate, DateTime endDate, DateTime viewStartDate, DateTime viewEndDate)
        {
            DateTime effectiveStart = startDate < viewStartDate ? viewStartDate : startDate;
            DateTime effectiveEnd = endDate > viewEndDate ? viewEndDate : endDate;

            return (effectiveEnd - effectiveStart).Days + 1;
        }

        public static int CalculateStartColumn(DateTime absenceStart, DateTime viewStartDate)
        {
            // An absence starting before the window begins at column 0; one starting 4 days in
            // begins at column 4.
            if (absenceStart < viewStartDate)
                return 0;

            return (absenceStart - viewStartDate).Days;
        }
    }
}
