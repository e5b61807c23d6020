/*
 * Lets the user pick a salary-planning model from a grid bound to the model's
 * TableGehaltsplanungModell and make it the current one (AktStamm). Whenever a row loses its
 * selection, that row is saved. Choosing a model saves it and then copies it into AktStamm, either
 * by activating a row or by clicking the select button. Cancel also saves, but then restores the
 * model that was current when the dialog opened, using the number captured in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using drateTro.LohnEinstellungenModel.Planung;
using privoRo.Lohn.Gehaltsplanung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Planung;

public partial class DlgGehaltsplanungModellAuswaehlen
{
    private ModelLohnEinstellungenGehaltsplanungModelle _model { get; set; }

    /// <summary>
    /// Number of the model that was current when the dialog opened; cancel makes it current again.
    /// </summary>
    private int _vorherStammLfdNr;

    public DlgGehaltsplanungModellAuswaehlen(ModelLohnEinstellungenGehaltsplanungModelle model)
    {
        InitializeComponent();
        _model = model;
        // Captured before any grid event can save or copy rows, so it still holds the number that
        // was current when the dialog opened.
        _vorherStammLfdNr = _model.AktStamm.BridalorGehaltsplanungStammLfdNr;
        DataContext = _model;
        GridModell.ItemsSource = _model.TableGehaltsplanungModell;
        GridModell.RowActivated += GridModell_RowActivated;
        GridModell.SelectionChanged += GridModell_SelectionChanged;
        Loaded += DlgGehaltsplanungModellAuswaehlen_Loaded;
    }

    public override void CheckButtons()
    {
        base.CheckButtons();
        // The select button is usable only while a row is selected, because selecting copies
        // GridModell.SelectedItem into AktStamm.
        BtnAuswaehlen.IsEnabled = GridModell.SelectedItem != null;
    }


    private void DlgGehaltsplanungModellAuswaehlen_Loaded(object sender, RoutedEventArgs e)
    {
        // Once the window is shown, the owning page is asked to refresh with the RefreshChildPage
        // action.
        _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    [SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Member entfernen", Justification = "<Ausstehend>")]
    private void OnClickNewModell(object sender, RoutedEventArgs e)
    {
        // The row that NewStamm returns becomes the selection, so the select button can take it
        // right away.
        GridModell.SelectedItem = _model.NewStamm();
        CheckButtons();
    }

    [SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Member entfernen", Justification = "<Ausstehend>")]
    private void OnClickRemoveModell(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        // Each row listed in the event's AddedItems is handed to Remove.
        foreach (DataBridalorGehaltsplanungStamm item in e.AddedItems)
        {
            _model.Remove(item);
        }
        CheckButtons();
    }

    private void GridModell_RowActivated(object sender, RowEventArgs e)
    {
        // The row is saved before it is copied into AktStamm. If the event carries no row, null is
        // passed to both calls.
        _model.SaveStamm(e.Row?.Item as DataBridalorGehaltsplanungStamm);
        _model.AktStamm.CopyFrom(e.Row?.Item as DataBridalorGehaltsplanungStamm);
        Close();
    }
    private void GridModell_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Rows leaving the selection are saved, so edits made in one model are stored when the
        // user moves to another row.
        foreach (DataBridalorGehaltsplanungStamm item in e.RemovedItems)
        {
            _model.SaveStamm(item);
        }
        CheckButtons();
    }

    [SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Member entfernen", Justification = "<Ausstehend>")]
    private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
    {
        // This follows the same save-then-copy order as activating a row.
        _model.SaveStamm(GridModell.SelectedItem as DataBridalorGehaltsplanungStamm);
        _model.AktStamm.CopyFrom(GridModell.SelectedItem as DataBridalorGehaltsplanungStamm);
        Close();
    }
    [SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Member entfernen", Justification = "<Ausstehend>")]
    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        // Cancel still saves the selected model and then copies the reloaded row of the model that
        // was current before into AktStamm, so edits made in the grid are kept and that model stays
        // current; if it is no longer in the list, AktStamm is cleared.
        _model.SaveStamm(GridModell.SelectedItem as DataBridalorGehaltsplanungStamm);
        _model.AktStamm.CopyFrom(_model.TableGehaltsplanungModell.FirstOrDefault(s => s.BridalorGehaltsplanungStammLfdNr == _vorherStammLfdNr));
        Close();
    }
}
