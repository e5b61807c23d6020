/*
 * Describes one shift of a time-tracking day as settable values: shift start and end, a booking
 * window, core time, target time, a short-time work percentage and three break slots.
 */
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Zeiterfassung;

public interface IZeiterfassungSchicht
{
    int FkZeiterfassungBerechnungsparametergruppeTagLfdNr { get; set; }
    eArtZeiterfassungSchicht ArtSchicht { get; set; }
    decimal BuchungserlaubnisBis { get; set; }
    decimal BuchungserlaubnisVon { get; set; }
    decimal KernzeitBeginn { get; set; }
    decimal KernzeitEnde { get; set; }
    /// <summary>
    /// Breaks are three fixed numbered slots, each with its own kind, so a shift holds at most
    /// three.
    /// </summary>
    eArtZeiterfassungPause Pause1Art { get; set; }
    decimal Pause1Beginn { get; set; }
    decimal Pause1Ende { get; set; }
    eArtZeiterfassungPause Pause2Art { get; set; }
    decimal Pause2Beginn { get; set; }
    decimal Pause2Ende { get; set; }
    eArtZeiterfassungPause Pause3Art { get; set; }
    decimal Pause3Beginn { get; set; }
    decimal Pause3Ende { get; set; }
    decimal SchichtBeginn { get; set; }
    decimal SchichtEnde { get; set; }
    decimal Sollzeit { get; set; }
    decimal ProzentKurzarbeit { get; set; }
}
