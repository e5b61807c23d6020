/*
 * Fills MyLohnZeitwirtschaftsschnittstelle with entries and checks both the text Write returns and
 * the file it leaves. The file has a header with advisor, client and month, then one line per
 * entry key in first-added order.
 */
using drateTro.Datev;
using Xunit;

namespace drateTro.Tests.drateTro
{
    /// <summary>
    /// The payroll movement file of the Fennelor import: entries added per employee and wage type,
    /// written to the Personal folder.
    /// </summary>
    [Collection("PersonalFolder")]
    public class MyLohnZeitwirtschaftsschnittstelleTests
    {
        [Fact]
        public void EntriesOfOneKeyAddUpAndAreWrittenUnderTheHeader()
        {
            var schnittstelle = new MyLohnZeitwirtschaftsschnittstelle { Berater = 5750, Mandant = 11616, Monat = 3, Jahr = 2024 };
            schnittstelle.AddEintragWert(12, 9650, 7.5m, "100");
            schnittstelle.AddEintragWert(12, 1009, 2m, "", 14.25m);
            // This call has the same first, second and fourth argument as the first call, so 7.5
            // and 3 add up to one line with 10,50. The call with "200" opens its own line.
            schnittstelle.AddEintragWert(12, 9650, 3m, "100");
            schnittstelle.AddEintragWert(12, 9650, 1m, "200");

            string meldung = "";
            string[] zeilen = PersonalFolder.Lines("11616, Lohn Bewegungsdaten 2024-03.txt", () => meldung = schnittstelle.Write());

            // The count in the message is the number of lines after merging, so four calls give
            // three.
            Assert.Equal("3 Kalenderbuchungen für Zeitraum 03/2024 geschrieben", meldung);
            Assert.Equal(new[] { "5750;11616;3/2024", "12;;;9650;;;10,50;;;100;", "12;;;1009;;;2,00;14,25;;;", "12;;;9650;;;1,00;;;200;" }, zeilen);
        }
    }
}
