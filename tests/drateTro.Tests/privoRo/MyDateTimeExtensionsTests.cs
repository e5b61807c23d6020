/*
 * Checks the DateTime range extensions for the week from Monday to Sunday, the end of the month
 * and the quarter bounds, each returned as a date with its time cut off.
 */
using System;
using privoRo.Global;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The periods the evaluations offer: this or last week, month and quarter.
    /// </summary>
    public class MyDateTimeExtensionsTests
    {
        [Fact]
        public void WeekRunsFromMondayToSundayOfTheGivenDay()
        {
            var woche = (new DateTime(2024, 3, 11), new DateTime(2024, 3, 17));

            // A Wednesday afternoon and the Sunday itself both map to the week starting Monday the
            // 11th, so Sunday counts as the last day of the week.
            Assert.Equal(woche, new DateTime(2024, 3, 13, 15, 30, 0).GetCurrentWeekDateRange());
            Assert.Equal(woche, new DateTime(2024, 3, 17).GetCurrentWeekDateRange());
        }

        [Fact]
        public void MonthEndsOnItsLastDayAndNeverPastTheLastRepresentableDay()
        {
            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 10, 8, 0, 0).EndOfMonth());
            Assert.Equal(new DateTime(2023, 2, 28), new DateTime(2023, 2, 28).EndOfMonth());
            // For December 9999 the expected end is DateTime.MaxValue.Date, the last day that can
            // be represented.
            Assert.Equal(DateTime.MaxValue.Date, new DateTime(9999, 12, 1).EndOfMonth());
        }

        [Fact]
        public void QuarterRunsFromItsFirstToItsLastDayInTheYearOfTheDateAndOnlyOneToFourAreQuarters()
        {
            var tag = new DateTime(2023, 5, 20);

            // Quarter 4 is taken in the year of the date, even though the date itself lies in the
            // second quarter.
            Assert.Equal((new DateTime(2023, 10, 1), new DateTime(2023, 12, 31)), tag.GetQuarterDateRange(4));
            Assert.Throws<ArgumentException>(() => tag.GetQuarterDateRange(0));
        }
    }
}
