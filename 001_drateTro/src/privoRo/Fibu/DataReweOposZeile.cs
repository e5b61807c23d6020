/*
 * Holds one open item of the accounting data, with plain public fields, no change tracking and two
 * Guid links to a DMS document.
 */
using System;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Fibu
{
    /**
     * Dieses Objekt ist eine Pos im auszuwertenden Rechnungswesen offene-Posten-Bestand.
     */
    public class DataReweOposZeile
    {
        #region Felder

        public string Kost1Kostenstelle;
        public string Kost2Kostenstelle;
        public int Stapelidentifikator;
        public int Belegidentifikator;
        public int Folgebuchungszaehler;
        public decimal UmsatzSoll;
        public decimal UmsatzHaben;
        public int Kontonummer;
        public int Gegenkontonummer;
        public int Ausgleichsnummer;
        public int Ausgleichsart;
        public DateTime WjMonatsende;
        public int BereichId;
        public DateTime Belegdatum;
        public DateTime Faelligkeit;
        public string Belegnummer;
        public string Text;

        public int Wj;
        public string BezeichnungKonto;
        public string BezeichnungGegenkonto;
        /// <summary>
        /// DmsPdfLfdNr is left out of JSON, so after deserialization it keeps the 0 set by the
        /// constructor until something assigns it.
        /// </summary>
        [JsonIgnore]
        public int DmsPdfLfdNr;
        #endregion

        /// <summary>
        /// Only the string assignments differ from the C# defaults, making every text field start
        /// as an empty string instead of null. The zero, DateTime.MinValue and Guid.Empty
        /// assignments restate values the fields would have anyway.
        /// </summary>
        public DataReweOposZeile()
        {
            // Alle alphanumerischen Felder leeren
            Kost1Kostenstelle = "";
            Kost2Kostenstelle = "";
            Stapelidentifikator = 0;
            Belegidentifikator = 0;
            Folgebuchungszaehler = 0;
            UmsatzSoll = 0;
            UmsatzHaben = 0;
            Kontonummer = 0;
            Gegenkontonummer = 0;
            WjMonatsende = DateTime.MinValue;
            BereichId = 0;
            Belegdatum = DateTime.MinValue;
            Faelligkeit = DateTime.MinValue;
            Belegnummer = "";
            Text = "";
            BezeichnungGegenkonto = "";
            BezeichnungKonto = "";
            Ausgleichsnummer = 0;
            Ausgleichsart = 0;

            Wj = 0;
            DmsPdfLfdNr = 0;

            DocumentContentId = Guid.Empty;
            DocumentInfoId = Guid.Empty;
        }


        #region Felder für DMS-Info

        //Verkabelung zu DMS-Rechnung
        public Guid DocumentInfoId { get; set; }
        /// <summary>
        /// Both Guids start as Guid.Empty; they are ordinary properties and, unlike DmsPdfLfdNr,
        /// are included in JSON.
        /// </summary>
        public Guid DocumentContentId { get; set; }

        #endregion

    }
}
