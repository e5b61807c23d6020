/*
 * Carries print options as plain public fields: a list of int numbers and three flags, preset so
 * only IsAlleMitarbeiterDrucken starts true.
 */
using System.Collections.Generic;

namespace drateTro.Global
{
    public class DataDocumentPrintFactoryOptions
    {
        public List<int> MandantMitarbeiterListeLfdNr;
        public bool IsAlleMitarbeiterDrucken;
        public bool IsOhneMitarbeiterMitOnlineZugriff;
        public bool IsOhneGedruckteDokumente;

        public DataDocumentPrintFactoryOptions()
        {
            // The list starts empty, not null, so callers can add numbers or iterate it without a
            // null check.
            this.MandantMitarbeiterListeLfdNr = new List<int>();
            this.IsAlleMitarbeiterDrucken = true;
            this.IsOhneGedruckteDokumente = false;
            this.IsOhneMitarbeiterMitOnlineZugriff = false;
        }
    }
}
