using System.Collections.Generic;

using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Mandant Module Rechte Daten
    /// </summary>
    public class SessionDataMandantModul
    {
        /// <summary>
        /// konstro
        /// </summary>
        public SessionDataMandantModul()
        {
            // Kein marks an entry whose module has not been set. All lists start empty and never
            // null, so callers can iterate them without a null check.
            Modul = MyGlobal.eModul.Kein;
            // With IsAlleMitarbeiter false, the employee lists below are what determine access.
            IsAlleMitarbeiter           = false;
            IsEigeneLoginKennung        = false;
            MandantMitarbeiterLfdNr     = new List<int>();
            Mitarbeiternummer           = new List<int>();
            ZugriffsrechtegruppeLfdNr   = new List<int>();
            Rollen                      = new List<int>();
        }
        
        /// <summary>
        /// Modul
        /// </summary>
        public MyGlobal.eModul Modul { get; set; }

        /// <summary>
        /// MitarbeiterLfdNr
        /// </summary>
        public List<int> MandantMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// Mitarbeiternummern
        /// </summary>
        public List<int> Mitarbeiternummer { get; set; }

        /// <summary>
        /// Zugriffsrechtegruppe
        /// </summary>
        public List<int> ZugriffsrechtegruppeLfdNr { get; set; }

        /// <summary>
        /// mehrmandantenfähige Rollenliste
        /// </summary>
        public List<int> Rollen { get; set; }

        /// <summary>
        /// ist zugriff auf alle Mitarbeiter?
        /// </summary>
        public bool IsAlleMitarbeiter {  get; set; }

        /// <summary>
        /// ist Login auf eigene Login-Kennung beschränkt?
        /// </summary>
        public bool IsEigeneLoginKennung { get; set; }

    }
}
