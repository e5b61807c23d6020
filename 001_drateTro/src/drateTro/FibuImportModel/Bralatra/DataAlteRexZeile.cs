/*
 * Plain field record holding a customer number, name, invoice number, amount, an Ausgang date and
 * two UstProzent/UstBetrag pairs; the constructor sets every field to zero, an empty string or
 * DateTime.MinValue, so none starts null.
 */
using System;

namespace drateTro.FibuImportModel.Bralatra
{
    public class DataAlteRexZeile
    {
        public int Kundennummer;
        public string Name;
        public string Rechnungsnummer;
        public decimal Betrag;
        public DateTime Ausgang;
        public decimal UstProzent1;
        public decimal UstBetrag1;
        public decimal UstProzent2;
        public decimal UstBetrag2;

        public DataAlteRexZeile()
        {
            Kundennummer = 0;
            Name = "";
            Rechnungsnummer = "";
            Betrag = 0;
            Ausgang = DateTime.MinValue;

            UstProzent1 = 0;
            UstBetrag1 = 0;
            UstProzent2 = 0;
            UstBetrag2 = 0;
        }
    }
}
