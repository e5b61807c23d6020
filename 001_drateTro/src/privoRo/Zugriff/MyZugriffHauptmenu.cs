#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Alle vorhandenen Klassen für die SMZugriffHelper.
    /// </summary>
    public static class MyZugriffHauptmenu
    {
        /// <summary>
        /// Gesamtberechtigung #Hauptmenü
        /// </summary>
        public const string All = "Hauptmenü";

        /// <summary>
        /// Berechtigung #Hauptmenü#Anleitungen
        /// </summary>
        public const string Anleitungen = "Hauptmenü#Anleitungen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Betriebspruefung
        /// </summary>
        public const string Betriebspruefung = "Hauptmenü#Betriebspruefung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Datenabgleich
        /// </summary>
        public const string Datenabgleich = "Hauptmenü#Datenabgleich";

        /// <summary>
        /// Berechtigung #Hauptmenü#Debug
        /// </summary>
        public const string Debug = "Hauptmenü#Debug";

        /// <summary>
        /// Berechtigung #Hauptmenü#Debug#ListLabel
        /// </summary>
        public const string DebugListLabel = "Hauptmenü#Debug#ListLabel";

        /// <summary>
        /// Berechtigung #Hauptmenü#Einstellungen
        /// </summary>
        public const string Einstellungen = "Hauptmenü#Einstellungen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Extras
        /// </summary>
        public const string Extras = "Hauptmenü#Extras";

        /// <summary>
        /// Berechtigung #Hauptmenü#Extras#Benutzereinstellungen
        /// </summary>
        public const string ExtrasBenutzereinstellungen = "Hauptmenü#Extras#Benutzereinstellungen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Finanzbuchhaltung
        /// </summary>
        public const string Finanzbuchhaltung = "Hauptmenü#Finanzbuchhaltung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Global
        /// </summary>
        public const string Global = "Hauptmenü#Global";

        /// <summary>
        /// Berechtigung #Hauptmenü#Global#Dokumente
        /// </summary>
        public const string GlobalDokumente = "Hauptmenü#Global#Dokumente";

        /// <summary>
        /// Berechtigung #Hauptmenü#Global#ListLabel
        /// </summary>
        public const string GlobalListLabel = "Hauptmenü#Global#ListLabel";

        /// <summary>
        /// Berechtigung #Hauptmenü#Lohnarchiv
        /// </summary>
        public const string Lohnarchiv = "Hauptmenü#Lohnarchiv";

        /// <summary>
        /// Berechtigung #Hauptmenü#Lohnauswertungen
        /// </summary>
        public const string Lohnauswertungen = "Hauptmenü#Lohnauswertungen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Lohnauswertungen#Beta
        /// </summary>
        public const string LohnauswertungenBeta = "Hauptmenü#Lohnauswertungen#Beta";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal
        /// </summary>
        public const string Mitarbeiterportal = "Hauptmenü#Mitarbeiterportal";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#A1Bescheinigung
        /// </summary>
        public const string MitarbeiterportalA1Bescheinigung = "Hauptmenü#Mitarbeiterportal#A1Bescheinigung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Arbeitsunfaehigkeit
        /// </summary>
        public const string MitarbeiterportalArbeitsunfaehigkeit = "Hauptmenü#Mitarbeiterportal#Arbeitsunfaehigkeit";

        /// <summary>
        /// Access key for the superior's view of incapacity reports in the employee portal.
        /// "ArbeitsunfaehigkeitVorgesetzter" is its own segment beside "Arbeitsunfaehigkeit", not a
        /// level below it. Granting MitarbeiterportalArbeitsunfaehigkeit therefore does not, by the
        /// path alone, cover this key. Keep the text exactly as written, because grants stored for
        /// users are compared against it.
        /// </summary>
        public const string MitarbeiterportalArbeitsunfaehigkeitVorgesetzter = "Hauptmenü#Mitarbeiterportal#ArbeitsunfaehigkeitVorgesetzter";

        /// <summary>
        /// Child of MitarbeiterportalArbeitsunfaehigkeitVorgesetzter. It sits one level below the
        /// superior's view, under "#GesundMelden", so its path always begins with that parent key
        /// followed by "#". Renaming the parent segment means changing this key too, or the two
        /// drift apart in the hierarchy.
        /// </summary>
        public const string MitarbeiterportalArbeitsunfaehigkeitVorgesetzterGesundMelden = "Hauptmenü#Mitarbeiterportal#ArbeitsunfaehigkeitVorgesetzter#GesundMelden";
        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Aufgaben
        /// </summary>
        public const string MitarbeiterportalAufgaben = "Hauptmenü#Mitarbeiterportal#Aufgaben";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Aufgaben#FreieAufgabeErstellen
        /// </summary>
        public const string MitarbeiterportalAufgabenFreieAufgabeErstellen = "Hauptmenü#Mitarbeiterportal#Aufgaben#FreieAufgabeErstellen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Personalakte
        /// </summary>
        public const string MitarbeiterportalPersonalakte = "Hauptmenü#Mitarbeiterportal#Personalakte";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Posteingang
        /// </summary>
        public const string MitarbeiterportalPosteingang = "Hauptmenü#Mitarbeiterportal#Posteingang";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Reisekosten
        /// </summary>
        public const string MitarbeiterportalReisekosten = "Hauptmenü#Mitarbeiterportal#Reisekosten";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Stammdaten
        /// </summary>
        public const string MitarbeiterportalStammdaten = "Hauptmenü#Mitarbeiterportal#Stammdaten";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenA1Bescheinigung
        /// </summary>
        public const string MitarbeiterportalStammdatenA1Bescheinigung = "Hauptmenü#Mitarbeiterportal#StammdatenA1Bescheinigung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenAdresse
        /// </summary>
        public const string MitarbeiterportalStammdatenAdresse = "Hauptmenü#Mitarbeiterportal#StammdatenAdresse";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenBankverbindung
        /// </summary>
        public const string MitarbeiterportalStammdatenBankverbindung = "Hauptmenü#Mitarbeiterportal#StammdatenBankverbindung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenErsterfassung
        /// </summary>
        public const string MitarbeiterportalStammdatenErsterfassung = "Hauptmenü#Mitarbeiterportal#StammdatenErsterfassung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenKinder
        /// </summary>
        public const string MitarbeiterportalStammdatenKinder = "Hauptmenü#Mitarbeiterportal#StammdatenKinder";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenKommunikationsdaten
        /// </summary>
        public const string MitarbeiterportalStammdatenKommunikationsdaten = "Hauptmenü#Mitarbeiterportal#StammdatenKommunikationsdaten";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenKrankenkasse
        /// </summary>
        public const string MitarbeiterportalStammdatenKrankenkasse = "Hauptmenü#Mitarbeiterportal#StammdatenKrankenkasse";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenArbeitszeit
        /// </summary>
        public const string MitarbeiterportalStammdatenArbeitszeit = "Hauptmenü#Mitarbeiterportal#StammdatenArbeitszeit";

        /// <summary>
        /// Access key for the emergency contact section of the employee master data in the portal.
        /// Like the other StammdatenX keys, it is a flat segment directly under Mitarbeiterportal,
        /// not nested below MitarbeiterportalStammdaten. Existing grants match on this exact text,
        /// so a rename silently revokes it.
        /// </summary>
        public const string MitarbeiterportalStammdatenNotfallkontakt = "Hauptmenü#Mitarbeiterportal#StammdatenNotfallkontakt";
        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#StammdatenBenutzerdefiniert
        /// </summary>
        public const string MitarbeiterportalStammdatenBenutzerdefiniert = "Hauptmenü#Mitarbeiterportal#StammdatenBenutzerdefiniert";

        /// <summary>
        /// Berechtigung #Hauptmenü#Mitarbeiterportal#Urlaubsantrag
        /// </summary>
        public const string MitarbeiterportalUrlaubsantrag = "Hauptmenü#Mitarbeiterportal#Urlaubsantrag";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung
        /// </summary>
        public const string Monatserfassung = "Hauptmenü#Monatserfassung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Mobile
        /// </summary>
        public const string MonatserfassungMobile = "Hauptmenü#Monatserfassung#Mobile";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Mobile#DokumentScannen
        /// </summary>
        public const string MonatserfassungMobileDokumentScannen = "Hauptmenü#Monatserfassung#Mobile#DokumentScannen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Mobile#Notizen
        /// </summary>
        public const string MonatserfassungMobileNotizen = "Hauptmenü#Monatserfassung#Mobile#Notizen";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Mobile#NeuanlageEinfach
        /// </summary>
        public const string MonatserfassungMobileNeuanlageEinfach = "Hauptmenü#Monatserfassung#Mobile#NeuanlageEinfach";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Mobile#WiedereintrittEinfach
        /// </summary>
        public const string MonatserfassungMobileWiedereintrittEinfach = "Hauptmenü#Monatserfassung#Mobile#WiedereintrittEinfach";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Mobile#MonatsdatenFreigeben
        /// </summary>
        public const string MonatserfassungMobileMonatsdatenFreigeben = "Hauptmenü#Monatserfassung#Mobile#MonatsdatenFreigeben";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Monatserfassung2026
        /// </summary>
        public const string MonatserfassungMonatserfassung2026 = "Hauptmenü#Monatserfassung#Monatserfassung2026";

        /// <summary>
        /// Berechtigung #Hauptmenü#Monatserfassung#Beta
        /// </summary>
        public const string MonatserfassungBeta = "Hauptmenü#Monatserfassung#Beta";

        /// <summary>
        /// Berechtigung #Hauptmenü#PasswortAendern
        /// </summary>
        public const string PasswortAendern = "Hauptmenü#PasswortAendern";

        /// <summary>
        /// Berechtigung #Hauptmenü#Planung
        /// </summary>
        public const string Planung = "Hauptmenü#Planung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Planung#Gehaltsplanung
        /// </summary>
        public const string PlanungGehaltsplanung = "Hauptmenü#Planung#Gehaltsplanung";

        /// <summary>
        /// Berechtigung #Hauptmenü#Personalakte
        /// </summary>
        public const string Personalakte = "Hauptmenü#Personalakte";

        /// <summary>
        /// Berechtigung #Hauptmenü#Posteingang
        /// </summary>
        public const string Posteingang = "Hauptmenü#Posteingang";

        /// <summary>
        /// Berechtigung #Hauptmenü#Posteingang#Schreiben
        /// </summary>
        public const string PosteingangSchreiben = "Hauptmenü#Posteingang#Schreiben";

        /// <summary>
        /// Berechtigung #Hauptmenü#Reisekosten
        /// </summary>
        public const string Reisekosten = "Hauptmenü#Reisekosten";

        /// <summary>
        /// The constant name has no Mitarbeiterportal prefix, but the key lives under
        /// "Hauptmenü#Mitarbeiterportal". Grants on that portal branch apply to it, not grants on a
        /// top-level "Hauptmenü#Toroeffner". Keep the path as is, even if the name looks top-level.
        /// </summary>
        public const string Toroeffner = "Hauptmenü#Mitarbeiterportal#Toroeffner";

        /// <summary>
        /// Child of Toroeffner under "#AlleFunktionen". Its text must keep Toroeffner's full path
        /// as its prefix so that it stays inside the same branch.
        /// </summary>
        public const string ToroeffnerAlleFunktionen = "Hauptmenü#Mitarbeiterportal#Toroeffner#AlleFunktionen";

        /// <summary>
        /// Top-level entry directly under Hauptmenü. It is not under the Personalakte branch, so
        /// Personalakte rights do not reach it through the path.
        /// </summary>
        public const string UebernahmePersonalakte = "Hauptmenü#UebernahmePersonalakte";

        /// <summary>
        /// Top-level key directly under Hauptmenü. It is a sibling of Finanzbuchhaltung, not a
        /// child of it, so granting Finanzbuchhaltung does not imply this key by path.
        /// </summary>
        public const string FibuExport = "Hauptmenü#FibuExport";

        /// <summary>
        /// Top-level key directly under Hauptmenü, next to FibuExport. It is a separate entry, not
        /// nested below FibuExport or Finanzbuchhaltung.
        /// </summary>
        public const string FibuInfor = "Hauptmenü#FibuInfor";
        /// <summary>
        /// Mitarbeiterportal - Zeiterfassung (ERP-365 / Gfos).
        /// </summary>
        public const string ZeiterfassungGfos = "Hauptmenü#Mitarbeiterportal#Zeiterfassung#Gfos";

        /// <summary>
        /// Mitarbeiterportal – Zeiterfassung nur bei Gfos aktiv; ohne diese Berechtigung nur Reisekosten.
        /// </summary>
        public const string ZeiterfassungGfosStattReisekosten = "Hauptmenü#Mitarbeiterportal#Zeiterfassung#GfosStattReisekosten";
    }
}
