using privoRo.Global;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// Monthly entry values: hours and minutes are shown in full hours with their sign, and an
    /// unfilled date counts as empty.
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungWertTests
    {
        [Fact]
        public void MonthlyHoursAreShownInFullHoursAndMinutes()
        {
            var wert = new DataLohnMonatsdatenVorerfassungWert { Einheit = MyGlobalEnums.eEinheit.StundenMinuten, WertDecimal = 160.5m };
            Assert.Equal("160:30", wert.WertFormatiert);

            wert.WertDecimal = -1.5m;
            Assert.Equal("-01:30", wert.WertFormatiert);
        }

        [Fact]
        public void UnfilledDateCountsAsEmpty()
        {
            Assert.True(new DataLohnMonatsdatenVorerfassungWert { Einheit = MyGlobalEnums.eEinheit.Datum }.IsEmpty);
        }
    }
}
