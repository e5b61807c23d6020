/*
 * Holds one employee's statistics for one month of the payroll overview: target hours, holiday
 * figures, social insurance and tax amounts, and the attached billing data. It is serialised with
 * Newtonsoft.Json. Index and Stichtag are marked JsonIgnore and derived from Monat and Jahr, so
 * only those two values carry the period.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    /// <summary>
    /// Definition für das Jahresstatstik-Datenobjekt für die Lohnuebersicht
    /// </summary>
    public class DataLohnLuGMitarbeiterMonat
    {
        /// <summary>
        /// Monat and Jahr start at 0. Reading Stichtag before they are set throws
        /// ArgumentOutOfRangeException, because DateTime needs a month from 1 to 12 and a year of
        /// at least 1.
        /// </summary>
        public DataLohnLuGMitarbeiterMonat()
        {
            Monat = 0;
            Jahr = 0;
            SollStunden = 0;
            SollTage = 0;
            UrlaubsanspruchLaufendesJahr = 0;
            UrlaubsanspruchVorjahr = 0;
            UrlaubstageGenommenMonat = 0;
            UrlaubstageRest = 0;
            UrlaubstageGenommenJahr = 0;
            ArbeitgeberbeitragSozialversicherung = 0;
            ArbeitnehmerbeitragSozialversicherung = 0;
            GesamtbeitragSozialversicherung = 0;
            Umlagen = 0; // AAG und UAG
            Insolvenzgeld = 0;
            PauschaleSteuern = 0;
            ArbeitnehmerLohnsteuer = 0;
            AgAnteilBavFoerderbetrag = 0;
            Gesamtbrutto = 0;
            Auszahlungsbetrag = 0;
            FaktorSollarbeitsstunden = 0;
            Vollzeitaequivalent = 0;
            // Starts as an empty list, so callers can add billing data without a null check.
            Abrechnungsdaten = new List<DataLohnLuGAbrechnungsdaten>();
        }
        [JsonIgnore]
        public int Index
        {
            // Gives a yyyymm key that sorts by period. For example, March 2024 gives 3 + 2024*100
            // = 202403. Keys stay distinct because Monat is below 100.
            get { return Monat + (Jahr * 100); }
        }
        [JsonIgnore]
        public DateTime Stichtag
        {
            // Always the first day of the month.
            get { return new DateTime(Jahr, Monat, 1); }
            set
            {
                // The setter keeps only month and year, so the day and time of the assigned
                // DateTime are lost.
                Monat = value.Month;
                Jahr = value.Year;
            }
        }
        public int Monat { get; set; }
        public int Jahr { get; set; }

        public decimal SollStunden { get; set; }
        public decimal SollTage { get; set; }
        public decimal FaktorSollarbeitsstunden { get; set; }

        public decimal UrlaubsanspruchLaufendesJahr { get; set; }
        public decimal UrlaubsanspruchVorjahr { get; set; }
        public decimal UrlaubstageGenommenMonat { get; set; }
        public decimal UrlaubstageGenommenJahr { get; set; }
        public decimal UrlaubstageRest { get; set; }

        public decimal ArbeitgeberbeitragSozialversicherung { get; set; }
        public decimal ArbeitnehmerbeitragSozialversicherung { get; set; }
        public decimal GesamtbeitragSozialversicherung { get; set; }
        public decimal PauschaleSteuern { get; set; }
        public decimal Gesamtbrutto { get; set; }
        public decimal Sonderzahlungen { get; set; }
        public decimal Auszahlungsbetrag { get; set; }
        public decimal AgAnteilBavFoerderbetrag { get; set; }
        public decimal ArbeitnehmerLohnsteuer { get; set; }
        public decimal Umlagen { get; set; }
        public decimal Insolvenzgeld { get; set; }

        public decimal Vollzeitaequivalent { get; set; }

        public List<DataLohnLuGAbrechnungsdaten> Abrechnungsdaten { get; set; }
    }
}
