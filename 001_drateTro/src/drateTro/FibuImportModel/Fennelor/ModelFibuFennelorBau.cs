/*
 * Turns the workbook named by Dateiname into posting records and writes them out. All worksheets
 * are read before any posting is built, so the rates sheet may stand anywhere in the workbook.
 * ReweAusgeben sums cost per employee and cost centre, posts each sum against _kontoVerteilung,
 * then posts each group total back from _kontoVerteilung to the group account.
 */
using System;
using System.Collections.Generic;
using drateTro.Custom.Fennelor;
using drateTro.Datev;
using drateTro.Session;
using privoRo.Excel;
using privoRo.Global;
using GemBox.Spreadsheet;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Fennelor
{
    class ModelFibuFennelorBau : ModelFennelorBau
    {
        internal ModelFibuFennelorBau(bool isMitFahrzeit)
            : base(isMitFahrzeit)
        {
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>() { };
            _kontoVerteilung = 14980;
        }

        /// <summary>
        /// Clearing first stops a second import from adding to earlier rows, rates or postings. The
        /// sheet named vsatz, ignoring case and blanks, is read as rates; every other sheet as
        /// weekly input.
        /// </summary>
        public string ImportBuchungssaetze()
        {
            TableBuchungssaetze.Clear();
            _zeilen.Clear();
            _stundensaetze.Clear();
            
            foreach(var ws in ExcelFile.Load(Dateiname, LoadOptions.XlsxDefault).Worksheets)
            {
                if (ws.Name.Trim().ToLower() == "vsatz")
                    LiesMitarbeitergruppen(ws);
                else
                    LiesEingabezeilen(ws);
            }

            return ReweAusgeben();
        }

        /// <summary>
        /// Reads the workbook the same way but shows the input rows in a dialog instead of building
        /// postings.
        /// </summary>
        public void Debug()
        {
            TableBuchungssaetze.Clear();
            _zeilen.Clear();
            _stundensaetze.Clear();

            foreach(var ws in ExcelFile.Load(Dateiname, LoadOptions.XlsxDefault).Worksheets)
            {
                if (ws.Name.Trim().ToLower() == "vsatz")
                    LiesMitarbeitergruppen(ws);
                else
                    LiesEingabezeilen(ws);
            }

            new DlgFennelorDebug() { Zeilen = _zeilen }.Show();
        }

        private string ReweAusgeben()            
        {
            var datum = DateTime.MinValue;
            var neueKostenVerteilung = new List<DataKostVerteilung>() { };
            var gruppenverteilung = new Dictionary<Int32, DataKostVerteilung>() { };

            foreach(var zeile in _zeilen)
            {
                // Rows with a cost centre below 1, including the -1 holiday marker, and employees
                // missing from the rates sheet are not costed.
                if (zeile.Kostenstelle < 1 || !_stundensaetze.ContainsKey(zeile.Mitarbeiternummer))
                    continue;
                DataKostVerteilung kostenstelleWeiterverteilung = null;
                var stundenErfassung = _stundensaetze[zeile.Mitarbeiternummer];

                // The group entry is created in the same pass as any cost entry of that group, so
                // the later lookup by group number cannot miss.
                if(!gruppenverteilung.ContainsKey(stundenErfassung.Mitarbeitergruppe))
                    gruppenverteilung.Add(stundenErfassung.Mitarbeitergruppe, new DataKostVerteilung() { Mitarbeitergruppe = stundenErfassung.Mitarbeitergruppe , Kostenstelle = 88888});

                // Linear search by employee and cost centre; at most one match exists because an
                // entry is added only when none was found.
                foreach(var zeile4Verteilung in neueKostenVerteilung)
                {
                    if (zeile4Verteilung.Mitarbeiternummer == zeile.Mitarbeiternummer &&
                        zeile4Verteilung.Kostenstelle == zeile.Kostenstelle)
                        kostenstelleWeiterverteilung = zeile4Verteilung;
                }
                if (kostenstelleWeiterverteilung == null)
                {
                    kostenstelleWeiterverteilung = new DataKostVerteilung();
                    kostenstelleWeiterverteilung.Mitarbeiternummer = zeile.Mitarbeiternummer;
                    kostenstelleWeiterverteilung.Kostenstelle = zeile.Kostenstelle;
                    kostenstelleWeiterverteilung.Mitarbeitergruppe = stundenErfassung.Mitarbeitergruppe;
                    neueKostenVerteilung.Add(kostenstelleWeiterverteilung);
                }
                // Hours, travel time and AnzahlFahrzeit are priced at the employee's rate plus the
                // meal allowance: 8 hours at rate 20 with meals gives 8 * 20 + 6 = 166. Only
                // Stunden add to the hour count.
                kostenstelleWeiterverteilung.Betrag += zeile.Stunden * stundenErfassung.Stundensatz + zeile.Fahrzeit * stundenErfassung.Stundensatz + zeile.AnzahlFahrzeit * stundenErfassung.Stundensatz + zeile.Verpflegung;

                kostenstelleWeiterverteilung.Stunden += zeile.Stunden;
                // The period comes from the last costed row in reading order.
                datum = zeile.Datum;
            }

            // Last day of the month of datum; for example 14 March gives 31 March.
            // If no row was costed, datum stays MinValue.
            var enddatum = datum.EndOfMonth();

            foreach (var zeile in neueKostenVerteilung)
            {
                XmlBuchung b = new XmlBuchung();
                b.Betrag = zeile.Betrag;
                b.SollHabenKennzeichen = "S";
                b.Gegenkonto = _kontoVerteilung;
                b.Beleg1 = $"{datum.Year}{datum.Month:00}";
                b.Datum = enddatum;
                b.Konto = zeile.KontoKost;
                b.Kost1 = zeile.Kostenstelle2;
                b.Kostmenge = zeile.Stunden;
                b.Bemerkung = $"Lohnkosten PersNr {zeile.Mitarbeiternummer}";
                // Zero sums get no posting but still feed the group totals.
                if (Math.Abs(b.Betrag) > 0)
                    TableBuchungssaetze.Add(b);
                gruppenverteilung[zeile.Mitarbeitergruppe].Betrag += zeile.Betrag;
                gruppenverteilung[zeile.Mitarbeitergruppe].Stunden += zeile.Stunden;
            }

            // Group totals swap account and contra account relative to the cost postings and carry
            // cost centre 88888 from the group entry; zero totals are posted too.
            foreach(var zeile in gruppenverteilung)
            {
                XmlBuchung b = new XmlBuchung();
                b.Betrag = zeile.Value.Betrag;
                b.SollHabenKennzeichen = "S";
                b.Gegenkonto = zeile.Value.KontoKost;
                b.Beleg1 = $"{datum.Year}{datum.Month:00}";
                b.Datum = enddatum;
                b.Konto = _kontoVerteilung;
                b.Kost1 = zeile.Value.Kostenstelle2;
                b.Kostmenge = zeile.Value.Stunden;
                b.Bemerkung = $"Auflösung Lohnkosten";
                TableBuchungssaetze.Add(b);
            }

            // The month name follows the current culture.
            var bezeichnung = $"{datum:MMMM yyyy} Stundenverteilung";
            MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm,bezeichnung);
            return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {datum.Month:00}/{datum.Year} erzeugt";
        }
   

        public ModelFibuImportMain ParentModel { get; set; }
        public RadObservableCollection<XmlBuchung> TableBuchungssaetze { get; set; }
        private int _kontoVerteilung;
    }
}
