#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Alle vorhandenen Klassen für die SMZugriffHelper.
    /// </summary>
    public static class MyZugriffLohnarchiv
    {
        /// <summary>
        /// Gesamtberechtigung #Lohnarchiv
        /// </summary>
        public const string All = "Lohn#Lohnarchiv";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Arbeitsmittel
        /// </summary>
        public const string Arbeitsmittel = "Lohn#Lohnarchiv#Arbeitsmittel";

        /// <summary>
        /// Schreibberechtigung Lohn#Lohnarchiv#Arbeitsmittel#Schreiben
        /// </summary>
        public const string ArbeitsmittelSchreiben = "Lohn#Lohnarchiv#Arbeitsmittel#Schreiben";

        /// <summary>
        /// Aufgabenübersicht – Mitarbeiterportal (READ Lohn#Lohnarchiv).
        /// </summary>
        public const string Aufgabenuebersicht = "Lohn#Lohnarchiv#Aufgabenuebersicht";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Betriebsveranstaltungen
        /// </summary>
        public const string Betriebsveranstaltungen = "Lohn#Lohnarchiv#Betriebsveranstaltungen";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Betriebsveranstaltungen#Versteuerung
        /// </summary>
        public const string BetriebsveranstaltungenVersteuerung = "Lohn#Lohnarchiv#Betriebsveranstaltungen#Versteuerung";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Buchungsliste
        /// </summary>
        public const string Buchungsliste = "Lohn#Lohnarchiv#Buchungsliste";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Compliance
        /// </summary>
        public const string Compliance = "Lohn#Lohnarchiv#Compliance";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Compliance#Schreiben
        /// </summary>
        public const string ComplianceSchreiben = "Lohn#Lohnarchiv#Compliance#Schreiben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Developer#ResetCache
        /// </summary>
        public const string DeveloperResetCache = "Lohn#Lohnarchiv#Developer#ResetCache";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Dokumente
        /// </summary>
        public const string Dokumente = "Lohn#Lohnarchiv#Dokumente";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Dokumente#Freigeben
        /// </summary>
        public const string DokumenteFreigeben = "Lohn#Lohnarchiv#Dokumente#Freigeben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Dokumente#Schreiben
        /// </summary>
        public const string DokumenteSchreiben = "Lohn#Lohnarchiv#Dokumente#Schreiben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Dokumente#ProbeabrechnungTickets
        /// </summary>
        public const string DokumenteProbeabrechnungTickets = "Lohn#Lohnarchiv#Dokumente#ProbeabrechnungTickets";

        /// <summary>
        /// Access key for electronic incapacity records in the payroll archive. It is a direct
        /// child of "Lohn#Lohnarchiv", so it falls under the All key of this class. The similar
        /// status view is a different key, UebersichtStatusEau, under "UebersichtStatus#eAU", and
        /// is granted separately. Keep the text unchanged, since stored grants are compared against
        /// it character for character.
        /// </summary>
        public const string ElektronischeArbeitsunfaehigkeit = "Lohn#Lohnarchiv#ElektronischeArbeitsunfaehigkeit";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Entgelttabellen
        /// </summary>
        public const string Entgelttabellen = "Lohn#Lohnarchiv#Entgelttabellen";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Fehlzeiten
        /// </summary>
        public const string Fehlzeiten = "Lohn#Lohnarchiv#Fehlzeiten";

        /// <summary>
        /// Write right for absences, one level below Fehlzeiten. It follows the same "#Schreiben"
        /// suffix pattern as the other write keys in this class, so its text must always start with
        /// the Fehlzeiten key plus "#".
        /// </summary>
        public const string FehlzeitenSchreiben = "Lohn#Lohnarchiv#Fehlzeiten#Schreiben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Monatswerte
        /// </summary>
        public const string Monatswerte = "Lohn#Lohnarchiv#Monatswerte";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Monatswerte#Berechnen
        /// </summary>
        public const string MonatswerteBerechnen = "Lohn#Lohnarchiv#Monatswerte#Berechnen";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Monatswerte#Export
        /// </summary>
        public const string MonatswerteExport = "Lohn#Lohnarchiv#Monatswerte#Export";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Monatswerte#Import
        /// </summary>
        public const string MonatswerteImport = "Lohn#Lohnarchiv#Monatswerte#Import";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Monatswerte#Loeschen
        /// </summary>
        public const string MonatswerteLoeschen = "Lohn#Lohnarchiv#Monatswerte#Loeschen";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Monatswerte#Schreiben
        /// </summary>
        public const string MonatswerteSchreiben = "Lohn#Lohnarchiv#Monatswerte#Schreiben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Organigramm
        /// </summary>
        public const string Organigramm = "Lohn#Lohnarchiv#Organigramm";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Organigramm#Schreiben
        /// </summary>
        public const string OrganigrammSchreiben = "Lohn#Lohnarchiv#Organigramm#Schreiben";


        /// <summary>
        /// Berechtigung #Lohnarchiv#UebersichtStatus
        /// </summary>
        public const string UebersichtStatus = "Lohn#Lohnarchiv#UebersichtStatus";

        /// <summary>
        /// Berechtigung #Lohnarchiv#UebersichtStatus#A1
        /// </summary>
        public const string UebersichtStatusA1 = "Lohn#Lohnarchiv#UebersichtStatus#A1";

        /// <summary>
        /// Berechtigung #Lohnarchiv#UebersichtStatus#eAU
        /// </summary>
        public const string UebersichtStatusEau = "Lohn#Lohnarchiv#UebersichtStatus#eAU";

        /// <summary>
        /// Berechtigung #Lohnarchiv#UebersichtStatus#Onboarding
        /// </summary>
        public const string UebersichtStatusOnboarding = "Lohn#Lohnarchiv#UebersichtStatus#Onboarding";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Unternehmensstammdaten
        /// </summary>
        public const string Unternehmensstammdaten = "Lohn#Lohnarchiv#Unternehmensstammdaten";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Unternehmensstammdaten#Schreiben
        /// </summary>
        public const string UnternehmensstammdatenSchreiben = "Lohn#Lohnarchiv#Unternehmensstammdaten#Schreiben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Unterschriftsmappe
        /// </summary>
        public const string Unterschriftsmappe = "Lohn#Lohnarchiv#Unterschriftsmappe";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Unterschriftsmappe#Schreiben
        /// </summary>
        public const string UnterschriftsmappeSchreiben = "Lohn#Lohnarchiv#Unterschriftsmappe#Schreiben";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Zahlungen
        /// </summary>
        public const string Zahlungen = "Lohn#Lohnarchiv#Zahlungen";
        /// <summary>
        /// Berechtigung #Lohnarchiv#Zahlungen#Loeschen
        /// </summary>
        public const string ZahlungenLoeschen = "Lohn#Lohnarchiv#Zahlungen#Loeschen";

        /// <summary>
        /// Berechtigung #Lohnarchiv#Zahlungen#Schreiben
        /// </summary>
        public const string ZahlungenSchreiben = "Lohn#Lohnarchiv#Zahlungen#Schreiben";

        /// <summary>
        /// Access key for the absence evaluation under a "Zeiterfassung" segment of the payroll
        /// archive. It is the only key in this class under that segment. It is a sibling branch,
        /// not below Fehlzeiten, so Fehlzeiten rights do not cover it through the path.
        /// </summary>
        public const string ZeiterfassungAuswertungFehlzeiten = "Lohn#Lohnarchiv#Zeiterfassung#AuswertungFehlzeiten";

    }
}
