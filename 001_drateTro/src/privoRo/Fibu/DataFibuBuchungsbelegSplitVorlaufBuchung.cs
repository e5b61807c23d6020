/*
 * Plain data holder for one booking line of a split run, linked to its run by
 * FkFibuBuchungsbelegSplitVorlaufLfdNr and carrying FkMandantLfdNr. It raises no change
 * notifications. The constructor calls Clear, which sets keys, Kontonummer and both amounts to
 * zero, dates to DateTime.MinValue and strings to empty rather than null.
 */
using Newtonsoft.Json;
using System;
using static privoRo.Fibu.DataFibuAuswertungEinstellungen;

namespace privoRo.Fibu
{
    public class DataFibuBuchungsbelegSplitVorlaufBuchung
    {
        #region Konstruktor

        public DataFibuBuchungsbelegSplitVorlaufBuchung()
        {
            Clear();
        }

        public void Clear()
        {
            FibuBuchungsbelegSplitVorlaufBuchungLfdNr = 0;
            FkFibuBuchungsbelegSplitVorlaufLfdNr = 0;
            FkMandantLfdNr = 0;
            Datum = DateTime.MinValue;
            Buchungstext = "";
            Kontonummer = 0;
            Beleg1 = "";
            Kost1 = "";
            Merkmal1 = "";
            Merkmal2 = "";
            BetragSoll = decimal.Zero;
            BetragHaben = decimal.Zero;
        }

        /// <summary>
        /// Kopiert die Daten aus einer Referenz rüber
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataFibuBuchungsbelegSplitVorlaufBuchung source)
        {
            // As in the run class, a null source clears the object instead of throwing. Otherwise
            // every property is copied by assignment.
            if (source == null) { Clear(); return; }
            FibuBuchungsbelegSplitVorlaufBuchungLfdNr = source.FibuBuchungsbelegSplitVorlaufBuchungLfdNr;
            FkFibuBuchungsbelegSplitVorlaufLfdNr = source.FkFibuBuchungsbelegSplitVorlaufLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Datum = source.Datum;
            Buchungstext = source.Buchungstext;
            Kontonummer = source.Kontonummer;
            Beleg1 = source.Beleg1;
            Kost1 = source.Kost1;
            Merkmal1 = source.Merkmal1;
            Merkmal2 = source.Merkmal2;
            BetragSoll = source.BetragSoll;
            BetragHaben = source.BetragHaben;
        }

        #endregion


        #region Eigenschaften

        public int FibuBuchungsbelegSplitVorlaufBuchungLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public int FkFibuBuchungsbelegSplitVorlaufLfdNr { get; set; }
        public DateTime Datum { get; set; }
        public string Buchungstext { get; set; }
        public int Kontonummer { get; set; }
        public string Beleg1 { get; set; }
        public string Kost1{ get; set; }
        public string Merkmal1 { get; set; }
        public string Merkmal2 { get; set; }
        /// <summary>
        /// Debit and credit amounts are stored separately. Both start at zero, and neither is
        /// computed from the other here.
        /// </summary>
        public decimal BetragSoll { get; set; }
        public decimal BetragHaben { get; set; }

        #endregion
    }
}
