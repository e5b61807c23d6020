/*
 * Code-behind for the receipts section: it binds the grid to the shared edit model and hands its
 * add, remove and open actions to that model, keeping no list state of its own.
 */
using drateTro.LohnLohnarchivModel;
using drateTro.BridalorControls;
using privoRo.Lohn.Betriebsveranstaltung;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages.Betriebsveranstaltung;

/// <summary>
/// Section 3: Grid mit Belegen zum Archiv.
/// </summary>
public partial class BetriebsveranstaltungSectionBelege
{
    private readonly ModelLohnarchivBetriebsveranstaltungEdit _model;

    public BetriebsveranstaltungSectionBelege(ModelLohnarchivBetriebsveranstaltungEdit model)
    {
        _model = model;
        InitializeComponent();
        DataContext = _model;

        // Edit per Zeilenaktivierung
        GridBelege.RowActivated += GridBelege_RowActivated;
    }

    /// <summary>Hinzufügen-Button: fügt einen Beleg hinzu.</summary>
    private void OnAddBelegClick(object sender, RoutedEventArgs e)
    {
        _model.OnAddBeleg();
    }

    /// <summary>Entfernen-Button: entfernt ausgewählte Belege aus der Liste.</summary>
    private void OnClickRemoveBeleg(object sender, SelectionChangedEventArgs e)
    {
        // Only items that joined the selection in this change are removed; an empty AddedItems
        // does nothing and items that are not receipts are skipped.
        foreach (var added in e.AddedItems)
        {
            if (added is DataBridalorBetriebsveranstaltungBeleg beleg)
                _model.RemoveBeleg(beleg);
        }
    }

    private void GridBelege_RowActivated(object? sender, RowEventArgs e)
    {
        // A missing row, or a row whose item is not a receipt, is ignored.
        if (e.Row?.Item is DataBridalorBetriebsveranstaltungBeleg beleg)
            _model.OpenBelegEdit(beleg);
    }
}
