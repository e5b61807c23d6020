/*
 * Code-behind for the release and status section, which only loads its XAML and binds it to the
 * shared edit model.
 */
using drateTro.LohnLohnarchivModel;
using System.Windows;

namespace drateTro.LohnLohnarchivPages.Betriebsveranstaltung;

/// <summary>
/// Section 4: Freigabe / Status der Betriebsveranstaltung.
/// </summary>
public partial class BetriebsveranstaltungSectionFreigabe
{
    public BetriebsveranstaltungSectionFreigabe(ModelLohnarchivBetriebsveranstaltungEdit model)
    {
        InitializeComponent();
        DataContext = model;
    }
}
