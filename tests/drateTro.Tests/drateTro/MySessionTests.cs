/*
 * Checks how the session lists the employees of the current client. The plain list holds all of
 * them. A module's list holds only the employees its access entries name, and its all-employees
 * flag widens that list to the whole client. A module the client lacks gives an empty list.
 */
using System.Linq;
using drateTro.Session;
using privoRo.Global;
using privoRo.Session;
using Xunit;

namespace drateTro.Tests.drateTro
{
    [Collection("MySession")]
    public class MySessionTests
    {
        [Fact]
        public void ListeMitarbeiterOfAModuleHoldsTheEmployeesItsAccessNames()
        {
            var mandant = new SessionDataMandant { MandantLfdNr = 1, IsMitarbeiterInitialisiert = true };
            mandant.Mitarbeiter.Add(new SessionDataMandantMitarbeiter { MandantMitarbeiterLfdNr = 10, Mitarbeiternummer = 1, Mitarbeitername = "Berg", IsAktiv = true });
            mandant.Mitarbeiter.Add(new SessionDataMandantMitarbeiter { MandantMitarbeiterLfdNr = 11, Mitarbeiternummer = 2, Mitarbeitername = "Adam", IsAktiv = true });
            var modul = new SessionDataMandantModul { Modul = MyGlobal.eModul.SonderfunktionenDebug };
            modul.MandantMitarbeiterLfdNr.Add(10);
            mandant.Module.Add(MyGlobal.eModul.SonderfunktionenDebug, modul);
            MySession.AktMandant = mandant;
            try
            {
                // Adam (11, number 2) comes before Berg (10, number 1), so the expected order
                // follows the name and not either number.
                Assert.Equal(new[] { 11, 10 }, MySession.GetListeMitarbeiter().Select(m => m.MandantMitarbeiterLfdNr));
                Assert.Equal(new[] { 10 }, MySession.GetListeMitarbeiter(MyGlobal.eModul.SonderfunktionenDebug).Select(m => m.MandantMitarbeiterLfdNr));

                modul.IsAlleMitarbeiter = true;
                Assert.Equal(2, MySession.GetListeMitarbeiter(MyGlobal.eModul.SonderfunktionenDebug).Count);

                // Once the module is removed from the client, the expected result is empty, not
                // the full list.
                mandant.Module.Clear();
                Assert.Empty(MySession.GetListeMitarbeiter(MyGlobal.eModul.SonderfunktionenDebug));
            }
            finally
            {
                MySession.AktMandant = null;
            }
        }
    }
}
