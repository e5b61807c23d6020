/*
 * Checks that copying from null into company pension report settings drops the previous report and
 * sets the report back to the company pension report.
 */
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// Company pension report settings reset to the company pension report.
    /// </summary>
    public class DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorgeTests
    {
        [Fact]
        public void CopyFromNullResetsToThePensionReport()
        {
            var einstellungen = new DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge { Auswertung = MyGlobalEnums.eAuswertungTemplate.Statistikliste };

            // The cast makes the bare null pick this typed CopyFrom overload.
            einstellungen.CopyFrom((DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge)null);

            Assert.Equal(MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge, einstellungen.Auswertung);
        }
    }
}
