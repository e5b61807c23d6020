using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    /// <summary>
    /// Each property holds the selected rows for one filter dimension; the Gruppe lists 1 to 10
    /// exceed the two individual group names in ITableLohnGruppierung. Whether an empty or null
    /// list means no filter is decided by the implementing code.
    /// </summary>
    public interface ILohnAuswertungFilter
    {
        /// <summary>
        /// Filterliste für die Zugehörigkeitstatus
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterStatusMitarbeiter { get; set; }

        /// <summary>
        /// Filterliste für die Mitarbeiter
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterMitarbeiter { get; set; }

        /// <summary>
        /// Filterliste für die Betriebe
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterBetriebe { get; set; }

        /// <summary>
        /// Filterliste für die Abteilungen
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterAbteilungen { get; set; }

        /// <summary>
        /// Filterliste für die Mitarbeitergruppen
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterMitarbeitergruppen { get; set; }

        /// <summary>
        /// Filterliste für die Kostenstellen
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterKostenstellen { get; set; }

        /// <summary>
        /// Filterliste für das Geschlecht
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGeschlecht { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 1
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe1 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 2
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe2 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 3
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe3 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 4
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe4 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 5
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe5 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 6
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe6 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 7
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe7 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 8
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe8 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 9
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe9 { get; set; }

        /// <summary>
        /// Filterliste für die individuelle Mitarbeitergruppenbezeichnungen 10
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe10 { get; set; }

        /// <summary>
        /// Filterliste für die Fibu-Gruppe (nur Zuordnung)
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterFibugruppe { get; set; }

        /// <summary>
        /// Filterliste für die Kostenträger
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterKostentraeger { get; set; }

        /// <summary>
        /// Filterliste für den Beschäftigungsbetrieb
        /// </summary>
        List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterBeschaeftigungsbetrieb { get; set; }
    }
}
