namespace privoRo.Lohn
{
    /// <summary>
    /// Grouping fields of an employee used for payroll evaluations; each group has a text name and
    /// a numeric key.
    /// </summary>
    public interface ITableLohnGruppierung
    {
        /// <summary>
        /// Mitarbeiternummer
        /// </summary>
        int Mitarbeiternummer { get; set; }

        /// <summary>
        /// Betriebliche Personalnummer
        /// </summary>
        string BetrieblichePersonalnummer { get; set; }

        /// <summary>
        /// Familienname des Mitarbeiters
        /// </summary>
        string Familienname { get; set; }

        /// <summary>
        /// Vorname des Mitarbeiters
        /// </summary>
        string Vorname { get; set; }

        /// <summary>
        /// Bezeichnung der disziplinarischen Unterstellung
        /// </summary>
        string Abteilung { get; set; }

        /// <summary>
        /// Bezeichnung der Mitarbeitergruppe
        /// </summary>
        string Mitarbeitergruppe { get; set; }

        /// <summary>
        /// freie Gruppenbezeichnung 1
        /// </summary>
        string IndividuelleGruppenbezeichnung1 { get; set; }

        /// <summary>
        /// freie Gruppenbezeichnung 2
        /// </summary>
        string IndividuelleGruppenbezeichnung2 { get; set; }

        /// <summary>
        /// numerischer Wert der Mitarbeitergruppe
        /// </summary>
        int Mitarbeitergruppennnummer { get; set; }

        /// <summary>
        /// Tabellenschlüssel der Abteilung
        /// </summary>
        string Abteilungsnummer { get; set; }

        /// <summary>
        /// numerischer Wert der freien Gruppenbezeichnung 1
        /// </summary>
        int IndividuelleGruppennummer1 { get; set; }

        /// <summary>
        /// numerischer Wert der freien Gruppenbezeichnung 2
        /// </summary>
        int IndividuelleGruppennummer2 { get; set; }
    }
}
