/*
 * Holds one employee's entries for one day and cost centre as read from a weekly worksheet; the
 * reader keeps the row only when isWert finds a non-zero quantity.
 */
using System;

namespace drateTro.FibuImportModel.Fennelor
{
    public class DataEingabezeile
    {
        public DataEingabezeile()
        {
            Datum = DateTime.MinValue;
            Mitarbeiternummer = 0;
            Kostenstelle = 0;
            Stunden = 0.0m;
            Schlechtwetter = 0.0m;
            Feiertage = 0.0m;
            Fahrzeit = 0.0m;
            Urlaub = 0.0m;
            UrlaubUnbezahlt = 0.0m;
            Arbeitszeitkonto = 0.0m;
            Krankheit = 0.0m;
            Feiertag = 0.0m;
            Verpflegung = 0.0m;
            BetragFahrzeit = 0.0m;
            AnzahlFahrzeit = 0.0m;
        }

        /// <summary>
        /// True when any listed quantity is non-zero, negatives included through Math.Abs.
        /// BetragFahrzeit is left out, so a row holding only the fixed travel rate the reader sets
        /// counts as empty; Datum, Mitarbeiternummer and Kostenstelle are not looked at either.
        /// </summary>
        public bool isWert
        {
            get
            {
                return 
                    Math.Abs(Stunden)>0 || 
                    Math.Abs(Schlechtwetter)>0 || 
                    Math.Abs(Feiertage) >0 || 
                    Math.Abs(Urlaub)>0 || 
                    Math.Abs(Fahrzeit)>0 ||
                    Math.Abs(UrlaubUnbezahlt)>0 ||
                    Math.Abs(Arbeitszeitkonto)>0 ||
                    Math.Abs(Krankheit)>0 || 
                    Math.Abs(Feiertag)>0 || 
                    Math.Abs(Verpflegung)>0 || 
                    Math.Abs(AnzahlFahrzeit)>0; 
            }
        }
        public DateTime Datum { get; set; }
        public Int32 Mitarbeiternummer { get; set; }
        public Int32 Kostenstelle { get; set; }
        public decimal Stunden { get; set; }
        public decimal Schlechtwetter { get; set; }
        public decimal Fahrzeit { get; set; }
        public decimal Feiertage { get; set; }
        public decimal Urlaub { get; set; }
        public decimal UrlaubUnbezahlt { get; set; }
        public decimal Arbeitszeitkonto { get; set; }
        public decimal Krankheit { get; set; }
        /// <summary>
        /// Filled instead of Stunden when the cost centre cell reads -1; separate from Feiertage,
        /// which has its own column.
        /// </summary>
        public decimal Feiertag { get; set; }
        public decimal Verpflegung { get; set; }
        public decimal BetragFahrzeit { get; set; }
        public decimal AnzahlFahrzeit { get; set; }
    }
}
