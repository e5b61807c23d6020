/*
 * Carries one Abrechnungsdaten line as public fields: a Zuordnungsdatum, a Lohnartnummer, text
 * codes, decimal quantities and amounts, and flags.
 */
using System;
namespace privoRo.Lohn
{
    public class DataLohnLuGAbrechnungsdaten
    {
        public DateTime Zuordnungsdatum;
        public string Verarbeitungskennzeichen;
        public int Lohnartnummer;
        public bool IsGesamtbrutto;
        public bool IsStorno;
        public string BehandlungInSteuer;
        public string BehandlungInSv;
        public string Kostenstelle;
        public decimal Stunden;
        public decimal Stueck;
        public decimal BruttoBetrag;
        public decimal SvBruttoJaehrlich;
        public decimal SvBruttoLaufend;
        public bool IsFaktorStundenlohn;
        public decimal Faktor;

        /// <summary>
        /// Every field starts at a neutral value: DateTime.MinValue for the date, empty strings,
        /// zero decimals and false flags. As a result, no string field is null on a new instance.
        /// </summary>
        public DataLohnLuGAbrechnungsdaten()
        {
            Zuordnungsdatum = DateTime.MinValue;
            Verarbeitungskennzeichen = "";
            Lohnartnummer = 0;
            IsGesamtbrutto = false;
            IsStorno = false;
            BehandlungInSteuer = "";
            BehandlungInSv = "";
            Kostenstelle = "";
            Stunden = 0;
            Stueck = 0;
            BruttoBetrag = 0;
            SvBruttoJaehrlich = 0;
            SvBruttoLaufend = 0;
            IsFaktorStundenlohn = false;
            Faktor = 0;
        }
    }
}
