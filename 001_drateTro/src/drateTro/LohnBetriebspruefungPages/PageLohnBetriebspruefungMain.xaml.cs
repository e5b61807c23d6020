/*
 * Audit main page: it sets up its model, shows the archive tree and connects the toolbar, the year
 * picker and the tree selection to the model. On load it shows the year controls, subscribes the
 * toolbar handlers, takes the year from the picker and loads the tree. OnPageExit removes those
 * handlers and hides the controls again. A year change reloads the whole tree, and choosing a tree
 * item swaps the child page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnBetriebspruefungModel;
using drateTro.TelerikExtensions;
using RadTreeViewItem = Telerik.Windows.Controls.RadTreeViewItem;

namespace drateTro.LohnBetriebspruefungPages;

[MyPage(MenuItem = "Menu-Betriebspruefung")]
public partial class PageLohnBetriebspruefungMain : MyBackgroundWorkerPage, IMyPage
{
    public PageLohnBetriebspruefungMain()
    {
        _model = new ModelBetriebspruefungMain();
        _model.MainPage = this;
        _backgroundModel = _model;

        TitleBezeichnungKey = "Menu-Betriebspruefung";
        InitializeComponent();
        DataContext = _model;
        // ItemsSource is the model's own collection, so when EndRefresh fills it, the tree updates
        // directly.
        TreeDokumente.ItemsSource = _model.TableTreeDokumente;
        Loaded += PageLohnBetriebspruefungMain_Loaded;
    }

    private void PageLohnBetriebspruefungMain_Loaded(object sender,
        RoutedEventArgs e)
    {
        MyTracking.TrackFeature("Lohn.Betriebspruefung");
        ToolbarItems.Reset();

        ToolbarItems.LblJahr.Visibility = Visibility.Visible;
        ToolbarItems.DateJahr.Visibility = Visibility.Visible;

        ToolbarItems.LblJahr.Content = MyGlobal.GetTranslation("GlobalLabel-Jahr");

        ToolbarItems.BtnPrint.Click += BtnPrint_Click;
        ToolbarItems.BtnSavePdf.Click += BtnSavePdf_Click;
        ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
        ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;
        // DateJahr must already hold a date here, because the year is read before the first
        // RefreshMandant load.
        _model.Jahr = ToolbarItems.DateJahr.SelectedDate!.Value.Year;

        RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
    }

    private void DateJahr_SelectionChanged(object sender,
        SelectionChangedEventArgs e)
    {
        // Only the added date counts; with several added items the last one sets the year. A null
        // date is skipped.
        foreach (DateTime? s in e.AddedItems)
        {
            if (s.HasValue)
                _model.Jahr = s.Value.Year;
        }
        RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
    }

    private void OnTreeDokumenteSelectionChanged(object sender,
        SelectionChangedEventArgs e)
    {
        // Each deselected item makes the model leave its current child page.
        foreach (object t in e.RemovedItems)
        {
            var itemRemove = (RadTreeViewItem)t;
            _model.OnExitChildPage();
        }

        // Each newly selected item replaces the child page. Its DataContext is the row set in
        // CreateTreeViewItem, and a null item gives the empty page.
        foreach (RadTreeViewItem item in e.AddedItems)
        {
            _model.OnCreateChildPage(item?.DataContext);
        }
    }


    private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
    {
        _model.OnClipboardCopy();
    }

    private void BtnPrint_Click(object sender, RoutedEventArgs e)
    {
        _model.OnPrint();
    }

    private void BtnSavePdf_Click(object sender, RoutedEventArgs e)
    {
        _model.OnSavePdf();
    }


    /// <summary>
    /// Button state is decided by the model, which defers to the current child page.
    /// </summary>
    public override void CheckButtons()
    {
        _model.CheckButtons();
    }

    /// <summary>
    /// Undoes what the Loaded handler added: the four subscriptions and the visible year controls,
    /// and it also hides the three buttons.
    /// </summary>
    public void OnPageExit()
    {
        _model.OnPageExit();

        ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
        ToolbarItems.BtnSavePdf.Click -= BtnSavePdf_Click;
        ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
        ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;

        ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
        ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
        ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
        ToolbarItems.DateJahr.Visibility = Visibility.Collapsed;
        ToolbarItems.LblJahr.Visibility = Visibility.Collapsed;
    }


    public string TitleBezeichnungKey { get; set; }

    public string PageTitle { get; set; }

    private readonly ModelBetriebspruefungMain _model;
}
