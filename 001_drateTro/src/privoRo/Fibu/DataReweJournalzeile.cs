/*
 * Models one booking line of a journal, with batch, document and follow-on counters, debit/credit
 * mark, amount, both account numbers and their names, cost centres and dates. Most members are
 * public fields, while the two Guid members are properties. Newtonsoft.Json attributes decide
 * which members take part in JSON serialization.
 */
using System;
using Newtonsoft.Json;

namespace privoRo.Fibu
{
    public class DataReweJournalzeile
    {
        public string Kost1Kostenstelle;
        public string Kost2Kostenstelle;
        public int Stapelidentifikator;
        public int Belegidentifikator;
        public int Folgebuchungszaehler;
        public string SollHabenKennz;
        /// <summary>
        /// Teilumsatz is decimal and carries no sign rule here; debit or credit is held apart in
        /// SollHabenKennz.
        /// </summary>
        public decimal Teilumsatz;
        public int Kontonummer;
        public int Gegenkontonummer;
        public string TextZusatz;
        public DateTime WjMonatsende;
        public int BereichId; //⬩Bereich
        public bool EbKennzeichen;
        public DateTime Belegdatum;
        public string Belegnummer;
        public string Text;
        public int Wj;

        public string BezeichnungKonto;
        public string BezeichnungGegenkonto;

        /// <summary>
        /// JsonIgnore drops DmsPdfLfdNr from JSON in both directions. After a round trip the
        /// deserialized object keeps the 0 its constructor set, so this number has to be carried
        /// some other way if it is needed after transfer.
        /// </summary>
        [JsonIgnore]
        public int DmsPdfLfdNr;
        public bool IsAusgeziffert;
		
		 //♦DatevFibuBelegtransfer
        public Guid DocumentInfoId { get; set; } = Guid.Empty;
        public Guid DocumentContentId { get; set; } = Guid.Empty;

        public DataReweJournalzeile()
        {
            //
            // Clear data
            //
            Kost1Kostenstelle = "";
            Kost2Kostenstelle = "";
            Stapelidentifikator = 0;
            Belegidentifikator = 0;
            Folgebuchungszaehler = 0;
            SollHabenKennz = "";
            // The int literal 0 is converted implicitly to decimal.
            Teilumsatz = 0;
            Kontonummer = 0;
            Gegenkontonummer = 0;
            TextZusatz = "";
            WjMonatsende = DateTime.MinValue;
            BereichId = 0;
            EbKennzeichen = false;
            Belegdatum = DateTime.MinValue;
            Belegnummer = "";
            Text = "";
            BezeichnungGegenkonto = "";
            BezeichnungKonto = "";
            Wj = 0;
            DmsPdfLfdNr = 0;
            IsAusgeziffert = false;
			
			//♦DatevFibuBelegtransfer
            DocumentContentId = Guid.Empty;
            DocumentInfoId = Guid.Empty;
        }
    }
}
