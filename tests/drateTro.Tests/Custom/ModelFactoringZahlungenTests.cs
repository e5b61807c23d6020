/*
 * Checks that ProcessRemAdv reads a remittance advice file against the open factoring invoices in
 * TableRechnungen. An invoice that is found in the file moves to TableZahlungen. Each line of the
 * advice gets a row colour. The file is a temporary file that the finally block always deletes.
 */
using System.IO;
using System.Linq;
using drateTro.Custom.Bralatra;
using privoRo.Global;
using Xunit;

namespace drateTro.Tests.Custom
{
    /// <summary>
    /// A remittance advice file matched against the open factoring invoices.
    /// </summary>
    public class ModelFactoringZahlungenTests
    {
        [Fact]
        public void RemittedInvoiceMovesToThePaymentsAndAnUnknownOneIsMarked()
        {
            var model = new ModelFactoringZahlungen();
            var bezahlt = new XmlRechnungKunde { FactNr = "4711-01", Zahlbetrag = 150.80m };
            var offen = new XmlRechnungKunde { FactNr = "4712-01", Zahlbetrag = 99m };
            model.TableRechnungen.Add(bezahlt);
            model.TableRechnungen.Add(offen);
            string datei = Path.GetTempFileName();
            // The file writes the invoice numbers with a space where FactNr has a hyphen, yet the
            // asserts show that 4711 01 finds 4711-01. The third document, 4799 01, matches no
            // invoice.
            File.WriteAllText(datei, "DOC+380+4711 01'MOA+79:150.50'DOC+380+4712 01'MOA+79:97.50'DOC+380+4799 01'MOA+79:10.00'");
            try
            {
                var remAdv = model.ProcessRemAdv(datei);

                Assert.Same(bezahlt, Assert.Single(model.TableZahlungen));
                Assert.Same(offen, Assert.Single(model.TableRechnungen));
                // Zahlbetrag2 carries the invoice's own amount, 150.80, not the remitted 150.50.
                // Only the first row stays transparent; the row for 4712, which stays open, and
                // the row for the unknown 4799 are both red.
                Assert.Equal(150.80m, remAdv.RemAdv.Zeilen[0].Zahlbetrag2);
                Assert.Equal(new[] { MyGlobalEnums.eColor.Transparent, MyGlobalEnums.eColor.Rot, MyGlobalEnums.eColor.Rot }, remAdv.RemAdv.Zeilen.Select(z => z.RowBackground));
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
