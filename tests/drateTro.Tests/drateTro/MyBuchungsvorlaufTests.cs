using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using drateTro.Datev;
using privoRo.DatevReweData;
using privoRo.Fibu;
using Xunit;

namespace drateTro.Tests.drateTro
{
    /// <summary>
    /// The booking batch export of the accounting imports: MyBuchungsvorlauf.Write with the
    /// client's DATEV master data, read back from the EXTF file it leaves in the Personal folder.
    /// </summary>
    [Collection("PersonalFolder")]
    public class MyBuchungsvorlaufTests
    {
        /// <summary>
        /// Sets up a twelve-month fiscal year starting on the first of the given month of 2023,
        /// with account length 4. It writes the bookings and splits each line of the file named
        /// after the description. For example, month 7 gives 1 July 2023 to 30 June 2024.
        /// </summary>
        private static string[][] Export(ObservableCollection<XmlBuchung> buchungen, int monatWirtschaftsjahrVon, string bezeichnung)
        {
            var stamm = new XmlDatevReweStamm { Beraternummer = 5750, Mandantennummer = 11616 };
            stamm.Wirtschaftsjahre.Add(new XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr
            {
                WirtschaftsjahrVon = new DateTime(2023, monatWirtschaftsjahrVon, 1),
                WirtschaftsjahrBis = new DateTime(2023, monatWirtschaftsjahrVon, 1).AddYears(1).AddDays(-1),
                Sachkontenlaenge = 4,
            });
            string[] zeilen = PersonalFolder.Lines("EXTF_" + bezeichnung + ".CSV", () => Assert.True(MyBuchungsvorlauf.Write(buchungen, stamm, bezeichnung)));
            return Array.ConvertAll(zeilen, z => z.Split(';'));
        }

        [Fact]
        public void BuchungsstapelCarriesPeriodFiscalYearAndBookings()
        {
            var buchungen = new ObservableCollection<XmlBuchung>
            {
                new XmlBuchung { Datum = new DateTime(2024, 2, 15), Betrag = 1234.5m, SollHabenKennzeichen = "S", Konto = 4120, Gegenkonto = 1740, Beleg1 = "RE 2024.01,5", Bemerkung = "Löhne" },
                new XmlBuchung { Datum = new DateTime(2024, 1, 17), Betrag = 10m, SollHabenKennzeichen = "H", Konto = 3120, Gegenkonto = 70001, Buchungsschluessel = 94 },
            };

            string[][] zeilen = Export(buchungen, 7, "LohnTest1");

            Assert.Equal(4, zeilen.Length);
            string[] kopf = zeilen[0];
            Assert.Equal(new[] { "\"EXTF\"", "700", "21", "\"Buchungsstapel\"" }, kopf[..4]);
            // These fields are advisor number, client number, fiscal year start, account length,
            // the booking period and the description. The period runs from the first of the month
            // of the earliest booking (17 January) to the end of the month of the latest (15
            // February, in a leap year 29 February).
            Assert.Equal(new[] { "5750", "11616", "20230701", "4", "20240101", "20240229", "\"LohnTest1\"" }, kopf[10..17]);
            Assert.Equal("\"04\"", kopf[26]);
            // The amount uses a comma and two decimals. The date is written as day and month
            // without the year, so 15 February gives 1502. In the receipt field, spaces, dots and
            // commas become hyphens.
            Assert.Equal(new[] { "1234,50", "\"S\"", "\"\"", "", "", "\"\"", "4120", "1740", "\"\"", "1502", "\"RE-2024-01-5\"" }, zeilen[2][..11]);
            // The remark is written in column 13.
            Assert.Equal("\"Löhne\"", zeilen[2][13]);
            Assert.Equal(new[] { "10,00", "\"H\"" }, zeilen[3][..2]);
            // A booking key is written as quoted text in the column just before the date.
            Assert.Equal(new[] { "\"94\"", "1701" }, zeilen[3][8..10]);
        }

        [Fact]
        public void FiscalYearStartingInJanuaryStaysInTheBookingYear()
        {
            var buchungen = new ObservableCollection<XmlBuchung>
            {
                new XmlBuchung { Datum = new DateTime(2023, 12, 31), Betrag = 1m, SollHabenKennzeichen = "S", Konto = 4120, Gegenkonto = 1740 },
            };

            string[] kopf = Export(buchungen, 1, "LohnTest2")[0];

            // The fiscal year start is 1 January of the booking's own year, and the period covers
            // only December.
            Assert.Equal(new[] { "20230101", "4", "20231201", "20231231" }, kopf[12..16]);
        }

        [Fact]
        public void ReverseChargeCaseGivesItsFactAndTaxCode()
        {
            var buchungen = new ObservableCollection<XmlBuchung>
            {
                new XmlBuchung { Datum = new DateTime(2024, 3, 1), Betrag = 1m, SollHabenKennzeichen = "S", Konto = 3120, Gegenkonto = 70001, Art13b = XmlBuchung.eArt13b.Bauleistungen, Steuer13b = XmlBuchung.eSteuer13b.Steuer19 },
                new XmlBuchung { Datum = new DateTime(2024, 3, 1), Betrag = 1m, SollHabenKennzeichen = "S", Konto = 3120, Gegenkonto = 70001 },
            };

            string[][] zeilen = Export(buchungen, 1, "LohnTest3");

            // Only the booking with a reverse charge kind and tax fills columns 42 and 43; the
            // plain booking leaves both empty.
            Assert.Equal(new[] { "4", "190" }, zeilen[2][42..44]);
            Assert.Equal(new[] { "", "" }, zeilen[3][42..44]);
        }

        [Fact]
        public void HeaderWithoutPurposeIsReadBackWithoutPurpose()
        {
            // Code page 1252 is available in .NET only after the code pages provider is
            // registered; without it, GetEncoding(1252) throws.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            string datei = Path.Combine(Path.GetTempPath(), "EXTF_Rechnungslegungszweck.csv");
            // A file holding only the header line is enough for Read to return the header.
            File.WriteAllText(datei, new SelfHeader { Rechnungslegungszweck = SelfHeader.eRechnungslegungszweck.Keiner }.AsString(), Encoding.GetEncoding(1252));
            try
            {
                Assert.Equal(SelfHeader.eRechnungslegungszweck.Keiner, MyBuchungsvorlauf.Read(datei).Header.Rechnungslegungszweck);
            }
            finally
            {
                // The file lives in the temp folder rather than the Personal folder, and it is
                // deleted even when the assertion fails.
                File.Delete(datei);
            }
        }
    }
}
