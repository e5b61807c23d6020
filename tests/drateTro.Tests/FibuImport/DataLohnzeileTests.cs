/*
 * Checks that AsZeileDATEV writes a tab-separated line whose fields depend on the absence key.
 */
using drateTro.FibuImportModel.Fennelor;
using Xunit;

namespace drateTro.Tests.FibuImport
{
    /// <summary>
    /// The lines of the payroll movement file that the Fennelor time sheet import writes.
    /// </summary>
    public class DataLohnzeileTests
    {
        [Theory]
        [InlineData("K", 1650, 7.25, 0, 14.5, "5\t12\tK\t1650\t0\t7.25\t\t\t\t14.5\t")]
        [InlineData("WA", 8110, 3.5, 100, 0, "5\t12\tWA\t\t0\t3.5\t\t100\t\t\t")]
        [InlineData("U", 0, 8, 0, 0, "5\t12\tU\t0\t0\t8\t1\t\t\t\t")]
        [InlineData("VP", 9650, 7.5, 100, 0, "\t12\t\t9650\t7.5\t\t\t\t\t\t")]
        public void LineCarriesTheFieldsOfItsAbsenceKey(string ausfallschluessel, int lohnart, double stunden, int kost, double stundensatz, string erwartet)
        {
            var zeile = new DataLohnzeile
            {
                Mitarbeiternummer = 12,
                Tag = 5,
                Ausfallschluessel = ausfallschluessel,
                Lohnart = lohnart,
                Stunden = (decimal)stunden,
                Kost = kost,
                Stundensatz = (decimal)stundensatz,
            };

            Assert.Equal(erwartet, zeile.AsZeileDATEV);
        }
    }
}
