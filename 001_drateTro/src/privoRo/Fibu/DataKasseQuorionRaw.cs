/*
 * Holds one raw cash-register line as plain settable properties. FibuRequest carries a list of
 * these in its KasseQuorionRaw property. The class has no logic of its own, so any parsing,
 * checking or rounding of the values happens in the code that fills or reads it.
 */
using privoRo.Fibu;
using System;

namespace privoRo.Fibu
{
    public class DataKasseQuorionRaw
    {
        /// <summary>
        /// Gives all 26 properties a value, so a new row has no null strings. Every text field
        /// starts empty, every number starts at zero, and DatumUhrzeit starts at DateTime.MinValue,
        /// so a row whose time was never set can be found by comparing against that value.
        /// </summary>
        public DataKasseQuorionRaw()
        {
            Kassennummer = "";
            Zeilennummer = 0;
            Kassenname = "";
            DatumUhrzeit = DateTime.MinValue;
            Bonnummer = 0;
            Bedienernummer = 0;
            Verkaeufernummer = 0;
            Buchungstyp = "";
            Bestellungstyp = "";
            Bestellungsnummer = "";
            Rechnungsnummer = 0;
            Funktionstyp = "";
            Funktionsnummer = 0;
            Funktionsname = "";
            Kundenzaehler = 0;
            // The M suffix makes these decimal literals, which match the decimal type of the
            // quantity and money properties.
            Anzahl = 0M;
            Betrag = 0M;
            Retourenanzahl = 0M; 
            Rabatt = 0M;
            Zuschlag = 0M; 
            Steuer = 0M;
            Kosten = 0M; 
            Warengruppe = 0;
            Obergruppe = 0;
            Steuerkennzeichnung = 0;
            Preis = 0M;
        }
        public string Kassennummer { get; set; }
        public int Zeilennummer { get; set; }
        public string Kassenname { get; set; }
        public DateTime DatumUhrzeit { get; set; }
        public int Bonnummer { get; set; }
        public int Bedienernummer { get; set; }
        public int Verkaeufernummer { get; set; }
        public string Buchungstyp { get; set; }
        public string Bestellungstyp { get; set; }
        public string Bestellungsnummer { get; set; }
        public int Rechnungsnummer { get; set; }
        public string Funktionstyp { get; set; }
        public int Funktionsnummer { get; set; }
        public string Funktionsname { get; set; }
        public int Kundenzaehler { get; set; }
        /// <summary>
        /// The quantities are decimal rather than int, so fractional counts such as 0.5 are kept
        /// exactly and are not rounded.
        /// </summary>
        public decimal Anzahl { get; set; }
        public decimal Betrag { get; set; }
        public decimal Retourenanzahl { get; set; }
        public decimal Rabatt { get; set; }
        public decimal Zuschlag { get; set; }
        public decimal Steuer { get; set; }
        public decimal Kosten { get; set; }
        public int Warengruppe { get; set; }
        public int Obergruppe { get; set; }
        public int Steuerkennzeichnung { get; set; }
        public decimal Preis { get; set; }
    }
}
