/*
 * Extra data for one lot, keyed by VpartijNr, optionally linked back to its posting record.
 */
using System;

namespace drateTro.Custom.Bralatra
{
    public class XmlPartijnrZusatzdaten
    {
        public decimal VpartijNr;            // vpartijnr
        public decimal Inhoud;                 // inhoud: Stängelinhoud
        public decimal Kolli;                    // kolli: Anzahl der Fächer
        public decimal Prijs;                   // prijs: Einkaufspreis der Partie
        /// <summary>
        /// Latest box scan time; MinValue means no box scan was found.
        /// </summary>
        public DateTime ScanTime;
        /// <summary>
        /// Null when the lot's afboekid matched no posting.
        /// </summary>
        public XmlAfboekidZusatzdaten AfboekidZusatzdaten;

        public XmlPartijnrZusatzdaten()
        {
            ScanTime = DateTime.MinValue;
            VpartijNr = 0;
            AfboekidZusatzdaten = null;
            Inhoud = 0;
            Kolli = 0;
            Prijs = 0;
        }
    }
}
