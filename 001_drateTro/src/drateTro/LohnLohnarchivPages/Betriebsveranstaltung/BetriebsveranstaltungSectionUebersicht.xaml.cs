using drateTro.LohnLohnarchivModel;
using System;
using System.Windows;

namespace drateTro.LohnLohnarchivPages.Betriebsveranstaltung;

/// <summary>
/// Section 0: Zusammenfassende Übersicht.
/// </summary>
public partial class BetriebsveranstaltungSectionUebersicht
{
    public BetriebsveranstaltungSectionUebersicht(ModelLohnarchivBetriebsveranstaltungEdit model)
    {
        InitializeComponent();
        DataContext = model;
    }

    /// <summary>
    /// Wird ausgelöst, wenn aus der Übersicht eine Section bearbeitet werden soll (Index der Section).
    /// </summary>
    public event Action<int>? NavigateRequested;

    /// <summary>
    /// Öffnet die Eckdaten-Section (Section 1 "Eckdaten").
    /// </summary>
    private void OnEckdatenBearbeitenClick(object sender, RoutedEventArgs e)
    {
        // The numbers raised here follow the section order 1 Eckdaten, 2 Teilnehmer, 3 Belege, 4
        // Status. Index 0 is this overview and is never raised. Renumbering a section requires
        // changing these values to match.
        NavigateRequested?.Invoke(1);
    }

    /// <summary>
    /// Öffnet die Teilnehmer-Section (Section 2 "Teilnehmer").
    /// </summary>
    private void OnTeilnehmerBearbeitenClick(object sender, RoutedEventArgs e)
    {
        NavigateRequested?.Invoke(2);
    }

    /// <summary>
    /// Öffnet die Belege-Section (Section 3 "Belege").
    /// </summary>
    private void OnBelegeBearbeitenClick(object sender, RoutedEventArgs e)
    {
        NavigateRequested?.Invoke(3);
    }

    /// <summary>
    /// Öffnet die Status-Section (Section 4 "Status").
    /// </summary>
    private void OnStatusBearbeitenClick(object sender, RoutedEventArgs e)
    {
        NavigateRequested?.Invoke(4);
    }
}
