/*
 * Checks that refreshing the employee portal payroll settings model takes the settings record of
 * the session client even when that client has no roles set up. The client is put into the static
 * session and removed again afterwards.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.Session;
using privoRo.Global;
using privoRo.Session;
using Xunit;

namespace drateTro.Tests.LohnEinstellungen
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so no other test swaps the static
    /// session client during this one.
    /// </summary>
    [Collection("MySession")]
    public class ModelLohnEinstellungenMitarbeiterportalTests
    {
        [Fact]
        public void RefreshWithoutRolesStillTakesTheSessionSettings()
        {
            var einstellungen = new DataGlobalEinstellungen { InternetGlobalEinstellungLfdNr = 7, Auswertung = DataGlobalEinstellungen.eAuswertung.Lohn };
            einstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn { ZugriffsrechtegruppeMitarbeiterportalDefault = 3 };
            var mandant = new SessionDataMandant { MandantLfdNr = 1, IsMitarbeiterInitialisiert = true };
            mandant.Einstellungen.Add(einstellungen);
            MySession.AktMandant = mandant;
            try
            {
                var model = new ModelLohnEinstellungenMitarbeiterportal();

                model.EndRefresh(MyPageBackgroundWorker.eAction.RefreshChildPage);

                Assert.Equal(7, model.AktEinstellungen.InternetGlobalEinstellungLfdNr);
                Assert.Equal(3, model.AktEinstellungen.Lohn.ZugriffsrechtegruppeMitarbeiterportalDefault);
            }
            finally
            {
                // Resetting in finally keeps a failed assertion from leaving this client in the
                // session for later tests.
                MySession.AktMandant = null;
            }
        }
    }
}
