/*
 * Code-behind for the status page: it builds a ModelLohnarchivStatusUebersicht, registers it as
 * _backgroundModel and Model, and binds the page to it through DataContext. On load it collapses
 * every toolbar button it sets. When a tab is selected, that tab's own status model is refreshed
 * for the year held in MainModel.Jahr.
 */
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn;
using privoRo.Lohn.Vorlage;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages;

/// <summary>
///     Lohnabrechnung Archiv
/// </summary>
public partial class PageLohnLohnarchivStatus : MyLohnarchivBasePage
{
    private readonly ModelLohnarchivStatusUebersicht _model;

    public PageLohnLohnarchivStatus(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
        : base(mainPage, modelLohnarchivMain)
    {
        _model                = new ModelLohnarchivStatusUebersicht();
        _backgroundModel      = _model;
        Model                 = _model;

        InitializeComponent();
        _model.ParentPage = this;

        // Assigned after InitializeComponent, so the XAML bindings resolve against the model once
        // the elements exist.
        DataContext = Model;

        Loaded += PageLohnLohnarchivStatus_Loaded;
    }

    private void PageLohnLohnarchivStatus_Loaded(object sender, RoutedEventArgs e)
    {
        // All twelve buttons set here are collapsed; BtnDebug is left as it is.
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

    private void tabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        // SelectionChanged is a routed event and can also arrive from selectors inside a tab, or
        // with nothing added; the type checks below skip anything that is not a newly selected
        // TabItem.
        if (e.AddedItems.Count == 0)
            return;

        if (e.AddedItems.Count > 0)
        {
            if (e.AddedItems[0] is System.Windows.Controls.TabItem tabItem)
            {
                if (tabItem.Content is System.Windows.Controls.UserControl uc)
                {
                    // A refresh happens only when the tab's content is a UserControl whose
                    // DataContext is a ModelLohnarchivStatusBase; other tabs are left alone.
                    if (uc.DataContext is ModelLohnarchivStatusBase model)
                    {
                        model.Refresh(MainModel.Jahr);
                    }
                }
            }
        }
    }
}
