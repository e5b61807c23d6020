using System;
using System.Collections.ObjectModel;
using drateTro.Datev;
using privoRo.DatevReweData;
using Xunit;

namespace drateTro.Tests.drateTro
{
    /// <summary>
    /// The debtor and creditor master data export of the accounting imports.
    /// </summary>
    [Collection("PersonalFolder")]
    public class MyPersonenkontenVorlaufTests
    {
        [Fact]
        public void AccountsAreWrittenByAddresseeTypeWithStreetOrPostBoxAndVatId()
        {
            var stamm = new XmlDatevReweStamm { Beraternummer = 5750, Mandantennummer = 11616 };
            stamm.Wirtschaftsjahre.Add(new XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr
            {
                WirtschaftsjahrVon = new DateTime(2024, 1, 1), WirtschaftsjahrBis = new DateTime(2024, 12, 31), Sachkontenlaenge = 4,
            });
            // The VAT id is given with surrounding spaces. The export trims it and splits it into
            // the country code "DE" and the number.
            var firma = new XmlPersonenkonto { Konto = 10001, Name = "Berg GmbH", Unternehmensgegenstand = "Bau", Kurzname = "Berg", Umsatzsteueridentifikationsnummer = " DE123456789 " };
            firma.Adresse.Strasse = "Hauptstr. 1";
            firma.Adresse.Postleitzahl = "12345";
            // A VAT id as short as "DE1" leaves both VAT fields empty in the output.
            var person = new XmlPersonenkonto { Konto = 70001, Adressattyp = XmlPersonenkonto.eAdressattyp.NatuerlichePerson, Name = "Adam", Vorname = "Eva", Kurzname = "Adam", Umsatzsteueridentifikationsnummer = "DE1" };
            person.Adresse.Strasse = "Nebenweg 2";
            // Both a street and a post box are set for this account.
            person.Adresse.Postfach = "4711";

            string[][] zeilen = Array.ConvertAll(PersonalFolder.Lines("EXTF_Personenkonten_3_2024.CSV",
                () => Assert.True(MyPersonenkontenVorlauf.Write(new ObservableCollection<XmlPersonenkonto> { firma, person }, stamm, new DateTime(2024, 3, 1), "Personenkonten 3/2024"))), z => z.Split(';'));

            Assert.Equal(4, zeilen.Length);
            // These are advisor number, client number, fiscal year start and account length, all
            // taken from the master record.
            Assert.Equal(new[] { "16", "5750", "11616", "20240101", "4" }, new[] { zeilen[0][2], zeilen[0][10], zeilen[0][11], zeilen[0][12], zeilen[0][13] });
            Assert.Equal(new[] { "10001", "\"Berg GmbH\"", "\"Bau\"", "\"\"", "\"\"", "\"\"", "\"2\"", "\"Berg\"", "\"DE\"", "\"123456789\"" }, zeilen[2][..10]);
            Assert.Equal(new[] { "\"STR\"", "\"Hauptstr. 1\"", "\"\"", "\"12345\"" }, zeilen[2][14..18]);
            Assert.Equal(new[] { "70001", "\"\"", "\"\"", "\"Adam\"", "\"Eva\"", "\"\"", "\"1\"", "\"Adam\"", "\"\"", "\"\"" }, zeilen[3][..10]);
            // With a post box the address type is "PF" and the post box is written instead of the
            // street. Without one, the type is "STR" with street and postcode.
            Assert.Equal(new[] { "\"PF\"", "\"\"", "\"4711\"" }, zeilen[3][14..17]);
        }

        [Fact]
        public void QuotesInATextAreDoubled()
        {
            // No fiscal year is given here, and Write still succeeds.
            var stamm = new XmlDatevReweStamm { Beraternummer = 5750, Mandantennummer = 11616 };
            var firma = new XmlPersonenkonto { Konto = 10001, Name = "Berg \"Nord\" GmbH" };

            string[] zeilen = PersonalFolder.Lines("EXTF_Personenkonten_3_2024.CSV",
                () => Assert.True(MyPersonenkontenVorlauf.Write(new ObservableCollection<XmlPersonenkonto> { firma }, stamm, new DateTime(2024, 3, 1), "Personenkonten 3/2024")));

            // Quotes inside a text are doubled, so the name stays a single field.
            Assert.Equal("\"Berg \"\"Nord\"\" GmbH\"", zeilen[2].Split(';')[1]);
        }
    }
}
