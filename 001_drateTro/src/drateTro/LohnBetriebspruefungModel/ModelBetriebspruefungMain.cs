/*
 * Drives the audit main page: it loads the year's archive folder tree from the payroll web API,
 * turns it into tree-view items and hosts one child page for the selected row. BeginRefresh
 * fetches rows and access rights only for RefreshMandant. EndRefresh then rebuilds the tree; for
 * every other action it only forwards the action to the current child page. Toolbar commands are
 * passed to the child page's model too, so they do nothing while there is no child page. Jahr and
 * IsAlleVkzAnzeigen need to be set before a RefreshMandant refresh.
 */
using System.Collections.Generic;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnBetriebspruefungPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnBetriebspruefungModel;

public class ModelBetriebspruefungMain : BindableBase, IMyBackgroundModel
{
    public ModelBetriebspruefungMain()
    {
        _zugriffsrechte = new MyZugriffsrechte();
        _tableLohnOrdnerTreeZeilen = new List<DataLohnOrdnerTreeZeile>();

        TableTreeDokumente = new RadObservableCollection<RadTreeViewItem>();
        AktZeile = null;
        IsAlleVkzAnzeigen = false;
    }


    public void BeginRefresh()
    {
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
        {
            // The list is refilled on every load; if the call returns no rows, the tree ends up
            // empty.
            _tableLohnOrdnerTreeZeilen.Clear();

            var lohnRequest = new LohnRequest();
            lohnRequest.Jahr = Jahr;
            lohnRequest.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
            lohnRequest.LohnarchivRequest = new DataLohnarchivRequest();
            // The year and the all-Vkz flag go both on the request and inside its
            // LohnarchivRequest, with both sort keys set to Standard.
            lohnRequest.LohnarchivRequest.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;            
            lohnRequest.LohnarchivRequest.Jahr = Jahr;
            lohnRequest.LohnarchivRequest.Sortierung1 = DataLohnarchivRequest.eSortierung.Standard;
            lohnRequest.LohnarchivRequest.Sortierung2 = DataLohnarchivRequest.eSortierung.Standard;
            var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBetriebspruefungMain, lohnRequest);
            if (lohnResult?.LohnOrdnerTreeZeile != null)
                _tableLohnOrdnerTreeZeilen.AddRange(lohnResult.LohnOrdnerTreeZeile);
            // Init also runs when lohnResult is null or holds no rows.
            _zugriffsrechte.Init(lohnResult);
        }
    }

    public void EndRefresh()
    {
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
        {
            // The old child page is cleared and told it is being left before the tree items it
            // belongs to are removed.
            _childPage?.Model?.ClearPage();
            OnExitChildPage();
            AktZeile = null;
            TableTreeDokumente.Clear();
            foreach (var zeile in _tableLohnOrdnerTreeZeilen)
            {
                var treeViewItem = CreateTreeViewItem(zeile);
                CreateChildZeilen(treeViewItem, zeile.Children);
                TableTreeDokumente.Add(treeViewItem);
            }
            // The child page outlives the rebuild and reloads with AktZeile now null.
            if (_childPage != null && _childPage.HasBackgroundModel)
            {
                _childPage?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }
        else
        {
            // Actions started by the child page, such as RefreshDocument or PrintFolder, come back
            // here and are passed on unchanged.
            if (_childPage != null && _childPage.HasBackgroundModel)
            {
                _childPage?.RefreshData(BackgroundAction);
            }
        }
    }


    /// <summary>
    /// Recurses so that grandchildren and deeper rows become nested items, in the same order as the
    /// data.
    /// </summary>
    private void CreateChildZeilen(RadTreeViewItem parent, List<DataLohnOrdnerTreeZeile> children)
    {
        foreach (var zeile in children)
        {
            var treeViewItem = CreateTreeViewItem(zeile);
            CreateChildZeilen(treeViewItem, zeile.Children);
            parent.Items.Add(treeViewItem);
        }
    }

    private RadTreeViewItem CreateTreeViewItem(DataLohnOrdnerTreeZeile zeile)
    {
        // The header binds two-way to Bezeichnung of the row set as DataContext, so name changes
        // on the row show up in the tree.
        var binding = new Binding()
        {
            Path = new PropertyPath(nameof(zeile.Bezeichnung)),
            Mode = BindingMode.TwoWay
        };

        // Monthly file rows and month heading rows start collapsed; every other row starts
        // expanded.
        var isExpanded = !(zeile.ArtDialog == MyGlobalEnums.eArchivArtDialog.DokumenteMonatsakte ||
                           zeile.ArtDialog == MyGlobalEnums.eArchivArtDialog.UeberschriftMonat);
        var rti = new RadTreeViewItem() { IsExpanded = isExpanded, DataContext = zeile };
        rti.SetBinding(System.Windows.Controls.HeaderedItemsControl.HeaderProperty, binding);
        return rti;
    }


    public void OnCreateChildPage(object? item)
    {
        // Any item that is not a tree row, null included, gets the empty placeholder page.
        AktZeile = item as DataLohnOrdnerTreeZeile;
        if (AktZeile == null)
        {
            _childPage = new MyBetriebspruefungEmptyPage(MainPage, this);
        }
        else
        {
            // Only the four document kinds get the documents page; any other kind falls back to
            // the empty page.
            switch (AktZeile.ArtDialog)
            {
                case MyGlobalEnums.eArchivArtDialog.DokumenteMandant:
                case MyGlobalEnums.eArchivArtDialog.DokumenteMitarbeiter:
                case MyGlobalEnums.eArchivArtDialog.DokumenteMonatsakte:
                case MyGlobalEnums.eArchivArtDialog.DokumenteJahr:
                    _childPage = new PageLohnBetriebspruefungDokumente(MainPage, this);
                    break;
                default:
                    _childPage = new MyBetriebspruefungEmptyPage(MainPage, this);
                    break;
            }
        }

        // The new page replaces the frame content, and only pages that have a background model are
        // loaded.
        MainPage.MyFrame.Content = _childPage;

        if (_childPage.HasBackgroundModel)
        {
            _childPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }
    }

    public void OnExitChildPage()
    {
        _childPage?.Model?.OnPageExit();
    }


    public void CheckButtons()
    {
        _childPage?.Model?.CheckButtons();
    }

    public void OnClipboardCopy()
    {
        _childPage?.Model?.OnClipboardCopy();
    }

    public void OnPageExit()
    {
        _childPage?.Model?.OnPageExit();
    }

    public void OnPrint()
    {
        _childPage?.Model?.OnPrint();
    }

    public void OnSavePdf()
    {
        _childPage?.Model?.OnSavePdf();
    }


    /// <summary>
    /// Creates the rights object on demand if the field is null.
    /// </summary>
    internal MyZugriffsrechte MyZugriffsrechte => _zugriffsrechte ??= new MyZugriffsrechte();


    public RadObservableCollection<RadTreeViewItem> TableTreeDokumente { get; set; }

    public DataLohnOrdnerTreeZeile? AktZeile;

    public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

    public PageLohnBetriebspruefungMain MainPage { get; set; } = null!;

    private List<DataLohnOrdnerTreeZeile> _tableLohnOrdnerTreeZeilen;
    private MyBetriebspruefungBasePage? _childPage;
    private MyZugriffsrechte _zugriffsrechte;
    public int Jahr;
    public bool IsAlleVkzAnzeigen;
}
