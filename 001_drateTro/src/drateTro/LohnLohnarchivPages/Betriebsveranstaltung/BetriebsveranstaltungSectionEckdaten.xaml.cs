using drateTro.LohnLohnarchivModel;
using System.Windows;

namespace drateTro.LohnLohnarchivPages.Betriebsveranstaltung;

/// <summary>
/// Section 1: Formular mit den Eckdaten der Betriebsveranstaltung.
/// </summary>
public partial class BetriebsveranstaltungSectionEckdaten
{
    public BetriebsveranstaltungSectionEckdaten(ModelLohnarchivBetriebsveranstaltungEdit model)
    {
        InitializeComponent();
        // This section has no handlers of its own. It only binds to the shared edit model.
        DataContext = model;
    }
}
