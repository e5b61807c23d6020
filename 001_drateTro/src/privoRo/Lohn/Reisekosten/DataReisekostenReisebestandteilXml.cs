/*
 * A flat record of one travel component: employee, trip, component, receipt date, category and
 * payout amount, each a public property marked DataMember. The constructor sets strings to empty,
 * numbers to zero and dates to DateTime.MinValue, so a new instance has no null members.
 */
using System;
using System.Runtime.Serialization;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenReisebestandteilXml
    {
        public DataReisekostenReisebestandteilXml()
        {
            DatevBeleglink = "";
            Mitarbeiternummer = 0;
            Mitarbeitername = "";
            Reisenummer = "";
            Reisezweck = "";
            StartortReise = "";
            ZielortReise = "";
            StartortReiseBestandteil = "";
            ZielortReiseBestandteil = "";
            // DateTime.MinValue is the value every date keeps until a caller sets it.
            DatumVonReise = DateTime.MinValue;
            DatumBisReise = DateTime.MinValue;
            BezeichnungReisebestandteil = "";
            Belegdatum = DateTime.MinValue;
            NameKategorie = "";
            // A decimal payout amount that stays 0 until a caller assigns it.
            BetragAuszahlung = 0;
        }

        [DataMember]
        public string DatevBeleglink { get; set; }

        [DataMember]
        public int Mitarbeiternummer { get; set; }

        [DataMember]
        public string Mitarbeitername { get; set; }

        [DataMember]
        public string Reisenummer { get; set; }

        [DataMember]
        public string Reisezweck { get; set; }

        [DataMember]
        public string StartortReise { get; set; }

        [DataMember]
        public string ZielortReise { get; set; }

        [DataMember]
        public DateTime DatumVonReise { get; set; }

        [DataMember]
        public DateTime DatumBisReise { get; set; }

        [DataMember]
        public string BezeichnungReisebestandteil { get; set; }

        [DataMember]
        public DateTime Belegdatum { get; set; }

        [DataMember]
        public string StartortReiseBestandteil { get; set; }

        [DataMember]
        public string ZielortReiseBestandteil { get; set; }

        [DataMember]
        public string NameKategorie { get; set; }

        [DataMember]
        public decimal BetragAuszahlung { get; set; }
    }
}
