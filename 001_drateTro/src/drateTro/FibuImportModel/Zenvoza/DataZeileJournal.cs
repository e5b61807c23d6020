/*
 * Holds one journal booking row as public fields, with amounts, dates, accounts and two
 * account-function markers. The constructor sets numbers to 0, strings to empty, dates to
 * DateTime.MinValue and both markers to Keine. As a result, a field that was never set can be told
 * apart by comparing it with these defaults.
 */
using privoRo.Fibu;
using System;

namespace drateTro.FibuImportModel.Zenvoza
{
    public class DataZeileJournal
    {
        public int GrundbuchCode;
        public long Buchungssatznummer;
        public long Identifizierung;
        public int Buchungsperiode;
        public DateTime Buchungsdatum;
        public int Kontonummer;
        public int Gegenkontonummer;
        public int Personenkontonummer;
        public string Rechnungsnummer;
        public string Buchungstext;
        public string Umsatzsteuercode;
        public string Kostenstelle;
        public string KostenSortArt;
        public string SollHabenKennzeichen;
        /// <summary>
        /// Two amounts are kept, one in euros and one as entered, with Waehrungskennzeichen holding
        /// the currency of the entered amount.
        /// </summary>
        public decimal BuchungsbetragEuro;
        public string Waehrungskennzeichen;
        public decimal BuchungsbetragEingabe;
        public DateTime Eingabedatum;
        public DateTime Speicherdatum;

        public long RecId;

        public string Mandantencode;

        public DataFibuKontenueberleitungZeile.eKontenfunktion KontenfunktionSachkonto;
        public DataFibuKontenueberleitungZeile.eKontenfunktion KontenfunktionDatev;


        public DataZeileJournal()
        {
            GrundbuchCode = 0;
            Buchungssatznummer = 0;
            Identifizierung = 0;
            Buchungsperiode = 0;
            // MinValue marks an unset date, the same value GetElementDate returns for a missing or
            // unparsable element.
            Buchungsdatum = DateTime.MinValue;
            Kontonummer = 0;
            Gegenkontonummer = 0;
            Personenkontonummer = 0;
            Rechnungsnummer = "";
            Buchungstext = "";
            Umsatzsteuercode = "";
            Kostenstelle = "";
            KostenSortArt = "";
            SollHabenKennzeichen = "";
            BuchungsbetragEuro = 0;
            Waehrungskennzeichen = "";
            BuchungsbetragEingabe = 0;
            Eingabedatum = DateTime.MinValue;
            Speicherdatum = DateTime.MinValue;
            RecId = 0;
            Mandantencode = "";


            // Both markers start as Keine and keep that value until a later step assigns an
            // account function.
            KontenfunktionSachkonto = DataFibuKontenueberleitungZeile.eKontenfunktion.Keine;
            KontenfunktionDatev = DataFibuKontenueberleitungZeile.eKontenfunktion.Keine;


        }

    }
}
