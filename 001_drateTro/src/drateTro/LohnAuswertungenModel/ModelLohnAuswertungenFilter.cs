/*
 * Static helpers that narrow and enrich a sequence of payroll employee records for the
 * evaluations. FilterMain keeps the departments, employees or employee groups chosen in the
 * settings and sorts by family name, then first name. FilterAktiv keeps employees with an
 * employment period overlapping a date range. CalcEintrittAustritt fixes entry, exit, activity,
 * age and years of service at a reference date. CalcEintrittAustritt and CalcGruppeAbteilung also
 * resolve department and group numbers to their names from the client record. FilterAktiv and both
 * Calc methods write into the employee objects they are given instead of building new ones.
 */
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnAuswertungenFilter
    {
        //-----------------------------------
        //-----------------------------------
        //-----------------------------------

        public static IOrderedEnumerable<DataLohnLuGMitarbeiter> FilterMain(IEnumerable<DataLohnLuGMitarbeiter> liste, DataLohnAuswertungEinstellungen einstellungen)
        {
            // Every branch returns the same order, family name then first name, and a filter value
            // not handled below returns the whole list sorted.
            switch (einstellungen.Filter)
            {
                case DataLohnAuswertungEinstellungen.eFilter.Abteilungen:
                    {
                        // The department numbers from the settings are turned into strings with
                        // ToString so they can be matched against the employee's string department
                        // number.
                        var abteilungen = new List<string>();

                        foreach (var abteilungNummer in einstellungen.FilterAbteilungNummer)
                        {
                            abteilungen.Add(abteilungNummer.ToString());
                        }

                        // Where and OrderBy are deferred, so the list is filtered and sorted only
                        // when the result is enumerated, and again on each enumeration.
                        return liste.Where(m => abteilungen.Contains(m.Abteilungsnummer)).OrderBy(m => m.Familienname).ThenBy(m => m.Vorname);
                    }

                case DataLohnAuswertungEinstellungen.eFilter.Mitarbeiter:
                    {
                        // The closure reads FilterMitarbeiterNummer from the settings object when
                        // the result is enumerated, not when this method is called.
                        return liste.Where(m => einstellungen.FilterMitarbeiterNummer.Contains(m.Mitarbeiternummer)).OrderBy(m => m.Familienname).ThenBy(m => m.Vorname);
                    }

                case DataLohnAuswertungEinstellungen.eFilter.Mitarbeitergruppen:
                    {
                        return liste.Where(m => einstellungen.FilterMitarbeiterGruppe.Contains(m.Mitarbeitergruppennnummer)).OrderBy(m => m.Familienname).ThenBy(m => m.Vorname);
                    }

                default:
                    {
                        return liste.OrderBy(m => m.Familienname).ThenBy(m => m.Vorname);
                    }
            }
        }

        /// <summary>
        /// Keeps an employee when at least one employment period overlaps vonDatum to bisDatum,
        /// both ends inclusive. For 2023-01-01 to 2023-12-31, a period from 2020-03-01 to
        /// 2023-06-30 passes both tests, while one ending 2022-12-31 is skipped. The dates of a
        /// matching period are written into the employee, and with several matches the last one in
        /// EintrittAustritt wins.
        /// </summary>
        public static IEnumerable<DataLohnLuGMitarbeiter> FilterAktiv(IEnumerable<DataLohnLuGMitarbeiter> liste, DateTime vonDatum, DateTime bisDatum)
        {
            var datenliste = new List<DataLohnLuGMitarbeiter>();

            foreach (var nextMitarbeiter in liste)
            {
                var isAktiv = false;

                foreach (var nextEintrittAustritt in nextMitarbeiter.EintrittAustritt)
                {
                    // An exit of DateTime.MinValue counts as no exit and never rules the period
                    // out.
                    if ((nextEintrittAustritt.Austritt != DateTime.MinValue) && (nextEintrittAustritt.Austritt < vonDatum))
                    {
                        continue;
                    }

                    // A period without an entry date never counts.
                    if ((nextEintrittAustritt.Eintritt == DateTime.MinValue) || (nextEintrittAustritt.Eintritt > bisDatum))
                    {
                        continue;
                    }

                    isAktiv = true;
                    nextMitarbeiter.Eintritt = nextEintrittAustritt.Eintritt;
                    nextMitarbeiter.Austritt = nextEintrittAustritt.Austritt;
                }

                if (isAktiv)
                {
                    datenliste.Add(nextMitarbeiter);
                }
            }

            return datenliste;
        }


        /// <summary>
        /// For each employee, looks for a period containing stichtag, meaning its entry is set and
        /// not after stichtag and its exit is unset or not before it. Years of service sum the
        /// year, month and day differences of such a period up to stichtag. When
        /// isErsteintrittsdatumVerwenden is set, they also include each closed period that ended
        /// before stichtag. The same sequence is returned with its objects updated.
        /// </summary>
        public static IEnumerable<DataLohnLuGMitarbeiter> CalcEintrittAustritt(DataLohnLuGMandant lohnLuGMandant, 
            IEnumerable<DataLohnLuGMitarbeiter> liste, DateTime stichtag, bool isErsteintrittsdatumVerwenden)
        {
            foreach (var nextMitarbeiter in liste)
            {
                var eintrittLetzte = DateTime.MinValue;
                var austrittLetzte = DateTime.MinValue;
                var eintrittErste = nextMitarbeiter.Ersteintrittsdatum;
                var isAktiv = false;


                decimal betriebszugehoerigkeitJahre = 0;
                decimal betriebszugehoerigkeitMonate = 0;
                decimal betriebszugehoerigkeitTage = 0;


                foreach (var nextEintrittAustritt in nextMitarbeiter.EintrittAustritt)
                {
                    // Until an active period is found, remembers the latest entry of any period, even
                    // one after stichtag. An active period found below takes its place.
                    if (!isAktiv && (nextEintrittAustritt.Eintritt != DateTime.MinValue) && (nextEintrittAustritt.Eintritt > eintrittLetzte))
                    {
                        eintrittLetzte = nextEintrittAustritt.Eintritt;
                        austrittLetzte = nextEintrittAustritt.Austritt;
                    }

                    if ((nextEintrittAustritt.Eintritt == DateTime.MinValue) || (nextEintrittAustritt.Eintritt > stichtag)) //Eintritt ist nur gültig wenn Eintritt nicht nach Stichtag
                    {
                        continue;
                    }

                    // An exit falling on stichtag itself still counts as active.
                    if ((nextEintrittAustritt.Austritt == DateTime.MinValue) || (nextEintrittAustritt.Austritt >= stichtag)) // Austritt muss nach Stichtag liegen
                    {
                        // If several periods contain stichtag, the last one gives entry and exit,
                        // and each of them adds its own years of service.
                        isAktiv = true;
                        eintrittLetzte = nextEintrittAustritt.Eintritt;
                        austrittLetzte = nextEintrittAustritt.Austritt;

                        //aktueller Eintritt
                        betriebszugehoerigkeitJahre += stichtag.Year - nextEintrittAustritt.Eintritt.Year;
                        // The components can be negative and are not normalised. Entry 2020-11-15
                        // with stichtag 2024-03-10 gives 4 years, -8 months and -5 days, which the
                        // formula below turns into 4 - 0.667 - 0.014 ≈ 3.32.
                        betriebszugehoerigkeitMonate += stichtag.Month - nextEintrittAustritt.Eintritt.Month;
                        betriebszugehoerigkeitTage += stichtag.Day - nextEintrittAustritt.Eintritt.Day;
                    }
                    else if (isErsteintrittsdatumVerwenden)
                    {
                        // Only closed periods get here, with the entry not after stichtag and the
                        // exit set and before it.
                        betriebszugehoerigkeitJahre += nextEintrittAustritt.Austritt.Year - nextEintrittAustritt.Eintritt.Year;
                        betriebszugehoerigkeitMonate += nextEintrittAustritt.Austritt.Month - nextEintrittAustritt.Eintritt.Month;
                        betriebszugehoerigkeitTage += nextEintrittAustritt.Austritt.Day - nextEintrittAustritt.Eintritt.Day;
                    }
                }

                //Dezimalwert zurück berechnen
                var betriebszugehoerigkeit = betriebszugehoerigkeitJahre + (betriebszugehoerigkeitMonate / 12) + (betriebszugehoerigkeitTage / 365);

                //Alter berechnen
                decimal alter = (stichtag.Year - nextMitarbeiter.Geburtsdatum.Year) + ((decimal)stichtag.DayOfYear - nextMitarbeiter.Geburtsdatum.DayOfYear) / 365;

                // With isErsteintrittsdatumVerwenden the stored first entry date is shown, while
                // the exit still comes from the active or latest period.
                nextMitarbeiter.Eintritt = isErsteintrittsdatumVerwenden ? eintrittErste : eintrittLetzte;
                nextMitarbeiter.Austritt = austrittLetzte;
                nextMitarbeiter.IsAktiv = isAktiv;
                // Age is the year difference plus the day-of-year difference over 365. Born
                // 1990-07-01 (day 182) with stichtag 2024-03-10 (day 70) gives 34 + (70-182)/365 ≈
                // 33.69, and the decimal cast keeps that fraction from integer division.
                nextMitarbeiter.Alter = alter;
                nextMitarbeiter.Betriebszugehoerigkeit = betriebszugehoerigkeit;

                // A number missing from the client's dictionary gives an empty name instead of an
                // exception.
                if (lohnLuGMandant.Abteilungen.ContainsKey(nextMitarbeiter.Abteilungsnummer))
                {
                    nextMitarbeiter.Abteilung = lohnLuGMandant.Abteilungen[nextMitarbeiter.Abteilungsnummer].Bezeichnung;
                }
                else
                {
                    nextMitarbeiter.Abteilung = "";
                }

                if (lohnLuGMandant.Mitarbeitergruppen.ContainsKey(nextMitarbeiter.Mitarbeitergruppennnummer))
                {
                    nextMitarbeiter.Mitarbeitergruppe = lohnLuGMandant.Mitarbeitergruppen[nextMitarbeiter.Mitarbeitergruppennnummer].Bezeichnung;
                }
                else
                {
                    nextMitarbeiter.Mitarbeitergruppe = "";
                }               
            }

            return liste;
        }

        //-----------------------------------
        //-----------------------------------
        //-----------------------------------

        public static IEnumerable<DataLohnLuGMitarbeiter> CalcGruppeAbteilung(DataLohnLuGMandant lohnLuGMandant, IEnumerable<DataLohnLuGMitarbeiter> liste)
        {
            // Uses the same name lookup as the end of CalcEintrittAustritt but leaves dates alone,
            // updating the objects of liste and returning liste itself.
            foreach (var nextMitarbeiter in liste)
            {
                if (lohnLuGMandant.Abteilungen.ContainsKey(nextMitarbeiter.Abteilungsnummer))
                {
                    nextMitarbeiter.Abteilung = lohnLuGMandant.Abteilungen[nextMitarbeiter.Abteilungsnummer].Bezeichnung;
                }
                else
                {
                    nextMitarbeiter.Abteilung = "";
                }

                if (lohnLuGMandant.Mitarbeitergruppen.ContainsKey(nextMitarbeiter.Mitarbeitergruppennnummer))
                {
                    nextMitarbeiter.Mitarbeitergruppe = lohnLuGMandant.Mitarbeitergruppen[nextMitarbeiter.Mitarbeitergruppennnummer].Bezeichnung;
                }
                else
                {
                    nextMitarbeiter.Mitarbeitergruppe = "";
                }
            }

            return liste;
        }
    }
}
