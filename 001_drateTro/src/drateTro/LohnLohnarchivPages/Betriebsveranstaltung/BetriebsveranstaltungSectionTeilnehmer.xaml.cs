/*
 * Code-behind for the participant section, which shows two editable grids, one for internal
 * employees and one for external persons, bound to the shared edit model. Each grid passes its add
 * actions, removals and finished row edits to matching model methods, so the model owns both
 * lists. Leaving a grid commits any pending edit, so the changed row reaches RowEditEnded and then
 * the model. Activating an external person's row opens its master-data editor.
 */
using drateTro.LohnLohnarchivModel;
using drateTro.BridalorControls;
using privoRo.Lohn.Betriebsveranstaltung;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages.Betriebsveranstaltung;

/// <summary>
/// Section 2: Grids mit den Teilnehmern zur Betriebsveranstaltung –
/// einmal eigene Mitarbeiter, einmal externe Personen.
/// </summary>
public partial class BetriebsveranstaltungSectionTeilnehmer
{
    private readonly ModelLohnarchivBetriebsveranstaltungEdit _model;

    public BetriebsveranstaltungSectionTeilnehmer(ModelLohnarchivBetriebsveranstaltungEdit model)
    {
        // _model is assigned before InitializeComponent so that handlers run while the XAML loads
        // already find the model.
        _model = model;
        InitializeComponent();
        DataContext = _model;

        // Edit-Commit für "Interne Mitarbeiter": beim Verlassen des Grids nachhalten
        GridInterneMitarbeiter.RowEditEnded += GridInterneMitarbeiter_RowEditEnded;
        // Without this commit, an edit still open when the user leaves the grid would not reach
        // UpdateInternerMitarbeiter.
        GridInterneMitarbeiter.LostFocus += (s, e) => GridInterneMitarbeiter.CommitEdit();

        // Edit-Commit für "Externe Personen"
        GridExternePersonen.RowEditEnded += GridExternePersonen_RowEditEnded;
        GridExternePersonen.LostFocus += (s, e) => GridExternePersonen.CommitEdit();

        // Doppelklick auf Externe Person öffnet den Stamm-Dialog
        GridExternePersonen.RowActivated += GridExternePersonen_RowActivated;
    }

    // ---------------------------------------------------------------------
    // Interne Mitarbeiter
    // ---------------------------------------------------------------------

    /// <summary>Hinzufügen-Button: fügt interne Mitarbeiter hinzu.</summary>
    private void OnAddInterneMitarbeiterClick(object sender, RoutedEventArgs e)
    {
        _model.OnAddInterneMitarbeiter();
    }

    /// <summary>Entfernen-Button: entfernt ausgewählte interne Mitarbeiter aus der Liste.</summary>
    private void OnClickRemoveInternerMitarbeiter(object sender, SelectionChangedEventArgs e)
    {
        // Each item newly added to the selection is removed from the model, and items of other
        // types are skipped.
        foreach (var added in e.AddedItems)
        {
            if (added is DataBridalorBetriebsveranstaltungMitarbeiter mitarbeiter)
                _model.RemoveInternerMitarbeiter(mitarbeiter);
        }
    }

    private void GridInterneMitarbeiter_RowEditEnded(object? sender, Telerik.Windows.Controls.GridViewRowEditEndedEventArgs e)
    {
        // Both e and its row may be null; in that case nothing is updated.
        if (e?.Row?.Item is DataBridalorBetriebsveranstaltungMitarbeiter mitarbeiter)
            _model.UpdateInternerMitarbeiter(mitarbeiter);
    }

    // ---------------------------------------------------------------------
    // Externe Personen
    // ---------------------------------------------------------------------

    /// <summary>Hinzufügen-Button: fügt externe Personen hinzu.</summary>
    private void OnAddExternePersonClick(object sender, RoutedEventArgs e)
    {
        _model.OnAddExternePerson();
    }

    /// <summary>Entfernen-Button: entfernt ausgewählte externe Personen aus der Liste.</summary>
    private void OnClickRemoveExternePerson(object sender, SelectionChangedEventArgs e)
    {
        // Same rule as for internal employees: newly selected external persons are removed, and
        // other items are skipped.
        foreach (var added in e.AddedItems)
        {
            if (added is DataBridalorBetriebsveranstaltungPersonExtern p)
                _model.RemoveExternePerson(p);
        }
    }

    private void GridExternePersonen_RowEditEnded(object? sender, Telerik.Windows.Controls.GridViewRowEditEndedEventArgs e)
    {
        if (e?.Row?.Item is DataBridalorBetriebsveranstaltungPersonExtern p)
            _model.UpdateExternePerson(p);
    }

    private void GridExternePersonen_RowActivated(object? sender, RowEventArgs e)
    {
        // Rows without an external person item are ignored.
        if (e.Row?.Item is DataBridalorBetriebsveranstaltungPersonExtern person)
            _model.OpenStammPersonExternEdit(person);
    }
}
