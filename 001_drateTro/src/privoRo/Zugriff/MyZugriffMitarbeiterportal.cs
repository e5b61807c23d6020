#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Alle vorhandenen Zugriffsberechtigungen fürs Mitarbeiterportal.
    /// </summary>
    public static class MyZugriffMitarbeiterportal
    {
        /// <summary>
        /// Gesamtberechtigung Lohn#Mitarbeiterportal
        /// </summary>
        public const string All = "Lohn#Mitarbeiterportal";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#A1Bescheinigung
        /// </summary>
        public const string A1Bescheinigung = "Lohn#Mitarbeiterportal#A1Bescheinigung";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Arbeitsunfaehigkeit
        /// </summary>
        public const string Arbeitsunfaehigkeit = "Lohn#Mitarbeiterportal#Arbeitsunfaehigkeit";

        /// <summary>
        /// BETA – Arbeitsunfähigkeit / Vorgesetztenansicht (zusätzlich zu <see cref="Arbeitsunfaehigkeit"/>; siehe Zugriffsregister #Hauptmenü#Mitarbeiterportal#ArbeitsunfaehigkeitBeta).
        /// </summary>
        public const string ArbeitsunfaehigkeitBeta = "Hauptmenü#Mitarbeiterportal#ArbeitsunfaehigkeitBeta";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#DokumentePosteingang
        /// </summary>
        public const string DokumentePosteingang = "Lohn#Mitarbeiterportal#DokumentePosteingang";

        /// <summary>
        /// Berechtigung um einen MA auszuwählen der in der Mitarbeiterübersicht nicht angezeigt wird.
        /// </summary>
        public const string DokumentePosteingangMitarbeiterAuswaehlen = "Lohn#Mitarbeiterportal#DokumentePosteingang#MitarbeiterAuwaehlen";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#DokumentePosteingang#Schreiben
        /// </summary>
        public const string DokumentePosteingangSchreiben = "Lohn#Mitarbeiterportal#DokumentePosteingang#Schreiben";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten
        /// </summary>
        public const string Fehlzeiten = "Lohn#Mitarbeiterportal#Fehlzeiten";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Antraege
        /// </summary>
        public const string FehlzeitenAntraege = "Lohn#Mitarbeiterportal#Fehlzeiten#Antraege";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Antraege#Schreiben
        /// </summary>
        public const string FehlzeitenAntraegeSchreiben = "Lohn#Mitarbeiterportal#Fehlzeiten#Antraege#Schreiben";

        /// <summary>
        /// Alle offenen Anträge zu allen MA sehen und bearbeiten.
        /// </summary>
        public const string FehlzeitenAntraegeMitarbeiteruebersicht = "Lohn#Mitarbeiterportal#Fehlzeiten#Antraege#Mitarbeiteruebersicht";


        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Budget
        /// </summary>
        public const string FehlzeitenBudget = "Lohn#Mitarbeiterportal#Fehlzeiten#Budget";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Budget#Schreiben
        /// </summary>
        public const string FehlzeitenBudgetSchreiben = "Lohn#Mitarbeiterportal#Fehlzeiten#Budget#Schreiben";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Budget#Mitarbeiteruebersicht
        /// </summary>
        public const string FehlzeitenBudgetMitarbeiteruebersicht = "Lohn#Mitarbeiterportal#Fehlzeiten#Budget#Mitarbeiteruebersicht";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Kalender
        /// </summary>
        public const string FehlzeitenKalender = "Lohn#Mitarbeiterportal#Fehlzeiten#Kalender";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Kalender#Schreiben
        /// </summary>
        public const string FehlzeitenKalenderSchreiben = "Lohn#Mitarbeiterportal#Fehlzeiten#Kalender#Schreiben";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#Kalender#Mitarbeiteruebersicht
        /// </summary>
        public const string FehlzeitenKalenderMitarbeiteruebersicht = "Lohn#Mitarbeiterportal#Fehlzeiten#Kalender#Mitarbeiteruebersicht";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#FehlzeitBeantragen
        /// </summary>
        public const string FehlzeitenFehlzeitBeantragen = "Lohn#Mitarbeiterportal#Fehlzeiten#FehlzeitBeantragen";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Fehlzeiten#FehlzeitBeantragen#Schreiben
        /// </summary>
        public const string FehlzeitenFehlzeitBeantragenSchreiben = "Lohn#Mitarbeiterportal#Fehlzeiten#FehlzeitBeantragen#Schreiben";

        /// <summary>
        /// Berechtigung um den Kalender zu sehen
        /// </summary>
        public const string Kalender = "Lohn#Mitarbeiterportal#Kalender";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Monatskalender
        /// </summary>
        public const string Monatskalender = "Lohn#Mitarbeiterportal#Monatskalender";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Monatskalender#Schreiben
        /// </summary>
        public const string MonatskalenderSchreiben = "Lohn#Mitarbeiterportal#Monatskalender#Schreiben";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Reisekosten
        /// </summary>
        public const string Reisekosten = "Lohn#Mitarbeiterportal#Reisekosten";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Reisekosten#Neu
        /// </summary>
        public const string ReisekostenNeu = "Lohn#Mitarbeiterportal#Reisekosten#Neu";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Reisekosten#Neu#Assistent
        /// </summary>
        public const string ReisekostenNeuAssistent = "Lohn#Mitarbeiterportal#Reisekosten#Neu#Assistent";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Reisekosten#Neu#Ausgabenbeleg
        /// </summary>
        public const string ReisekostenNeuAusgabenbeleg = "Lohn#Mitarbeiterportal#Reisekosten#Neu#Ausgabenbeleg";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Reisekosten#Neu#Direkterfassung
        /// </summary>
        public const string ReisekostenNeuDirekterfassung = "Lohn#Mitarbeiterportal#Reisekosten#Neu#Direkterfassung";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Reisekosten#Neu#Fahrtkostenerstattung
        /// </summary>
        public const string ReisekostenNeuFahrtkostenerstattung = "Lohn#Mitarbeiterportal#Reisekosten#Neu#Fahrtkostenerstattung";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#Personalakte
        /// </summary>
        public const string Personalakte = "Lohn#Mitarbeiterportal#Personalakte";

        /// <summary>
        /// Zeiterfassung (ERP-365 / Gfos) – Schreibrecht und Navigation.
        /// </summary>
        public const string ZeiterfassungGfos = "Lohn#Mitarbeiterportal#ZeiterfassungGfos";

        /// <summary>
        /// Berechtigung Lohn#Mitarbeiterportal#ZeiterfassungGfos#Antraege
        /// </summary>
        public const string ZeiterfassungGfosAntraege = "Lohn#Mitarbeiterportal#ZeiterfassungGfos#Antraege";

    }

}
