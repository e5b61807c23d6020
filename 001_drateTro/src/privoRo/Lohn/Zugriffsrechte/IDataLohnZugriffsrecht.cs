/*
 * Describes one access entry, keyed by role number plus a running number, that grants one access
 * level.
 */
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Zugriffsrechte;

public interface IDataLohnZugriffsrecht
{
    // Primärschlüssel
    int Rollennummer { get; set; }
    int ZugriffsrechtLfdNr { get; set; }

    // Beschreibung
    eZugriff Zugriff { get; set; }
}
