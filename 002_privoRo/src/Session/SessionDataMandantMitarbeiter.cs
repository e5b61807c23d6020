/*
 * Describes one employee of a Mandant for the session and builds a display label from the name and
 * one of two personnel numbers.
 */
using System;

namespace privoRo.Session
{
    public class SessionDataMandantMitarbeiter
    {
        public SessionDataMandantMitarbeiter()
        {
            MandantMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            Mitarbeiternummer = 0;
            BetrieblichePersonalnummer = "";
            IsAktiv = false;
            Austritt = DateTime.MinValue;
        }

        public int MandantMitarbeiterLfdNr { get; set; }

        public string Mitarbeitername { get; set; }

        public int Mitarbeiternummer { get; set; }

        public bool IsAktiv { get; set; }

        public string BetrieblichePersonalnummer { get; set; }

        public DateTime Austritt { get; set; }

        /// <summary>
        /// The flag chooses which number goes in brackets. For the name "Muster " and
        /// Mitarbeiternummer 42, false gives "Muster (42)"; true uses the trimmed
        /// BetrieblichePersonalnummer instead.
        /// </summary>
        public string GetKurzname(bool isUseBetrieblichePersonalnummer)
        {
            if (isUseBetrieblichePersonalnummer)
                return Mitarbeitername.Trim() + " (" + BetrieblichePersonalnummer.Trim() + ")";
            else
                return Mitarbeitername.Trim() + " (" + Mitarbeiternummer.ToString().Trim() + ")";
        }
    }
}
