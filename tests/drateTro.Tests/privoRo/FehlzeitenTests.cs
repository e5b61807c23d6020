/*
 * Clear resets the reply's code to Unbekannt, and setting the accident flag afterwards does not
 * bring a code back.
 */
using privoRo.Lohn.Fehlzeiten;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The health insurers' replies to sick-note queries.
    /// </summary>
    public class FehlzeitenTests
    {
        [Fact]
        public void ClearedReplyWithOnlyAnAccidentFlagHasNoCode()
        {
            // Starting from Krankenhaus means the Unbekannt assertion can only pass because of
            // Clear.
            var rueckmeldung = new DataFehlzeitenArbeitsunfaehigEauRueckmeldung { KennzeichenDerEauRueckmeldung = eKennzeichenDerEauRueckmeldung.Krankenhaus };
            rueckmeldung.Clear();
            rueckmeldung.Arbeitsunfall = true;

            Assert.Equal(eKennzeichenDerEauRueckmeldung.Unbekannt, rueckmeldung.KennzeichenDerEauRueckmeldung);
        }
    }
}
