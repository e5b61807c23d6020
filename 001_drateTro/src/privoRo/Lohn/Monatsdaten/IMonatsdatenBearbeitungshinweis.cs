namespace privoRo.Lohn.Monatsdaten
{
    /// <summary>
    /// Editing state of a monthly data value: the string value, read-only flags and image names
    /// shown beside it.
    /// </summary>
    public interface IMonatsdatenBearbeitungshinweis
    {
        /// <summary>
        /// Der zu bearbeitende Wert
        /// </summary>
        string WertString { get; set; }

        /// <summary>
        /// Prüft, ob das Feld editierbar ist.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Prüft auf festgeschrieben.
        /// </summary>
        bool IsFestgeschrieben { get; }

        /// <summary>
        /// Prüft, ob Rolle zum Lesen berechtigt.
        /// </summary>
        bool IsZugriffReadOnly { get; }

        /// <summary>
        /// Der Dateiname des Sonderrechtimages
        /// </summary>
        string ImageNameSonderrecht { get; }

        /// <summary>
        /// Der Dateiname des Löschenimages
        /// </summary>
        string ImageDelete { get; }

        /// <summary>
        /// Das zu verwendende Image für den Feldstatus.
        /// </summary>
        string ImageNameFeldStatus { get; }
    }
}
