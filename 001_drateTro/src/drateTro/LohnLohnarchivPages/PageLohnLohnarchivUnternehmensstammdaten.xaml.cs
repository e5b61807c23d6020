/*
 * Code-behind for the Unternehmensstammdaten page: it creates a
 * ModelLohnarchivUnternehmensstammdaten, registers it as _backgroundModel and Model, and makes it
 * the DataContext for the form's bindings. Three combo boxes get their choices from
 * MyGlobalEnums.TableJaNeinLeer. On load the shared toolbar is reset and then each listed button
 * is collapsed.
 */
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn;
using privoRo.Lohn.Vorlage;
using privoRo.Global;

namespace drateTro.LohnLohnarchivPages;

/// <summary>
///     PageLohnLohnarchivUnternehmensstammdaten
/// </summary>
public partial class PageLohnLohnarchivUnternehmensstammdaten : MyLohnarchivBasePage
{
    private readonly ModelLohnarchivUnternehmensstammdaten _model;

    public PageLohnLohnarchivUnternehmensstammdaten(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
        : base(mainPage, modelLohnarchivMain)
    {
        _model                = new ModelLohnarchivUnternehmensstammdaten();
        _backgroundModel      = _model;
        Model                 = _model;

        InitializeComponent();

        _model.ParentPage = this;

        // Same instance as Model, so bindings and base-page code see one model.
        DataContext = _model;
        // All three combos share the one TableJaNeinLeer source; only the selected value, bound in
        // XAML, differs between them.
        Combo1.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
        Combo2.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
        Combo3.ItemsSource = MyGlobalEnums.TableJaNeinLeer;

        Loaded += PageLohnLohnarchivUnternehmensstammdaten_Loaded;
    }

    private void PageLohnLohnarchivUnternehmensstammdaten_Loaded(object sender, RoutedEventArgs e)
    {
        // Reset runs first; whatever it changes, the twelve buttons below end up collapsed because
        // each is set explicitly afterwards.
        MainPage.ToolbarItems.Reset();
        MainPage.ToolbarItems.BtnPrint.Visibility        = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnPrintGear.Visibility    = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnSavePdf.Visibility      = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnSave.Visibility         = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnListLabel.Visibility    = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnFilter.Visibility       = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnImportExcel.Visibility  = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnExportExcel.Visibility  = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnCalc.Visibility         = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnRefresh.Visibility      = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnSort.Visibility         = Visibility.Collapsed;
    }

}
