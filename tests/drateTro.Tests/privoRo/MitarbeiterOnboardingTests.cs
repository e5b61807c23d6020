/*
 * Records the PropertyChanged names raised on an onboarding record to check that entering Eintritt
 * or Geburtsdatum re-announces the save checks that depend on them.
 */
using System;
using System.Collections.Generic;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The onboarding wizards enable their finish button through the IsSpeichern properties.
    /// </summary>
    public class MitarbeiterOnboardingTests
    {
        [Fact]
        public void EintrittAndGeburtsdatumEnteredLastRaiseTheSaveChecks()
        {
            var daten = new DataLohnMitarbeiterOnboarding { Familienname = "A", Vorname = "B", Mitarbeiternummer = 5, Handynummer = "0170", FkInternetMandantLohnMitarbeiterLfdNr = 9 };
            var geaendert = new List<string>();
            daten.PropertyChanged += (s, e) => geaendert.Add(e.PropertyName);

            // With names, number, phone and employee key filled in, Eintritt alone enables
            // IsSpeichernWiedereintritt, while IsSpeichern still needs Geburtsdatum.
            daten.Eintritt = new DateTime(2024, 1, 1);
            Assert.Equal(new[] { "Eintritt", "IsSpeichern", "IsSpeichernGruppen", "IsSpeichernWiedereintritt" }, geaendert);
            Assert.True(daten.IsSpeichernWiedereintritt);
            Assert.False(daten.IsSpeichern);

            geaendert.Clear();
            // Geburtsdatum does not re-announce IsSpeichernWiedereintritt, which is expected not
            // to depend on it.
            daten.Geburtsdatum = new DateTime(1990, 5, 1);
            Assert.Equal(new[] { "Geburtsdatum", "IsSpeichern", "IsSpeichernGruppen" }, geaendert);
            Assert.True(daten.IsSpeichern);
            Assert.True(daten.IsSpeichernGruppen);
        }
    }
}
