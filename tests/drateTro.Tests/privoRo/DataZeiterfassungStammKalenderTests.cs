using privoRo.Lohn.Zeiterfassung;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// An edit copy of the calendar settings holds its own absence-code wage type entries.
    /// </summary>
    public class DataZeiterfassungStammKalenderTests
    {
        [Fact]
        public void EditingTheCopyLeavesTheOriginalEntries()
        {
            var original = new DataZeiterfassungStammKalender();
            original.AusfallschluesselLohnarten.Add(new DataZeiterfassungStammKalender.DataAusfallschluesselLohnart { Ausfallschluessel = "U", Lohnart = 100 });
            var kopie = new DataZeiterfassungStammKalender();
            kopie.CopyFrom(original);

            kopie.AusfallschluesselLohnarten[0].Lohnart = 200;

            Assert.Equal(100, original.AusfallschluesselLohnarten[0].Lohnart);
        }
    }
}
