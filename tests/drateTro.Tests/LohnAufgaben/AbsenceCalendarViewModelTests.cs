using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.UserControls.AbsenseCalendar;
using drateTro.UserControls.AbsenseCalendar.Models;
using Xunit;

namespace drateTro.Tests.LohnAufgaben
{
    /// <summary>
    /// The absence blocks of one employee row in the absence calendar of the absence approval
    /// task: position and width of a block in the visible window.
    /// </summary>
    public class AbsenceCalendarViewModelTests
    {
        [Fact]
        public void AbsenceStartedBeforeWindowIsDrawnFromFirstColumn()
        {
            // Absence 3rd to 10th, calendar window 5th to 8th: the block covers the four visible
            // days and starts in the first column.
            var absences = new List<Absence>
            {
                new Absence { StartDate = new DateTime(2025, 3, 3), EndDate = new DateTime(2025, 3, 10) },
            };

            var row = new EmployeeRowViewModel(new Employee { FullName = "Muster" }, absences,
                new DateTime(2025, 3, 5), new DateTime(2025, 3, 8), 50.0);

            var block = row.AbsenceBlocks.Single();
            Assert.Equal(4, block.SpanDays);
            Assert.Equal(8.0, block.LeftPosition);
            Assert.Equal(4 * 50.0 - 16.0, block.BlockWidth);
        }
    }
}
