/*
 * Checks that a defect advice keeps its header, its three parties and its document lines. Of all
 * the segments, only the one the model does not know ends up in Fehler.
 */
using System;
using drateTro.Custom.Bralatra;
using Xunit;

namespace drateTro.Tests.Custom
{
    public class ModelRemAdvMaengelTests
    {
        [Fact]
        public void DefectAdviceKeepsPartiesAndLinesAndReportsOnlyUnknownSegments()
        {
            var model = new ModelRemAdvMaengel();

            model.Process("BGM+481+RA4712'DTM+137:20240205:102'NAD+PR+4400001'NAD+PE+5750'NAD+SU+70001'"
                + "DOC+380+R200'FTX+AAA+Ware beschaedigt'RFF+ON:123'MOA+77:80.00'MOA+52:80.00'XYZ+1'");

            // The three NAD qualifiers map PR to Zahlender, PE to Zahlungsempfaenger and SU to
            // Lieferant. On the line, MOA 77 fills Betrag and MOA 52 fills Abzug. FTX and RFF are
            // accepted without being reported, so only XYZ+1 is reported.
            Assert.Equal(("RA4712", new DateTime(2024, 2, 5)), (model.RemAdv.Belegnummer, model.RemAdv.Belegdatum));
            Assert.Equal(("4400001", "5750", "70001"), (model.RemAdv.Zahlender, model.RemAdv.Zahlungsempfaenger, model.RemAdv.Lieferant));
            var zeile = Assert.Single(model.RemAdv.Zeilen);
            Assert.Equal(("R200", 80.00m, 80.00m), (zeile.Rechnungsnummer, zeile.Betrag, zeile.Abzug));
            Assert.Equal(new[] { "XYZ+1" }, model.Fehler);
        }
    }
}
