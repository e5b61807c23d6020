/*
 * Main page of the new monthly data entry. It creates the main model, registers it as the page's
 * background model and binds the page to it. Once loaded, it opens the folder overview as its
 * first child view. Folder buttons open their folder only while the folder view is current, and a
 * loaded alert bar shows a warning that the current month is not selected.
 */
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.UserControls;
using privoRo.Lohn.Monatsdaten;
using Telerik.Windows.Controls;

namespace drateTro.LohnMonatserfassungPagesNeu;

/// <summary>
/// Interaktionslogik für PageLohnMonatserfassungNeu.xaml
/// </summary>
[MyPage (MenuItem = "Menu-MonatsdatenerfassungNeu")]
public partial class PageLohnMonatserfassungNeu : MyPageBackgroundWorker
{
    private ModelMonatserfassungNeuMain? _model;

    public PageLohnMonatserfassungNeu()
    {
        TitleBezeichnungKey = "Menu-MonatsdatenerfassungNeu";

        InitializeComponent();

        _model = new ModelMonatserfassungNeuMain();
        _model.MainPage = this;
        // Registers the model with the base class so background actions go to it.
        _backgroundModel = _model;

        this.DataContext = _model;

        this.Loaded += PageLohnMonatserfassungNeu_Loaded;
    }

    private void PageLohnMonatserfassungNeu_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        _model?.OnCreateChildPage(MonatserfassungNeuChildPageType.MappenView);
    }

    private void RadButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        if (sender is RadButton btn)
        {
            // Only the folder view can open a folder, so clicks on a folder button in any other
            // view are ignored.
            ModelMonatserfassungMappenView? v = _model?.CurrentView as ModelMonatserfassungMappenView;
            if (v != null)
            {
                // The button's DataContext must be a folder record.
                if (btn.DataContext is DataLohnMonatsdatenVorerfassungMappeClient mappe)
                {
                    v.OpenMappe(mappe);
                }
            }
        }
    }

    private void LBAlertBar_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        if (sender is LBAlertBar alertErfassung)
        {
            // The warning text is fixed, so whether the bar appears depends on the markup.
            alertErfassung.SetWarningAlert("Achtung! Sie befinden sich derzeit nicht im aktuellen Monat.");
        }
    }
}
