#pragma warning disable CS1572 // XML-Kommentar ungültig: Parameter hat kein passendes Param-Tag

namespace privoRo.Zugriff
{
    /// <summary>
    /// Alle vorhandenen Klassen für die SMZugriffHelper.
    /// </summary>
    public static class MyZugriffFibu
    {
        /// <summary>
        /// Gesamtberechtigung #Fibu
        /// </summary>
        public const string All = "Lohn#Fibu";

        /// <summary>
        /// Berechtigung Lohn#Fibu#Buchungsliste
        /// </summary>
        public const string Buchungsliste = "Lohn#Fibu#Buchungsliste";

        /// <summary>
        /// Berechtigung Lohn#Fibu#SplitBuchungen
        /// </summary>
        public const string SplitBuchungen = "Lohn#Fibu#SplitBuchungen";

        /// <summary>
        /// Berechtigung Lohn#Fibu#SplitBuchungen#Schreiben
        /// </summary>
        public const string SplitBuchungenSchreiben = "Lohn#Fibu#SplitBuchungen#Schreiben";

    }
}
