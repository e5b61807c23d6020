/*
 * Describes one module's access for a Mandant: the module, a flag IsAlleMitarbeiter, a flag for
 * its own login identifier, and four integer lists of employee keys, employee numbers,
 * access-right group keys and role keys.
 */
using System.Collections.ObjectModel;
using privoRo.Global;

namespace privoRo.Session
{
    public class SessionDataMandantModul
    {
        public SessionDataMandantModul()
        {
            // Starts at eModul.Kein with both flags false and every list empty but never null.
            Modul = MyGlobal.eModul.Kein;
            IsAlleMitarbeiter = false;
            IsEigeneLoginKennung = false;
            MandantMitarbeiterLfdNr = new ObservableCollection<int>();
            Mitarbeiternummer = new ObservableCollection<int>();
            ZugriffsrechtegruppeLfdNr = new ObservableCollection<int>();
            Rollen = new ObservableCollection<int>();
        }

        public MyGlobal.eModul Modul { get; set; }
        public ObservableCollection<int> MandantMitarbeiterLfdNr { get; set; }
        public ObservableCollection<int> Mitarbeiternummer { get; set; }
        public ObservableCollection<int> ZugriffsrechtegruppeLfdNr { get; set; }
        public ObservableCollection<int> Rollen { get; set; }
        public bool IsAlleMitarbeiter { get; set; }
        public bool IsEigeneLoginKennung { get; set; }
    }
}
