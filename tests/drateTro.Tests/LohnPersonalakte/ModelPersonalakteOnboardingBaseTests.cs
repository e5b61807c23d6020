/*
 * Tests two parts of the onboarding model: the personnel number filter and the mode flags. The
 * filter is expected to keep every server employee, in their order, when the template range is
 * zero to zero. The mode change notices must already see the new value. Each test puts a fresh
 * client into the session first and clears it in finally.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.LohnPersonalakteModel.Onboarding;
using drateTro.Session;
using privoRo.Lohn;
using privoRo.Session;
using Xunit;

namespace drateTro.Tests.LohnPersonalakte
{
    /// <summary>
    /// The number filter and the mode flags of the onboarding model.
    /// </summary>
    [Collection("MySession")]
    public class ModelPersonalakteOnboardingBaseTests
    {
        [Fact]
        public void TemplateWithoutNumberRangeKeepsEveryEmployee()
        {
            MySession.AktMandant = new SessionDataMandant { MandantLfdNr = 1, IsMitarbeiterInitialisiert = true };
            try
            {
                var model = new ModelPersonalakteOnboardingBase();
                model.TableMitarbeiterServer = new List<DataLohnMitarbeiterliste>
                {
                    new DataLohnMitarbeiterliste { Mitarbeiternummer = 5 },
                    new DataLohnMitarbeiterliste { Mitarbeiternummer = 120 },
                };
                // Both bounds at zero are the case under test: the expected result is 5 and 120
                // unchanged, not an empty list.
                model.AktTemplate.PersonalnummerVon = 0;
                model.AktTemplate.PersonalnummerBis = 0;

                model.FilterPersonalnummern();

                Assert.Equal(new[] { 5, 120 }, model.TableMitarbeiter.Select(x => x.Mitarbeiternummer));
            }
            finally
            {
                MySession.AktMandant = null;
            }
        }

        [Fact]
        public void ModeNoticesReadTheNewModeWhenNewHireIsSwitchedOff()
        {
            MySession.AktMandant = new SessionDataMandant { MandantLfdNr = 1, IsMitarbeiterInitialisiert = true };
            try
            {
                var model = new ModelPersonalakteOnboardingBase();
                var seen = new List<bool>();
                // The flag is read inside the handler, so each entry shows the value at the moment
                // that notice fired.
                model.PropertyChanged += (s, e) => seen.Add(model.IsNeueinstellung);

                model.IsNeueinstellung = false;

                Assert.NotEmpty(seen);
                Assert.All(seen, x => Assert.False(x));
                // Switching new hire off is expected to switch re-entry on, so the two flags act
                // as a pair.
                Assert.True(model.IsWiedereintritt);
            }
            finally
            {
                MySession.AktMandant = null;
            }
        }
    }
}
