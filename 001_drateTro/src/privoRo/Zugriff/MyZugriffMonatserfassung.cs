#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Alle vorhandenen Klassen für die SMZugriffHelper.
    /// </summary>
    public static class MyZugriffMonatserfassung
    {
        /// <summary>
        /// Gesamtberechtigung
        /// </summary>
        public const string All = "Lohn#Monatserfassung";

        /// <summary>
        /// Berechtigung #Monatserfassung#Arbeitsunfaehigkeit
        /// </summary>
        public const string Arbeitsunfaehigkeit = "Lohn#Monatserfassung#Arbeitsunfaehigkeit";

        /// <summary>
        /// Berechtigung #Monatserfassung#Arbeitsunfaehigkeit#Schreiben
        /// </summary>
        public const string ArbeitsunfaehigkeitSchreiben = "Lohn#Monatserfassung#Arbeitsunfaehigkeit#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main
        /// </summary>
        public const string Main = "Lohn#Monatserfassung#Main";

        /// <summary>
        /// Berechtigung #Monatserfassung#Auditor
        /// </summary>
        public const string MainAuditor = "Lohn#Monatserfassung#Auditor";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Betrieb
        /// </summary>
        public const string MainBetrieb = "Lohn#Monatserfassung#Main#Betrieb";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Betrieb#Dokumente
        /// </summary>
        public const string MainBetriebDokumente = "Lohn#Monatserfassung#Main#Betrieb#Dokumente";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Betrieb#Dokumente#Schreiben
        /// </summary>
        public const string MainBetriebDokumenteSchreiben = "Lohn#Monatserfassung#Main#Betrieb#Dokumente#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Betrieb#Notizen
        /// </summary>
        public const string MainBetriebNotizen = "Lohn#Monatserfassung#Main#Betrieb#Notizen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Betrieb#Notizen#Schreiben
        /// </summary>
        public const string MainBetriebNotizenSchreiben = "Lohn#Monatserfassung#Main#Betrieb#Notizen#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Drucken
        /// </summary>
        public const string MainDrucken = "Lohn#Monatserfassung#Main#Drucken";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Krankheit
        /// </summary>
        public const string MainKrankheit = "Lohn#Monatserfassung#Main#Krankheit";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuFestschreibung
        /// </summary>
        public const string MainMenuFestschreibung = "Lohn#Monatserfassung#Main#MenuFestschreibung";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuFestschreibung#Festschreiben
        /// </summary>
        public const string MainMenuFestschreibungFestschreiben = "Lohn#Monatserfassung#Main#MenuFestschreibung#Festschreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuFestschreibung#FestschreibungZuruecksetzen
        /// </summary>
        public const string MainMenuFestschreibungFestschreibungZuruecksetzen = "Lohn#Monatserfassung#Main#MenuFestschreibung#FestschreibungZuruecksetzen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuFestschreibung#Freigeben
        /// </summary>
        public const string MainMenuFestschreibungFreigeben = "Lohn#Monatserfassung#Main#MenuFestschreibung#Freigeben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuFestschreibung#FreigabeZuruecksetzen
        /// </summary>
        public const string MainMenuFestschreibungFreigabeZuruecksetzen = "Lohn#Monatserfassung#Main#MenuFestschreibung#FreigabeZuruecksetzen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuVerwaltung
        /// </summary>
        public const string MainMenuVerwaltung = "Lohn#Monatserfassung#Main#MenuVerwaltung";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuVerwaltung#MonatAnlegen
        /// </summary>
        public const string MainMenuVerwaltungMonatAnlegen = "Lohn#Monatserfassung#Main#MenuVerwaltung#MonatAnlegen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuVerwaltung#MonatLoeschen
        /// </summary>
        public const string MainMenuVerwaltungMonatLoeschen = "Lohn#Monatserfassung#Main#MenuVerwaltung#MonatLoeschen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuVerwaltung#MonatWechseln
        /// </summary>
        public const string MainMenuVerwaltungMonatWechseln = "Lohn#Monatserfassung#Main#MenuVerwaltung#MonatWechseln";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#MenuVerwaltung#VorlaufErzeugen
        /// </summary>
        public const string MainMenuVerwaltungVorlaufErzeugen = "Lohn#Monatserfassung#Main#MenuVerwaltung#VorlaufErzeugen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter
        /// </summary>
        public const string MainMitarbeiter = "Lohn#Monatserfassung#Main#Mitarbeiter";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Dokumente
        /// </summary>
        public const string MainMitarbeiterDokumente = "Lohn#Monatserfassung#Main#Mitarbeiter#Dokumente";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Dokumente#Schreiben
        /// </summary>
        public const string MainMitarbeiterDokumenteSchreiben = "Lohn#Monatserfassung#Main#Mitarbeiter#Dokumente#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Notizen
        /// </summary>
        public const string MainMitarbeiterNotizen = "Lohn#Monatserfassung#Main#Mitarbeiter#Notizen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Notizen#Schreiben
        /// </summary>
        public const string MainMitarbeiterNotizenSchreiben = "Lohn#Monatserfassung#Main#Mitarbeiter#Notizen#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Notizen#Sonderrechte
        /// </summary>
        public const string MainMitarbeiterNotizenSonderechte = "Lohn#Monatserfassung#Main#Mitarbeiter#Notizen#Sonderrechte";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Vorerfassung
        /// </summary>
        public const string MainMitarbeiterVorerfassung = "Lohn#Monatserfassung#Main#Mitarbeiter#Vorerfassung";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Vorerfassung#Schreiben
        /// </summary>
        public const string MainMitarbeiterVorerfassungSchreiben = "Lohn#Monatserfassung#Main#Mitarbeiter#Vorerfassung#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Kanzleifunktionen
        /// </summary>
        public const string MainMitarbeiterKanzleifunktionen = "Lohn#Monatserfassung#Main#Mitarbeiter#Kanzleifunktionen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Termine
        /// </summary>
        public const string MainMitarbeiterTermine = "Lohn#Monatserfassung#Main#Mitarbeiter#Termine";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiter#Termine#Schreiben
        /// </summary>
        public const string MainMitarbeiterTermineSchreiben = "Lohn#Monatserfassung#Main#Mitarbeiter#Termine#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiterstammdaten
        /// </summary>
        public const string MainMitarbeiterstammdaten = "Lohn#Monatserfassung#Main#Mitarbeiterstammdaten";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiterstammdaten#Neuanlage
        /// </summary>
        public const string MainMitarbeiterstammdatenNeuanlage = "Lohn#Monatserfassung#Main#Mitarbeiterstammdaten#Neuanlage";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiterstammdaten#Schreiben
        /// </summary>
        public const string MainMitarbeiterstammdatenSchreiben = "Lohn#Monatserfassung#Main#Mitarbeiterstammdaten#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Mitarbeiterstammdaten#Wiedereintritt
        /// </summary>
        public const string MainMitarbeiterstammdatenWiedereintritt = "Lohn#Monatserfassung#Main#Mitarbeiterstammdaten#Wiedereintritt";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Vorlauf
        /// </summary>
        public const string MainVorlauf = "Lohn#Monatserfassung#Main#Vorlauf";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Vorlauf#ArbeitszeitMitHistorie
        /// </summary>
        public const string MainVorlaufArbeitszeitMitHistorie = "Lohn#Monatserfassung#Main#Vorlauf#ArbeitszeitMitHistorie";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Vorlauf#ExportKanzleimitarbeiter
        /// </summary>
        public const string MainVorlaufExportKanzleimitarbeiter = "Lohn#Monatserfassung#Main#Vorlauf#ExportKanzleimitarbeiter";

        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Vorlauf#UebernahmeZeiterfassung
        /// </summary>
        public const string MainVorlaufUebernahmeZeiterfassung = "Lohn#Monatserfassung#Main#Vorlauf#UebernahmeZeiterfassung";

        /// <summary>
        /// Access key for taking over time tracking data from a file.
        /// "UebernahmeZeiterfassungFromFile" is a separate segment beside "UebernahmeZeiterfassung"
        /// under Vorlauf, not a child of it. Granting MainVorlaufUebernahmeZeiterfassung therefore
        /// does not imply this key by path; both must be granted on their own. Keep the text
        /// exactly as written, because user grants are matched against it.
        /// </summary>
        public const string MainVorlaufUebernahmeZeiterfassungFromFile = "Lohn#Monatserfassung#Main#Vorlauf#UebernahmeZeiterfassungFromFile";
        /// <summary>
        /// Berechtigung #Monatserfassung#Main#Zeitraum#Schreiben
        /// </summary>
        public const string MainZeitraumSchreiben = "Lohn#Monatserfassung#Main#Zeitraum#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Reisekosten
        /// </summary>
        public const string Reisekosten = "Lohn#Monatserfassung#Reisekosten";

        /// <summary>
        /// Berechtigung #Monatserfassung#Reisekosten#Vorlauf
        /// </summary>
        public const string ReisekostenVorlauf = "Lohn#Monatserfassung#Reisekosten#Vorlauf";

        /// <summary>
        /// Berechtigung #Monatserfassung#StammdatenBereinigen
        /// </summary>
        public const string StammdatenBereinigen = "Lohn#Monatserfassung#StammdatenBereinigen";

        /// <summary>
        /// Berechtigung Lohn#Tickets#Monatserfassung
        /// </summary>
        public const string Tickets = "Lohn#Tickets#Monatserfassung";

        /// <summary>
        /// Berechtigung Lohn#Tickets#Monatserfassung#Bescheinigungen
        /// </summary>
        public const string TicketsBescheinigungen = "Lohn#Tickets#Monatserfassung#Bescheinigungen";

        /// <summary>
        /// Berechtigung #Monatserfassung#Vorerfassung
        /// </summary>
        public const string Vorerfassung = "Lohn#Monatserfassung#Vorerfassung";

        /// <summary>
        /// Berechtigung #Monatserfassung#Vorerfassung#Schreiben
        /// </summary>
        public const string VorerfassungSchreiben = "Lohn#Monatserfassung#Vorerfassung#Schreiben";

        /// <summary>
        /// Berechtigung #Monatserfassung#Zeiterfassung
        /// </summary>
        public const string Zeiterfassung = "Lohn#Monatserfassung#Zeiterfassung";

        /// <summary>
        /// Berechtigung #Monatserfassung#Zeiterfassung#Schreiben
        /// </summary>
        public const string ZeiterfassungSchreiben = "Lohn#Monatserfassung#Zeiterfassung#Schreiben";
    }
}
