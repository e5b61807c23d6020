/*
 * Reads a workbook of weekly time sheets into DataEingabezeile rows and a rates sheet into
 * DataStundensaetze keyed by employee number. The constructor fixes one column layout per weekday
 * in _spalten; LiesEingabezeilen walks each sheet's rows through it, LiesMitarbeitergruppen fills
 * _stundensaetze, and a derived class reads Dateiname, calls both and turns the shared collections
 * into postings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using drateTro.Session;
using privoRo.Excel;
using GemBox.Spreadsheet;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Fennelor
{
    class ModelFennelorBau
    {
        protected Dictionary<Int32, DataStundensaetze> _stundensaetze;         
        protected List<DataEingabezeile> _zeilen;
        List<colDaten> _spalten;
        /// <summary>
        /// Weekday blocks start at index 3 with nine columns, ten when isMitFahrtzeit inserts
        /// travel time after Urlaub. Without it Monday spans 3 to 11, Friday ends at 47, and the
        /// weekend uses 48 to 51; with it Friday ends at 52 and the weekend uses 53 to 56.
        /// </summary>
        public ModelFennelorBau(bool isMitFahrtzeit)
        {
            _stundensaetze = new Dictionary<int, DataStundensaetze>();
            _zeilen = new List<DataEingabezeile>();
            _spalten = new List<colDaten>();
            int index = 3;
            for (int i = 0; i < 5; i++) // Mo - Fr, ausführliche lange Version
            {
                var cd = new colDaten();
                cd.ColKostenstelle = index++; //3
                cd.ColStunden = index++; //4
                cd.ColVerpflegung = index++; //5
                cd.ColSchlechtwetter = index++;
                cd.ColFeiertage = index++;
                cd.ColArbeitszeitkonto = index++;
                cd.ColUrlaub = index++;
                if (isMitFahrtzeit)
                    cd.ColFahrzeit = index++;
                cd.ColUrlaubUnbezahlt = index++;
                cd.ColKrankheit = index++;
                cd.IsShort = false;
                _spalten.Add(cd);
            }
            _spalten.Add(new colDaten() { ColKostenstelle = index++, ColStunden = index++, IsShort = true }); // Sa, kurze Version
            _spalten.Add(new colDaten() { ColKostenstelle = index++, ColStunden = index++, IsShort = true }); // So, kurze Version

            Berater = 5750;
            Mandant = 11514;
        }

        /// <summary>
        /// The first row for an employee number wins; duplicates and rows whose number reads below
        /// 1 are skipped. A code other than 0, 1 or 2 keeps the default keine.
        /// </summary>
        protected void LiesMitarbeitergruppen(ExcelWorksheet ws)
        {
            foreach(var r in ws.Rows)
            {
                Int32 perNr = r.Cells[1].GetInt();
                if (perNr < 1)
                    continue;
                if (_stundensaetze.ContainsKey(perNr))
                    continue;

                DataStundensaetze d = new DataStundensaetze();
                d.Mitarbeiternummer = perNr;
                d.Stundensatz = r.Cells[2].GetDecimal();
                switch (r.Cells[3].GetInt())
                {
                    case 0:
                        d.Stundenerfassung = DataStundensaetze.eStundenerfassung.keine;
                        break;
                    case 1:
                        d.Stundenerfassung = DataStundensaetze.eStundenerfassung.alleStunden;
                        break;
                    case 2:
                        d.Stundenerfassung = DataStundensaetze.eStundenerfassung.ueberstunden;
                        break;
                }
                d.Mitarbeitergruppe = r.Cells[4].GetInt();
                _stundensaetze.Add(perNr, d);
            }
        }


        protected void LiesEingabezeilen(ExcelWorksheet ws)
        {
            // The date read here is the first day the sheet covers; a value reading as
            // DateTime.MinValue skips the whole sheet.
            var datum = ws.Cells[1,4].GetDate();
            if (datum == DateTime.MinValue)
                return;
            // Monday maps to 0 through Saturday to 5; a Sunday start gives -1 and skips the sheet.
            // A Wednesday start gives 2, so only the Wednesday to Sunday blocks are read, dated
            // start plus 0 to 4 days.
            int tag = (int)datum.DayOfWeek - 1;
            if (tag < 0)
                return;

            foreach(var r in ws.Rows)
            {
                for(int i = tag; i < 7; i++)
                {
                    DataEingabezeile d = new DataEingabezeile();
                    var cd = _spalten[i];
                    d.Mitarbeiternummer = r.Cells[1].GetInt();
                    // Skips to the next day block, not the next row, so a row without an employee
                    // number is checked once per day.
                    if (d.Mitarbeiternummer < 1)
                        continue;
                    d.Datum = datum.AddDays(i-tag);
                    d.Kostenstelle = r.Cells[cd.ColKostenstelle].GetInt();
                    // A cost centre of -1 books the hours as Feiertag rather than Stunden.
                    if(d.Kostenstelle == -1)
                    {
                        d.Feiertag = r.Cells[cd.ColStunden].GetDecimal();
                    }
                    else
                    {
                        d.Stunden = r.Cells[cd.ColStunden].GetDecimal();
                    }

                    if (!cd.IsShort)
                    {
                        d.Schlechtwetter = r.Cells[cd.ColSchlechtwetter].GetDecimal();
                        if (cd.ColFeiertage > 0)
                            d.Feiertage = r.Cells[cd.ColFeiertage].GetDecimal();
                        d.Arbeitszeitkonto = r.Cells[cd.ColArbeitszeitkonto].GetDecimal();
                        if (cd.ColFahrzeit > 0)
                            d.Fahrzeit = r.Cells[cd.ColFahrzeit].GetDecimal();
                        d.Urlaub= r.Cells[cd.ColUrlaub].GetDecimal();
                        d.UrlaubUnbezahlt = r.Cells[cd.ColUrlaubUnbezahlt].GetDecimal();
                        d.Krankheit= r.Cells[cd.ColKrankheit].GetDecimal();
                        // An x, ignoring case and surrounding blanks, gives _betragVerpflegung of
                        // 6.0; anything else gives 0.
                        d.Verpflegung = r.Cells[cd.ColVerpflegung].GetString().ToLower().Trim() == "x" ? _betragVerpflegung : 0.0m;
                        d.BetragFahrzeit = 8.95m;

                    }
                    // Sunday hours move into AnzahlFahrzeit and Stunden is cleared, so they enter
                    // cost but never the hour count.
                    if (i == 6)
                    {
                        d.AnzahlFahrzeit = d.Stunden;
                        d.BetragFahrzeit = 8.95m;
                        d.Stunden = 0.0m;
                    }
                    if (d.isWert)
                        _zeilen.Add(d);
                }
            }
        }

        public Int32 Berater { get; set; }
        public Int32 Mandant { get; set; }
        public string Dateiname { get; set; }
        private static readonly decimal _betragVerpflegung = 6.0m;
    }
}
