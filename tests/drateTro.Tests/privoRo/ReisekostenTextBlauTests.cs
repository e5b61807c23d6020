/*
 * Checks TextBlau for travel records with missing values, both on the advance record and on a
 * dashboard row copied from a trip master record.
 */
using privoRo.Lohn.Reisekosten;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The blue list text of a trip whose purpose or one place is null.
    /// </summary>
    public class ReisekostenTextBlauTests
    {
        [Fact]
        public void VorlaufWithANullPlaceShowsTheOtherPlace()
        {
            Assert.Equal("Berlin", new DataReisekostenClientReiseVorlauf { Reisezweck = "", Startort = null, Zielort = "Berlin" }.TextBlau);
            // A null start place leaves only the destination. It is shown in parentheses after the
            // purpose and a colon, or alone when the purpose is empty.
            Assert.Equal("Messe : (Berlin)", new DataReisekostenClientReiseVorlauf { Reisezweck = "Messe", Startort = null, Zielort = "Berlin" }.TextBlau);
        }

        [Fact]
        public void ExpenseReceiptWithoutPurposeGivesAnEmptyDashboardText()
        {
            var zeile = new DataReisekostenDashboardFilter();

            zeile.CopyFrom(new DataReisekostenReiseStamm { EingabeTemplate = DataReisekostenReiseStamm.eEingabeTemplate.Ausgabenbeleg, Reisezweck = null });

            Assert.Equal("", zeile.TextBlau);
        }
    }
}
