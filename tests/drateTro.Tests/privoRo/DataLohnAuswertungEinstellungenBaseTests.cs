/*
 * Copies stored evaluation settings into a new object with CopyFrom. It checks that the sheet
 * layout choice comes along instead of staying at the new object's default.
 */
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// Evaluation settings loaded from the server keep their stored sheet layout.
    /// </summary>
    public class DataLohnAuswertungEinstellungenBaseTests
    {
        [Fact]
        public void LoadedSettingsKeepTheStoredSheetLayout()
        {
            var gespeichert = new DataLohnAuswertungEinstellungenBase { AuwertungTabellenblatt = MyGlobalEnums.eAuswertungTabellenblatt.JeMitarbeiter };
            var geladen = new DataLohnAuswertungEinstellungenBase();

            geladen.CopyFrom(gespeichert);

            Assert.Equal(MyGlobalEnums.eAuswertungTabellenblatt.JeMitarbeiter, geladen.AuwertungTabellenblatt);
        }
    }
}
