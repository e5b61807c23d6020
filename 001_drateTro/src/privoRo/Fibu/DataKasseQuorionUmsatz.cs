/*
 * Holds one sales figure of a register for a given time, operator and seller. Brutto and Anzahl
 * are decimal, and IsStorno marks the figure as a cancellation.
 */
using System;

namespace privoRo.Fibu
{
    public class DataKasseQuorionUmsatz
    {
        public int KasseQuorionUmsatzLfdNr { get; set; }
        public int MandantLfdNr { get; set; }
        public string Kassennummer { get; set; }
        public DateTime DatumUhrzeit { get; set; }
        public int Bedienernummer { get; set; }
        public int Verkaeufernummer { get; set; }
        public decimal Brutto { get; set; }
		public decimal Anzahl { get; set; }
        /// <summary>
        /// IsStorno is a separate flag, so the sign of Brutto and Anzahl alone does not show
        /// whether an entry is a cancellation.
        /// </summary>
        public bool IsStorno { get; set; }

        /// <summary>
        /// Sets each member to an empty value, so the string is empty and not null and the time is
        /// DateTime.MinValue.
        /// </summary>
        public DataKasseQuorionUmsatz()
        {
            //
            // Clear data
            //
            KasseQuorionUmsatzLfdNr = 0;
            MandantLfdNr = 0;
            Kassennummer = "";
            DatumUhrzeit = DateTime.MinValue;
            Bedienernummer = 0;
            Verkaeufernummer = 0;
            Brutto = 0M;
            Anzahl = 0M;
            IsStorno = false;
        }
    }
}
