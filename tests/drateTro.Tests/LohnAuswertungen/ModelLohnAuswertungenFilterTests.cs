/*
 * Builds a small client in memory and runs the sick day selection steps in their order.
 * FilterAktiv keeps the employees whose employment period touches the evaluation period.
 * CalcGruppeAbteilung gives them the department names of the client, and FilterMain applies the
 * department filter of the settings. A second test calls CalcEintrittAustritt directly for one
 * employee with two periods.
 */
using System;
using System.Linq;
using drateTro.LohnAuswertungenModel;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.LohnAuswertungen
{
    /// <summary>
    /// The employee selection of the sick day evaluation: active in the period, named department,
    /// filtered by the settings.
    /// </summary>
    public class ModelLohnAuswertungenFilterTests
    {
        /// <summary>
        /// Builds an employee of the given department with one employment period per tuple.
        /// DateTime.MinValue as exit marks a period without an end, as the open periods below show.
        /// </summary>
        private static DataLohnLuGMitarbeiter Mitarbeiter(string name, string abteilung, params (DateTime Eintritt, DateTime Austritt)[] zeiten)
        {
            var mitarbeiter = new DataLohnLuGMitarbeiter { Familienname = name, Abteilungsnummer = abteilung };
            mitarbeiter.EintrittAustritt.AddRange(zeiten.Select(z => new DataLohnLuGMitarbeiter.DataEintrittAustritt { Eintritt = z.Eintritt, Austritt = z.Austritt }));
            return mitarbeiter;
        }

        [Fact]
        public void SickDayEvaluationListsTheEmployeesOfThePeriodInTheChosenDepartment()
        {
            var mandant = new DataLohnLuGMandant();
            mandant.Abteilungen.Add("10", new DataLohnLuGAbteilung { Bezeichnung = "Lager" });
            mandant.Mitarbeiter.Add(1, Mitarbeiter("Zorn", "10", (new DateTime(2010, 1, 1), new DateTime(2012, 6, 30)), (new DateTime(2020, 1, 1), DateTime.MinValue)));
            mandant.Mitarbeiter.Add(2, Mitarbeiter("Adam", "10", (new DateTime(2019, 5, 1), new DateTime(2024, 3, 1))));
            mandant.Mitarbeiter.Add(3, Mitarbeiter("Berg", "10", (new DateTime(2015, 1, 1), new DateTime(2024, 2, 29))));
            mandant.Mitarbeiter.Add(4, Mitarbeiter("Dorn", "10", (new DateTime(2024, 4, 1), DateTime.MinValue), (DateTime.MinValue, DateTime.MinValue)));
            mandant.Mitarbeiter.Add(5, Mitarbeiter("Cramer", "20", (new DateTime(2020, 1, 1), DateTime.MinValue)));
            var einstellungen = new DataLohnAuswertungEinstellungen { Filter = DataLohnAuswertungEinstellungen.eFilter.Abteilungen };
            // FilterAbteilungNummer holds numbers, and the number 10 matches the department key
            // stored as the text "10".
            einstellungen.FilterAbteilungNummer.Add(10);

            // The evaluation period is March 2024. Key 1 is in through its open period from 2020.
            // Key 2 leaves on 1 March and still counts. Key 3 left on 29 February and key 4 enters
            // on 1 April, so both drop out. Key 5 is active but belongs to department 20.
            var aktiv = ModelLohnAuswertungenFilter.FilterAktiv(mandant.Mitarbeiter.Values, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            var liste = ModelLohnAuswertungenFilter.FilterMain(ModelLohnAuswertungenFilter.CalcGruppeAbteilung(mandant, aktiv), einstellungen).ToList();

            // The result holds only department 10 and is ordered by family name, not by key.
            Assert.Equal(new[] { "Adam", "Zorn" }, liste.Select(m => m.Familienname));
            Assert.Equal(("Lager", new DateTime(2024, 3, 1)), (liste[0].Abteilung, liste[0].Austritt));
            // Entry comes from the period that covers the evaluation, so key 1 shows 2020 and not
            // 2010.
            Assert.Equal(new DateTime(2020, 1, 1), liste[1].Eintritt);
            // Key 5 belongs to a department the client does not list, and it ends up with an empty
            // department name.
            Assert.Equal("", aktiv.Single(m => m.Familienname == "Cramer").Abteilung);
        }

        [Fact]
        public void ActivePeriodKeepsItsEntryAndExitWhenALaterPeriodFollows()
        {
            var mitarbeiter = Mitarbeiter("Zorn", "10", (new DateTime(2020, 1, 1), new DateTime(2024, 12, 31)), (new DateTime(2025, 1, 1), DateTime.MinValue));

            // At 30 June 2024 the first period (2020 to the end of 2024) is current. Its dates
            // stay although a later period begins in 2025.
            ModelLohnAuswertungenFilter.CalcEintrittAustritt(new DataLohnLuGMandant(), new[] { mitarbeiter }, new DateTime(2024, 6, 30), false);

            Assert.Equal((true, new DateTime(2020, 1, 1), new DateTime(2024, 12, 31)), (mitarbeiter.IsAktiv, mitarbeiter.Eintritt, mitarbeiter.Austritt));
        }
    }
}
