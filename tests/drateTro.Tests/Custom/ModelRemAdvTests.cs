/*
 * Checks how ModelRemAdv parses a remittance advice string into a header with lines of documents.
 * Separators come from the UNA header when one is present. Segments can be separated by line
 * breaks. Segments that cannot be placed are collected in Fehler as their text without the
 * terminator.
 */
using System;
using drateTro.Custom.Bralatra;
using Xunit;

namespace drateTro.Tests.Custom
{
    public class ModelRemAdvTests
    {
        [Fact]
        public void RemittanceAdviceGivesPaymentAndInvoiceLines()
        {
            var model = new ModelRemAdv();

            // The UNA header declares ';' as component separator, so the amounts are read with it.
            model.Process("UNA;+.? 'UNB+UNOC;3'BGM+481+RA4711'DTM+137;20240131;102'CUX+2;EUR;11'MOA+12;150.50'"
                + "DOC+380+R100'DTM+137;20240115;102'NAD+BY+4400001'MOA+77;160.50'MOA+52;10.00'MOA+79;150.50'UNZ+1'");

            // DTM 137 with format 102 is read as CCYYMMDD, so 20240131 becomes 31 January 2024.
            // The header's MOA 12 fills Zahlbetrag. After a DOC, MOA 77, 52 and 79 fill the line's
            // Betrag, Abzug and Zahlbetrag.
            Assert.Equal("RA4711", model.RemAdv.Belegnummer);
            Assert.Equal(new DateTime(2024, 1, 31), model.RemAdv.Belegdatum);
            Assert.Equal("EUR", model.RemAdv.Waehrung);
            Assert.Equal(150.50m, model.RemAdv.Zahlbetrag);
            var zeile = Assert.Single(model.RemAdv.Zeilen);
            Assert.Equal(380, zeile.DocCode);
            Assert.Equal("R100", zeile.Rechnungsnummer);
            Assert.Equal(new DateTime(2024, 1, 15), zeile.Belegdatum);
            Assert.Equal("4400001", zeile.Kaeufer);
            Assert.Equal(160.50m, zeile.Betrag);
            Assert.Equal(10.00m, zeile.Abzug);
            Assert.Equal(150.50m, zeile.Zahlbetrag);
            Assert.Empty(model.Fehler);
        }

        [Fact]
        public void DecimalCommaDeclaredByUnaAndLineBreaksBetweenSegmentsAreRead()
        {
            var model = new ModelRemAdv();

            // Here UNA keeps ':' as the component separator but declares ',' as the decimal mark,
            // so 1234,50 is read as 1234.50. The CRLF after each terminator is not reported as an
            // error.
            model.Process("UNA:+,? '\r\nBGM+481+RA1'\r\nDTM+137:20240131:102'\r\nMOA+12:1234,50'\r\n");

            Assert.Equal((new DateTime(2024, 1, 31), 1234.50m), (model.RemAdv.Belegdatum, model.RemAdv.Zahlbetrag));
            Assert.Empty(model.Fehler);
        }

        [Fact]
        public void LineAmountBeforeAnyDocumentAndUnknownSegmentsAreReported()
        {
            var model = new ModelRemAdv();

            model.Process("MOA+77:10.00'FTX+AAA+Text'DOC+380+R1'");

            // An MOA that comes before any DOC has no line to land on, so it is reported. The line
            // that the later DOC opens keeps Betrag 0. Unlike in ModelRemAdvMaengel, FTX is
            // reported here.
            Assert.Equal(new[] { "MOA+77:10.00", "FTX+AAA+Text" }, model.Fehler);
            Assert.Equal(0m, Assert.Single(model.RemAdv.Zeilen).Betrag);
        }
    }
}
