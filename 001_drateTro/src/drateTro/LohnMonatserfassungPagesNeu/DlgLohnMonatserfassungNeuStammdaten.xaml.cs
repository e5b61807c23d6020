/*
 * Dialog that embeds the personnel-file master-data page. It builds a new model for the page,
 * wires the page and model together, and triggers the page's first data load once the window has
 * loaded.
 */
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.LohnPersonalakteModel;
using System.Windows;

namespace drateTro.LohnMonatserfassungPagesNeu;

public partial class DlgLohnMonatserfassungNeuStammdaten : MyRadWindowBase
{
    public DlgLohnMonatserfassungNeuStammdaten()
    {
        InitializeComponent();

        Owner = Application.Current.MainWindow;

        DataContext = this;

        Loaded += DlgLohnMonatserfassungNeuStammdaten_Loaded;

        ModelPersonalakteStammdatenSeite1Neu model = new ModelPersonalakteStammdatenSeite1Neu();
        // The page serves both as the model's parent and as its background model, so refreshes on
        // the page reach this model.
        model.ParentPage = UxPageLohnStammdaten;

        UxPageLohnStammdaten.DataContext = model;
        UxPageLohnStammdaten.BackgroundModel = model;
    }

    private void DlgLohnMonatserfassungNeuStammdaten_Loaded(object sender, RoutedEventArgs e)
    {
        // Loading waits for Loaded so the embedded page is fully created.
        UxPageLohnStammdaten?.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }
}
