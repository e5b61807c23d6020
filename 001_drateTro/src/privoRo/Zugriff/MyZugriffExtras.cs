#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Alle vorhandenen Klassen für die SMZugriffHelper.
    /// </summary>
    public static class MyZugriffExtras
    {
        /// <summary>
        /// Gesamtberechtigung #Extras
        /// </summary>
        public const string All = "Lohn#Extras";

        /// <summary>
        /// Berechtigung #Extras#Benutzereinstellungen
        /// </summary>
        public const string Benutzereinstellungen = "Lohn#Extras#Benutzereinstellungen";

        /// <summary>
        /// Berechtigung #Extras#Benutzereinstellungen#Schreiben
        /// </summary>
        public const string BenutzereinstellungenSchreiben = "Lohn#Extras#Benutzereinstellungen#Schreiben";

    }
}
