using privoRo.Lohn.Integrationen.Gfos;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// A copied daily booking points to the same absence type as its source.
    /// </summary>
    public class DataGfosTagesbuchungTests
    {
        [Fact]
        public void CopyFromTakesTheAbsenceType()
        {
            var quelle = new DataGfosTagesbuchung { FkBridalorIntegrationGfosStammFehlzeitLfdNr = 5, Fehlzeit = "U" };
            var ziel = new DataGfosTagesbuchung { FkBridalorIntegrationGfosStammFehlzeitLfdNr = 2, Fehlzeit = "K" };

            ziel.CopyFrom(quelle);

            Assert.Equal(5, ziel.FkBridalorIntegrationGfosStammFehlzeitLfdNr);
        }
    }
}
