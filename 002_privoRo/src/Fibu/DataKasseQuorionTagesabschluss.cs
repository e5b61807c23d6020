/*
 * Holds one line of a register's daily closing as a mutable record of public properties with no
 * logic of its own. The constructor gives each property a neutral default, and the nested enum
 * says which kind of line it is.
 */
using System;

namespace privoRo.Fibu
{
    public class DataKasseQuorionTagesabschluss
    {
        /// <summary>
        /// Strings start empty rather than null, so Kassennummer and Name can be read without null
        /// checks.
        /// </summary>
        public DataKasseQuorionTagesabschluss()
        {
            KasseQuorionTagesabschlussLfdNr = 0;
            MandantLfdNr = 0;
            Kassennummer = "";
            Datum = DateTime.MinValue;
            Art = eArt.Unbekannt;
            Nummer = 0;
            Name = "";
            Anzahl = 0.0M;
            Brutto = 0.0M;
            Netto = 0.0M;
            Steuersatz = 0.0M;
        }

        public int KasseQuorionTagesabschlussLfdNr { get; set; }

        public int MandantLfdNr { get; set; }

        public string Kassennummer { get; set; }

        public DateTime Datum { get; set; }

        public eArt Art { get; set; }

        /// <summary>
        /// Anzahl is decimal, unlike the int Nummer, so it can hold fractional quantities.
        /// </summary>
        public decimal Anzahl { get; set; }

        public int Nummer { get; set; }

        public string Name { get; set; }

        public decimal Brutto { get; set; }

        public decimal Netto { get; set; }

        public decimal Steuersatz { get; set; }

        /// <summary>
        /// Explicit numbers keep each member's integer value fixed if members are reordered.
        /// Unbekannt is 0, which is also what default(eArt) yields.
        /// </summary>
        public enum eArt
        {
            Unbekannt = 0,
            Warengruppe = 1,
            Gesamtumsatz = 2,
            Auszahlung = 3,
            UmsatzNachSteuersatz = 4,
            BarInLade = 5,
            EcInLade = 6,
            GutscheinVerkauf = 7,
            GutscheinEinloesung = 8,
            SummeEinzahlungAuszahlung = 9,
            Storno = 10,
            Zahlungsart = 11,
            Rabatt = 12
        }
    }
}
