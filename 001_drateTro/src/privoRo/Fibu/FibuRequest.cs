/*
 * Carries one call into the Fibu layer. Command picks the operation, and the other properties are
 * its inputs: period, client, accounts, cost centres, import batches, raw register rows and an
 * aggregation line. FibuResult is the matching output type. Because one class serves every
 * command, any property a caller leaves alone keeps the default set by the constructor.
 */
using privoRo.DatevReweData;
using privoRo.Fibu;
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Fibu
{
    public class FibuRequest
    {
        //
        // Command enumeration
        //
        public enum eCommand
        {
            NoCommand,
            FibuLiesVorlaeufe,
            FibuLiesVorlaufDetails,
			FibuExportVorlauf,
            FibuUploadVorlauf,
			FibuLoescheVorlauf,
			SelectKasseQuorionUmsatzZeit,
			SelectKasseQuorionUmsatzTag,
			SelectKasseQuorionUmsatzWarengruppen,
			UpdateKasseQuorion,
			SelectDatevReweStamm,
			SelectDatevVorlaeufe,
			SelectPersonenkonten,
			SelectSachkontenFromWirtschaftsjahr,
			SelectVolltextsuche,
			SelectWirtschaftsjahre,
			CreateBarcodes,
			InsertFibuAggregationZeile,
			RemoveFibuAggregationZeile,
			SelectAggregationAuswertung,
			SelectAllFibuAggregationZeile,
			SelectAllelor,
			SelectBarcodesFromKost2,
			SelectJournalbuchungenMitBelegen,
			SelectKostenstellenliste,
			SelectOffenePosten,
			SelectOffenePostenKonto,
			SelectSummenSaldenliste,
			UpdateFibuAggregationZeile,
        }
        public int DatevFibuBelegtransferLfdNr { get; set; }
        public DateTime PeriodeVon { get; set; }
        public DateTime PeriodeBis { get; set; }
        /// <summary>
        /// UseVorlaufdatum starts false while IsUseVorlaufdatum starts true. The two are separate
        /// flags, so setting one does not change the other.
        /// </summary>
        public bool UseVorlaufdatum { get; set; }
        public bool IsNichtAusgeziffert { get; set; }
        public bool IsLeerzeilenAusblenden { get; set; }
        public bool IsUseVorlaufdatum { get; set; }
        public bool IsTest { get; set; }
        public int MandantLfdNr { get; set; }
        public int AggregationLfdNr { get; set; }
        public int AggregationKategorieLfdNr { get; set; }
        public int FibuAuswertungEinstellungenLfdNr { get; set; }
        public List<int> Kontonummern { get; set; }
        public List<DataFibuKostenstelle> FibuKostenstellen { get; set; }
        public List<DataKasseQuorionRaw> KasseQuorionRaw { get; set; }
        public DataFibuVorlauf DatevFibuVorlauf { get; set; }
        public List<DataFibuVorlaufBuchung> DatevFibuVorlaufBuchungen { get; set; }
        public DataFibuAggregationZeile FibuAggregationZeile { get; set; }
        public int DatevFibuVorlaufLfdNr { get; set; }
        public int AllelorForm { get; set; }
        public List<int> Bereiche { get; set; }
        public string Kostenstelle { get; set; }
        public bool IsSammelkostenstelle { get; set; }
        public string Volltext { get; set; }
        //
        // Command
        //
        public eCommand Command { get; set; }
        //
        // Request language
        //
        public MyGlobal.eSprache Sprache { get; set; }
        //
        // Session id
        //
        public Guid SessionId { get; set; } = Guid.Empty;

        public FibuRequest()
        {
            //
            //Felder löschen
            //
            MandantLfdNr = 0;
            AggregationLfdNr = 0;
            AggregationKategorieLfdNr = 0;
            FibuAuswertungEinstellungenLfdNr = 0;
            PeriodeVon = DateTime.MinValue;
            PeriodeBis = DateTime.MinValue;
            UseVorlaufdatum = false;
            IsNichtAusgeziffert = false;
            IsLeerzeilenAusblenden = false;
            IsTest = false;
            Kostenstelle = "";
            IsSammelkostenstelle = false;
            IsUseVorlaufdatum = true; 
            Volltext = "";
            // Kontonummern and Bereiche start as empty lists, so code can add to them or loop over
            // them without checking for null.
            Kontonummern = new List<int>();
            AllelorForm = 0;
            DatevFibuBelegtransferLfdNr = 0;
            Bereiche = new List<int>();
            // The object inputs below start null, unlike the two lists above, so a reader must
            // check each one for null before using it.
            FibuKostenstellen = null;
            KasseQuorionRaw = null;
            DatevFibuVorlauf = null;
            DatevFibuVorlaufBuchungen = null;
            FibuAggregationZeile = null;
            DatevFibuVorlaufLfdNr = 0;
            // Without an explicit language the request uses German.
            Sprache = MyGlobal.eSprache.deutsch;
            Command = eCommand.NoCommand;
            SessionId = Guid.Empty;
        }
    }
}
