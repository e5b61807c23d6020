using privoRo.Global;
using Xunit;

namespace drateTro.Tests.privoRo
{
    public class MyHelpersTests
    {
        [Fact]
        public void EventTitleBecomesAFileNameWithoutSeparators()
        {
            Assert.Equal("Sommerfest 24_07_2024_ Team_Nord_Süd", MyHelpers.BereinigeDateinamen(" Sommerfest 24.07.2024: Team\\Nord/Süd "));
            Assert.Equal("", MyHelpers.BereinigeDateinamen("  "));
        }
    }
}
