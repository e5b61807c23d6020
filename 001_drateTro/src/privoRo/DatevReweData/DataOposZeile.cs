/*
 * Holds one account line of balances (SaldoSoll, SaldoHaben) with its dates and type flags, and
 * derives SaldoOffen from them.
 */
using Newtonsoft.Json;
using System;

namespace privoRo.DatevReweData
{
    public class DataOposZeile
    {
        public DataOposZeile()
        {
            this.Kontonummer = 0;
            this.Kontenbezeichnung = "";
            this.SaldoSoll = Convert.ToDecimal(0);
            this.SaldoHaben = Convert.ToDecimal(0);
            this.IsKreditor = false;
            this.IsDebitor = false;
            // Both dates start at DateTime.MaxValue, so an unset date sorts after every real one.
            this.DatumFaellig = DateTime.MaxValue;
            this.DatumRechnung = DateTime.MaxValue;
        }

        public int Kontonummer { get; set; }
        public string Kontenbezeichnung { get; set; }
        public bool IsKreditor { get; set; }
        public bool IsDebitor { get; set; }
        public DateTime DatumFaellig { get; set; }
        public DateTime DatumRechnung { get; set; }
        public decimal SaldoSoll { get; set; }
        public decimal SaldoHaben { get; set; }

        /// <summary>
        /// Only IsKreditor picks the sign, so a line with neither flag set counts as Debitor and
        /// one with both set counts as Kreditor. Example: SaldoSoll 100 and SaldoHaben 30 give 70
        /// when IsKreditor is false and -70 when it is true.
        /// </summary>
        [JsonIgnore]
        public decimal SaldoOffen
        {
            get
            {
                if (this.IsKreditor == false)
                {
                    // Debitor
                    return this.SaldoSoll - this.SaldoHaben;
                }
                else
                {
                    // Kreditor
                    return this.SaldoHaben - this.SaldoSoll;
                }
            }
        }
    }
}
