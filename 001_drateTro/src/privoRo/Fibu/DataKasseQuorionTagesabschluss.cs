/*
 * Describes one line of a register's daily closing, identified by MandantLfdNr, Kassennummer and
 * Datum. The Art value tells what the line sums up, such as a product group, a tax rate or a
 * payment type. Lists of these come back to callers in FibuResult.KasseQuorionTagesabschluss.
 */
using System;

namespace privoRo.Fibu
{
    public class DataKasseQuorionTagesabschluss
    {
        /// <summary>
        /// Only Unbekannt and Warengruppe have explicit values, and each later member counts up
        /// from there: Gesamtumsatz is 2, Auszahlung is 3, and so on up to Rabatt at 12. Inserting
        /// a member in the middle shifts every later number, which matters wherever these values
        /// are stored or sent as integers.
        /// </summary>
        public enum eArt { Unbekannt = 0, Warengruppe = 1, Gesamtumsatz, Auszahlung, UmsatzNachSteuersatz, BarInLade, EcInLade, GutscheinVerkauf, GutscheinEinloesung, SummeEinzahlungAuszahlung, Storno, Zahlungsart, Rabatt };
        public int KasseQuorionTagesabschlussLfdNr { get; set; }
        public int MandantLfdNr { get; set; }
        public string Kassennummer { get; set; }
        public DateTime Datum { get; set; }
        public eArt Art { get; set; }
        public decimal Anzahl { get; set; }
        public int Nummer { get; set; }
        public string Name { get; set; }
        public decimal Brutto { get; set; }
        public decimal Netto { get; set; }
        public decimal Steuersatz { get; set; }

        public DataKasseQuorionTagesabschluss()
        {
            //
            // Clear data
            //
            KasseQuorionTagesabschlussLfdNr = 0;
            MandantLfdNr = 0;
            Kassennummer = "";
            Datum = DateTime.MinValue;
            // Unbekannt is 0, the same value an uninitialised eArt would have, so a line whose
            // kind was never set reads as unknown.
            Art = DataKasseQuorionTagesabschluss.eArt.Unbekannt;
            Anzahl = 0M;
            Nummer = 0;
            Name = "";
            Brutto = 0M;
            Netto = 0M;
            Steuersatz = 0M;
        }
    }
}
