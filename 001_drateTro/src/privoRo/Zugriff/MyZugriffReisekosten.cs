#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Reisekosten‑Assistent, Berechnung und Quittungserfassung (EditReisekostenView).
    /// </summary>
    public static class MyZugriffReisekosten
    {
        /// <summary>
        /// Berechtigung Lohn#Reisekosten
        /// </summary>
        public const string All = "Lohn#Reisekosten";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#Dashboard
        /// </summary>
        public const string Dashboard = "Lohn#Reisekosten#Dashboard";

        /// <summary>
        /// Berechtigung Dashboard-Tab "Alle".
        /// </summary>
        public const string DashboardAlles = "Lohn#Reisekosten#Dashboard#Alles";

        /// <summary>
        /// Berechtigung Dashboard-Tab "Ausgezahlt".
        /// </summary>
        public const string DashboardAusgezahlt = "Lohn#Reisekosten#Dashboard#Ausgezahlt";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#Neu
        /// </summary>
        public const string Neu = "Lohn#Reisekosten#Neu";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#Neu#Assistent
        /// </summary>
        public const string NeuAssistent = "Lohn#Reisekosten#Neu#Assistent";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#Neu#Ausgabenbeleg
        /// </summary>
        public const string NeuAusgabenbeleg = "Lohn#Reisekosten#Neu#Ausgabenbeleg";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#Neu#Direkterfassung
        /// </summary>
        public const string NeuDirekterfassung = "Lohn#Reisekosten#Neu#Direkterfassung";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#Neu#Fahrtkostenerstattung
        /// </summary>
        public const string NeuFahrtkostenerstattung = "Lohn#Reisekosten#Neu#Fahrtkostenerstattung";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#ReisekostenUserFestschreiben
        /// </summary>
        public const string ReisekostenUserFestschreiben = "Lohn#Reisekosten#ReisekostenUserFestschreiben";
        
        /// <summary>
        /// Berechtigung Lohn#Reisekosten#ReisekostenUserFestschreibenUndo
        /// </summary>
        public const string ReisekostenUserFestschreibenUndo = "Lohn#Reisekosten#ReisekostenUserFestschreibenUndo";

        /// <summary>
        /// Berechtigung Lohn#Reisekosten#ReisekostenUserFreigeben
        /// </summary>
        public const string ReisekostenUserFreigeben = "Lohn#Reisekosten#ReisekostenUserFreigeben";
        
        /// <summary>
        /// Berechtigung Lohn#Reisekosten#ReisekostenUserFreigebenUndo
        /// </summary>
        public const string ReisekostenUserFreigebenUndo = "Lohn#Reisekosten#ReisekostenUserFreigebenUndo";
        
        /// <summary>
        /// Markierung für ReiseUser Check
        /// </summary>
        public const string ReiseUserCheck = "Lohn#Reisekosten#ReiseUserCheck";

        /// <summary>
        /// Markierung für ReiseUser Read
        /// </summary>
        public const string ReiseUserRead = "Lohn#Reisekosten#ReiseUserRead";

        /// <summary>
        /// Markierung für ReiseUser Write
        /// </summary>
        public const string ReiseUserWrite = "Lohn#Reisekosten#ReiseUserWrite";
    }
}
