using System.Linq;
using privoRo.Global;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The short-time allowance dialog stores the chosen state's BezeichnungDeutsch in KurzarbeitEingabe.Bundesland.
    /// </summary>
    public class KurzarbeitBundeslandTests
    {
        [Fact]
        public void EachStateHasItsOwnGermanNameAndTheDefaultIsOneOfThem()
        {
            var namen = MyGlobalEnums.TableBundeslaender.Select(b => b.BezeichnungDeutsch).ToList();

            Assert.Equal(16, namen.Distinct().Count(n => n != ""));
            var standard = MyGlobalEnums.TableBundeslaender.Single(b => b.BezeichnungDeutsch == new DataLohnKurzarbeitEingabe().Bundesland);
            Assert.Equal(MyGlobalEnums.eBundesland.NordrheinWestfalen, standard.Wert);
        }
    }
}
