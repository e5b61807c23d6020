using System;

using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Mandant Mitarbeiter Daten
    /// </summary>
    public class SessionDataMandantMitarbeiter
    {
        /// <summary>
        /// konstro
        /// </summary>
        public SessionDataMandantMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Löschen
        /// </summary>
        public void Clear()
        {
            MandantMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            Mitarbeiternummer = 0;
            IsAktiv = false;
            BetrieblichePersonalnummer = "";
            Austritt = DateTime.MinValue;
        }

        /// <summary>
        /// Kopiiert alle Eigenschaften von einem anderen Objekt in dieses erzeugt ggf. neue Referenz- Typen 
        /// </summary>
        /// <param name="source"> Objekt, mit den zu kopierenden Eigenschaften</param>
        public void CopyFrom(SessionDataMandantMitarbeiter source)
        {
            // A null source resets the object instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            MandantMitarbeiterLfdNr = source.MandantMitarbeiterLfdNr;
            Mitarbeitername = source.Mitarbeitername;
            Mitarbeiternummer = source.Mitarbeiternummer;
            IsAktiv = source.IsAktiv;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            Austritt = source.Austritt;
        }
        /// <summary>
        /// Mitarbeiter mehrmandanten Lfd. Nr.
        /// </summary>
        public int MandantMitarbeiterLfdNr { get; set; }

        /// <summary>
        ///  Mitarbeitername
        /// </summary>
        public string Mitarbeitername { get; set; }

        /// <summary>
        ///  Mtarbeiternummer
        /// </summary>
        public int Mitarbeiternummer { get; set; }

        /// <summary>
        /// Mitarbeiter ist im Mandat aktiev?
        /// </summary>
        public bool IsAktiv { get; set; }

        public string BetrieblichePersonalnummer { get; set; }

        /// <summary>
        /// DateTime.MinValue when no leaving date is set.
        /// </summary>
        public DateTime Austritt { get; set; }

        /// <summary>
        /// holt Mitarbeiter Name mit Nummer
        /// </summary>
        /// <returns></returns>
        public string GetKurzname()
        {
            // The result is built as "name (number)": for example, Mitarbeitername " Meier " with
            // Mitarbeiternummer 42 gives "Meier (42)". A null Mitarbeitername throws.
            return Mitarbeitername.Trim() + " (" + Mitarbeiternummer.ToString().Trim() + ")";
        }

    }
}
