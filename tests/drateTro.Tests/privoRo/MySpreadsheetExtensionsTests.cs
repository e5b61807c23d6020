using GemBox.Spreadsheet;
using privoRo.Excel;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The chainable cell setters of the Excel exports.
    /// </summary>
    public class MySpreadsheetExtensionsTests
    {
        [Fact]
        public void TimeInHoursAndMinutesStoresTheHoursAsAFractionOfADay()
        {
            var cell = new ExcelFile().Worksheets.Add("Zeit").Cells[0, 0];

            cell.SetTime2(1.5m, true, true);

            Assert.Equal(1.5 / 24, (double)cell.Value, 10);
        }
    }
}
