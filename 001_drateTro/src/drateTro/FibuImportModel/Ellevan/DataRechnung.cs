/*
 * Holds one invoice and its booking positions as plain public fields. The constructors give every
 * field a defined start value, so a caller can fill only what its source provides; nothing here
 * validates or totals.
 */
using System;
using System.Collections.Generic;

namespace drateTro.FibuImportModel.Ellevan
{
    public class DataRechnung
    {
        public List<DataRechnungPosition> Positionen;
        public string Waehrung;
        public string Rechnungsnummer;
        public Int32 Zahlungsbedingung;
        public DateTime Datum;
        public DateTime Buchungsdatum;
        public string UstId;
        public string Kost1;

        /// <summary>
        /// Starts with currency EUR, empty strings rather than null, DateTime.MinValue as the
        /// not-set date and an empty Positionen list, so positions can be appended at once.
        /// </summary>
        public DataRechnung()
        {
            Waehrung = "EUR";
            Rechnungsnummer = "";
            Zahlungsbedingung = 0;
            Datum = DateTime.MinValue;
            Buchungsdatum = DateTime.MinValue;
            UstId = "";
            Kost1 = "";
            Positionen = new List<DataRechnungPosition>();
        }
        public class DataRechnungPosition
        {
            public decimal Betrag;
            public decimal UstBetrag;
            public Int32 Konto;
            public Int32 UstKonto;
            public decimal UstSatz;
            public bool IsAutomatik;
            public string Buchungstext;
            public string Kost1;
            public DataRechnungPosition()
            {
                Betrag = 0.0m;
                UstBetrag = 0.0m;
                Konto = 0;
                UstKonto = 0;
                UstSatz = 0.0m;
                IsAutomatik = false;
                Buchungstext = "";
                Kost1 = "";
            }
        }
    }
}
