/*
 * Holds one contact or personal account row as public fields. The constructor sets the number to 0
 * and every string to empty, so a partly filled row never holds null.
 */
namespace drateTro.FibuImportModel.Zenvoza
{
    public class DataZeileContact
    {

        public int Personenkontonummer;
        public string Suchbegriff;
        public string Firmenname;
        public string StrasseHausnummer;
        public string Postleitzahl;
        public string Stadt;
        public string Land;
        public string Telefonnummer;
        public string UmsatzsteuerCode;
        public string UmsatzsteuerIdNr;
        public string Personenkontentype;


        public DataZeileContact()
        {
            Personenkontonummer = 0;
            Suchbegriff = "";
            Firmenname = "";
            StrasseHausnummer = "";
            Postleitzahl = "";
            Stadt = "";
            Land = "";
            Telefonnummer = "";
            UmsatzsteuerCode = "";
            UmsatzsteuerIdNr = "";
            Personenkontentype = "";
        }

    }
}
