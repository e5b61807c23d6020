/*
 * Gathers every output a Fibu command can return, such as account lists, aggregation lines, fiscal
 * years, batches, cost centres, documents, balance lists, register closings, barcodes and open
 * items. It also holds a flag that marks the session id as invalid. Each call is expected to fill
 * only the members its command produces.
 */
using privoRo.DatevReweData;
using privoRo.Fibu;
using privoRo.Dms;
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Fibu
{
    public class FibuResult
    {
        public List<XmlDatevReweKonto> FibuKontenliste { get; set; }
        public List<DataAggregationZeile> AggregationZeilen { get; set; }
        /// <summary>
        /// The element type is a class nested inside XmlDatevReweStamm, so it is named through its
        /// outer class.
        /// </summary>
        public List<XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr> Wirtschaftsjahre { get; set; }
        public List<DataIrwStapel> ListeVorlaeufe { get; set; }
        public List<DataKorKostKostenstellen> ListeKostenstellen { get; set; }
        public List<DataDmsDocumentKurzform> DmsDocumenteKurzform { get; set; }
        public List<DataSusaZeile> SummenSaldenliste { get; set; }
        public List<DataCombobox<int>> Auswahl { get; set; }
        public List<DataKasseQuorionTagesabschluss> KasseQuorionTagesabschluss { get; set; }
        public List<DataBarcode> Barcodes { get; set; }
        public List<DataFibuVorlauf> DatevFibuVorlaeufe { get; set; }
        public List<DataFibuVorlaufBuchung> DatevFibuVorlaufBuchungen { get; set; }
        public List<string> FibuVorlauf { get; set; }
        public XmlDatevReweStamm DatevReweStamm { get; set; }
        public DataFibuAggregationZeile FibuAggregationZeile { get; set; }
        public List<DataFibuAggregationZeile> FibuAggregationZeilen { get; set; }
        public List<DataOposZeile> OffenePosten { get; set; }
        public bool IsInvalidSessionId { get; set; }

        /// <summary>
        /// Sets the list and object members to null. A caller must therefore check any member for
        /// null before reading it, since an unfilled list is null and not empty.
        /// </summary>
        public FibuResult()
        {
            // FibuAggregationZeile, FibuAggregationZeilen and OffenePosten are not set here, but
            // as reference-type auto-properties they still start out null like the rest.
            FibuKontenliste = null;
            AggregationZeilen = null;
            Wirtschaftsjahre = null;
            ListeVorlaeufe = null;
            ListeKostenstellen = null;
            DmsDocumenteKurzform = null;
            KasseQuorionTagesabschluss = null;
            SummenSaldenliste = null;
            DatevReweStamm = null;
            Auswahl = null;
            Barcodes = null;
            DatevFibuVorlaeufe = null;
            DatevFibuVorlaufBuchungen = null;
            FibuVorlauf = null;
            // IsInvalidSessionId starts false, so a result reports an invalid session only when
            // code sets this flag.
            IsInvalidSessionId = false;
        }
    }
}
