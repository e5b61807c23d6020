using System;
using privoRo.Lohn.Onboarding;

namespace privoRo.Lohn.Onboarding
{
    /// <summary>
    /// Schnittstelle, die von Client-Komponenten implementiert wird. Der Wertebereich der DataClient-Komponenten ist unterschiedlich.
    /// </summary>
    public interface IBridalorOnboardingMitarbeiter
    {
        /// <summary>
        /// Stammdaten-Fremdschlüssel zu den MandantenStammdaten
        /// </summary>
        int FkMandantLfdNr { get; set; }

        /// <summary>
        /// Stammdaten-Fremdschlüssel zu den Mitarbeiterstammdaten
        /// </summary>
        int FkInternetMandantLohnMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// Die Mitarbeiternummer
        /// </summary>
        int Mitarbeiternummer { get; set; }

        /// <summary>
        /// Code für die Nation des Wohnortes
        /// </summary>
        int NationNummerWohnort { get; set; }

        /// <summary>
        /// Der Familienname des Mitarbeiters
        /// </summary>
        string Familienname { get; set; }

        /// <summary>
        /// Der Vorname des Mitarbeiters
        /// </summary>
        string Vorname { get; set; }

        /// <summary>
        /// Der Anschriftenzusatz, falls vorhanden
        /// </summary>
        string Anschriftenzusatz { get; set; }

        /// <summary>
        /// Die Anschrift des Mitarbeiters 
        /// </summary>
        string StrassePostfach { get; set; }

        /// <summary>
        /// Die Hausnummer des Mitarbeiters
        /// </summary>
        string Hausnummer { get; set; }

        /// <summary>
        /// Die Postleitzahl der Adresse
        /// </summary>
        string Postleitzahl { get; set; }

        /// <summary>
        /// Der Ort
        /// </summary>
        string Ort { get; set; }

        /// <summary>
        /// Die Handynummer
        /// </summary>
        string Handynummer { get; set; }

        /// <summary>
        /// Die E-Mail-Adresse
        /// </summary>
        string EmailAdresse { get; set; }

        /// <summary>
        /// Das Eintrittsdatum ins Unternehmen
        /// </summary>
        DateTime Eintritt { get; set; }

        /// <summary>
        /// Das Austrittsdatum aus dem Unternehmen
        /// </summary>
        DateTime Austritt { get; set; }

        /// <summary>
        /// Geburtsdatum
        /// </summary>
        DateTime Geburtsdatum { get; set; }
    }
}
