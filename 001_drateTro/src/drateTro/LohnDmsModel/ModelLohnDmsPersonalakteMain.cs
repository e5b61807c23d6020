/*
 * Loads one employee's personnel-file folder tree, groups its documents and shows a child page for
 * the selected folder in the parent page's frame. BeginRefresh gathers the data into private
 * fields (_rootFolder, _tablePostarten, settings, mandant copy), and EndRefresh then rebuilds the
 * bound collections from those fields, so the two must run in that order for each refresh.
 * SelectChildPage maps the selected folder to a page type, and CreatePageInternal reuses a cached
 * page of that type or creates and wires a new one. Parent must be assigned before EndRefresh,
 * SelectChildPage or CheckButtons run, because they use it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Dms;
using MyDmsEnums = privoRo.Dms.MyDmsEnums;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Exception = System.Exception;

namespace drateTro.LohnDmsModel;

public class ModelLohnDmsPersonalakteMain : BindableBase, IMyBackgroundModel
{
    /// <summary>
    /// Child pages created so far. CreatePageInternal checks the exact runtime type before creating
    /// one, so the list holds at most one page per type.
    /// </summary>
    private readonly List<IPageLohnDmsPersonalakte> _pages;

    /// <summary>
    /// Document groups filled by BeginRefresh. The key is the document's Lohnauswertungstyp, or its
    /// Postart when that is blank. After each Clear, entries are added in upper-cased key order.
    /// </summary>
    private readonly Dictionary<string, List<DataDmsDocumentLohnIntern>> _tablePostarten;

    /// <summary>
    /// Per-evaluation settings loaded for the current mandant in BeginRefresh and matched by
    /// Auswertung in SelectChildPage.
    /// </summary>
    private readonly ModelStammdaten<DataLohnPersonalakteEinstellungen> _personalakteEinstellungen;

    /// <summary>
    /// Root folder from the last successful fetch. It stays null when there is no employee or no
    /// result, and EndRefresh then stops right after clearing the view.
    /// </summary>
    private DataDmsFolder? _rootFolder;
    /// <summary>
    /// Page currently placed in Parent.MyFrame. It is null until the first SelectChildPage.
    /// </summary>
    private IPageLohnDmsPersonalakte? _aktChildPage;
    private LohnDmsPages.PageLohnDmsPersonalakteMain? _parent;
    private DataLohnLuGMandant _lohnLuGMandant;
    private MyBackgroundWorkerPage.eAction _backgroundAction;
    private DataDmsFolder? _aktDmsFolder;
    private RadObservableCollection<RadTreeViewItem> _tableTreeView;
    private RadObservableCollection<DataDmsFolder> _tablePostarten1;


    public ModelLohnDmsPersonalakteMain()
    {
        LohnLuGMandant = new DataLohnLuGMandant();
        TableTreeView = new RadObservableCollection<RadTreeViewItem>();
        TablePostarten = new RadObservableCollection<DataDmsFolder>();

        AktDmsFolder = null;
        _rootFolder = null;

        _pages = new List<IPageLohnDmsPersonalakte>();
        _tablePostarten = new Dictionary<string, List<DataDmsDocumentLohnIntern>>();

        _personalakteEinstellungen = new ModelStammdaten<DataLohnPersonalakteEinstellungen>(null);
    }

    /// <summary>
    /// Only RefreshAuswertungen reloads data. Any other action is just forwarded to the current
    /// child page at the end.
    /// </summary>
    public void BeginRefresh()
    {
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
        {
            // State is reset before the fetch, so an early return below leaves EndRefresh with
            // nothing to show.
            _rootFolder = null;
            _tablePostarten.Clear();
            _personalakteEinstellungen.Table.Clear();

            // This early return, and the one after the fetch, also skip forwarding the action to
            // the child page and skip loading the settings.
            if (MySession.AktMitarbeiter == null)
            {
                return;
            }

            DmsRequest request = new DmsRequest
            {
                Bereich = MyDmsEnums.eBereich.MandantMitarbeiter,
                BereichLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr
            };

            DmsResult? result = WebApiDms.Execute(DmsRequest.eCommand.SelectFolderPersonalakte, request);

            if (result == null || result.DmsFolder == null)
            {
                return;
            }

            _rootFolder = result.DmsFolder;
            
            // Groups are collected first and then copied in case-insensitive key order. For
            // example, keys "b" and "A" are added as "A", then "b".
            Dictionary<string, List<DataDmsDocumentLohnIntern>> dictPostarten = new Dictionary<string, List<DataDmsDocumentLohnIntern>>();
            ErmittelePostarten(dictPostarten, _rootFolder);

            foreach (KeyValuePair<string, List<DataDmsDocumentLohnIntern>> item in dictPostarten.OrderBy(p => p.Key.ToUpper()))
            {
                _tablePostarten.Add(item.Key, item.Value);
            }
            
            // Values are copied into the existing instance rather than replacing it. Child pages
            // received this reference in CreatePageInternal, so the reference they hold stays the
            // one in use.
            if (result.LohnMandant != null)
            {
                LohnLuGMandant.CopyFrom(result.LohnMandant);
            }
            else
            {
                LohnLuGMandant.CopyFrom(new DataLohnLuGMandant());
            }

            _personalakteEinstellungen.SelectAll(MySession.AktMandant.MandantLfdNr);
        }

        if (_aktChildPage != null)
        {
            _aktChildPage.BackgroundAction = BackgroundAction;
            _aktChildPage.OnBeginRefresh();
        }
    }

    /// <summary>
    /// Runs after BeginRefresh and turns the gathered data into the bound tree view and group list,
    /// then restores the last opened folder if the session has one.
    /// </summary>
    public void EndRefresh()
    {
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
        {
            // The bound collections and the child page are cleared before _rootFolder is checked,
            // so a failed load shows an empty view.
            TableTreeView.Clear();
            TablePostarten.Clear();

            if (_aktChildPage != null)
            {
                _aktChildPage.OnClearPage();
            }

            // Because this is reset here, the AktDmsFolder check below is always true on this
            // path. Only the session value decides whether a folder is restored.
            AktDmsFolder = null;

            if (_rootFolder == null)
            {
                return;
            }

            // The root itself gets no tree item; its children become the top-level items.
            RadObservableCollection<RadTreeViewItem> rooTreeViewItem = ErstelleTreeView(_rootFolder.ChildFolder);
            TableTreeView.AddRange(rooTreeViewItem);

            // Each group becomes a synthetic folder with Jahr and Monat set to 0 and no special
            // function. SelectChildPage would show such a folder on the Dokumente page.
            foreach (KeyValuePair<string, List<DataDmsDocumentLohnIntern>> pair in _tablePostarten)
            {
                DataDmsFolder postart = new DataDmsFolder();
                postart.Bezeichnung = pair.Key;
                postart.DialogExtern = MyDmsEnums.eDialogExtern.unbekannt;
                foreach (DataDmsDocumentLohnIntern dokumentLohnIntern in pair.Value)
                {
                    postart.DokumenteLohn.Add(dokumentLohnIntern);
                }

                postart.Jahr = 0;
                postart.Monat = 0;
                postart.OrdnerSonderfunktion = MyDmsEnums.eOrdnerSonderfunktion.keine;
                TablePostarten.Add(postart);
            }
            
            if (AktDmsFolder == null && !string.IsNullOrWhiteSpace(MySession.LastPersonalakteChildPage))
            {
                // The folder is looked up by name, and the session value is cleared so the restore
                // happens only once. SelectChildPage below stores the name again.
                AktDmsFolder = FindFolder(_rootFolder, MySession.LastPersonalakteChildPage);
                MySession.LastPersonalakteChildPage = "";

                if (AktDmsFolder != null)
                {
                    // The tree item is matched by its header text. If no item is found, for
                    // example because the year filter dropped it, the page is still selected but
                    // nothing is highlighted.
                    RadTreeViewItem? treeViewItem = FindTreeViewItem(Parent.TreeDokumente.Items, AktDmsFolder.Bezeichnung);
                    if (treeViewItem != null)
                    {
                        Parent.TreeDokumente.ExpandAll();
                        treeViewItem.IsSelected = true;
                    }
                    
                    SelectChildPage();
                }
            }
        }

        // For RefreshAuswertungen, this may be the page that SelectChildPage just chose above.
        if (_aktChildPage != null)
        {
            _aktChildPage.BackgroundAction = BackgroundAction;
            _aktChildPage.OnEndRefresh();
        }
        
        Parent.CheckButtons();
    }

    /// <summary>
    /// Searches depth-first in pre-order through the descendants of rootFolder, not rootFolder
    /// itself, and returns the first folder whose name matches. For a tree root→A→B, searching "B"
    /// checks A, recurses into A and returns B. With duplicate names, the first one met wins.
    /// </summary>
    private DataDmsFolder? FindFolder(DataDmsFolder? rootFolder, string bezeichnung)
    {
        if (rootFolder == null)
        {
            return null;
        }
        
        foreach (DataDmsFolder folder in rootFolder.ChildFolder)
        {
            if (folder.Bezeichnung == bezeichnung)
            {
                return folder;
            }

            if (folder.ChildFolder.Count > 0)
            {
                DataDmsFolder? tmp = FindFolder(folder, bezeichnung);
                if (tmp != null)
                {
                    return tmp;
                }
            }
        }
        
        return null;
    }
    
    /// <summary>
    /// Same depth-first, first-match search over the tree items. It casts each Header to string,
    /// which holds for items built by ErstelleTreeView because their headers are folder names.
    /// </summary>
    private RadTreeViewItem? FindTreeViewItem(System.Windows.Controls.ItemCollection? items, string bezeichnung)
    {
        if (items == null)
        {
            return null;
        }
        
        foreach (RadTreeViewItem item in items)
        {
            if ((string)item.Header == bezeichnung)
            {
                return item;
            }

            if (item.Items.Count > 0)
            {
                RadTreeViewItem? tmp = FindTreeViewItem(item.Items, bezeichnung);
                if (tmp != null)
                {
                    return tmp;
                }
            }
        }
        
        return null;
    }
    
    /// <summary>
    /// Adds every document of this folder and of all its descendants to dictPostarten. A document
    /// with a blank Lohnauswertungstyp and a Postart of "X" goes into the "X" list.
    /// </summary>
    private void ErmittelePostarten(Dictionary<string, List<DataDmsDocumentLohnIntern>> dictPostarten, DataDmsFolder folder)
    {
        foreach (DataDmsDocumentLohnIntern dmsDocumentLohnIntern in folder.DokumenteLohn)
        {
            string lohnauswertungstyp = string.IsNullOrWhiteSpace(dmsDocumentLohnIntern.Lohnauswertungstyp) ?
                dmsDocumentLohnIntern.Postart : dmsDocumentLohnIntern.Lohnauswertungstyp;

            if (!dictPostarten.ContainsKey(lohnauswertungstyp))
            {
                dictPostarten.Add(lohnauswertungstyp, new List<DataDmsDocumentLohnIntern>());
            }

            dictPostarten[lohnauswertungstyp].Add(dmsDocumentLohnIntern);
        }

        foreach (DataDmsFolder childFolder in folder.ChildFolder)
        {
            ErmittelePostarten(dictPostarten, childFolder);
        }
    }

    /// <summary>
    /// Builds tree items recursively, keeping a folder only if its Jahr is 0 or less, or equals the
    /// toolbar year. A dropped folder also drops its whole subtree. If the toolbar text does not
    /// parse, tbJahr is 0, so only folders with Jahr 0 or less remain.
    /// </summary>
    private RadObservableCollection<RadTreeViewItem> ErstelleTreeView(IEnumerable<DataDmsFolder> folder)
    {
        RadObservableCollection<RadTreeViewItem> rooTreeViewItem = new RadObservableCollection<RadTreeViewItem>();

        Int32.TryParse(Parent.ToolbarItems.DateJahr.CurrentDateTimeText, out int tbJahr);
        
        foreach (DataDmsFolder dmsFolder in folder)
        {
            if (dmsFolder.Jahr <= 0  ||  tbJahr == dmsFolder.Jahr)
            {
                RadTreeViewItem folderItem = new RadTreeViewItem();
                folderItem.Header = dmsFolder.Bezeichnung;
                folderItem.Tag = dmsFolder;
                rooTreeViewItem.Add(folderItem);
                
                if (dmsFolder.ChildFolder.Count > 0)
                {
                    RadObservableCollection<RadTreeViewItem> childTreeViews = ErstelleTreeView(dmsFolder.ChildFolder);
                    foreach (RadTreeViewItem childTreeView in childTreeViews)
                    {
                        folderItem.Items.Add(childTreeView);
                    }
                }
            }
        }

        return rooTreeViewItem;
    }

    /// <summary>
    /// Chooses the page type from the folder's special function and external dialog. No folder, an
    /// unknown dialog or another special function all lead to the base page, which gets fresh
    /// default settings.
    /// </summary>
    public void SelectChildPage()
    {
        DataLohnPersonalakteEinstellungen.eAuswertung auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.Unbekannt;

        if (AktDmsFolder != null)
        {
            // The name is stored before the page is chosen, so EndRefresh can restore this folder
            // later. A null folder leaves the stored name unchanged.
            MySession.LastPersonalakteChildPage = AktDmsFolder.Bezeichnung;    
        }

        if (AktDmsFolder == null)
        {
            CreatePageInternal(typeof(PageLohnDmsPersonalakteBase));
        }
        else if (AktDmsFolder.OrdnerSonderfunktion == MyDmsEnums.eOrdnerSonderfunktion.keine)
        {
            CreatePageInternal(typeof(PageLohnDmsPersonalakteDokumente));
            auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.Dokumente;
        }
        else if (AktDmsFolder.OrdnerSonderfunktion == MyDmsEnums.eOrdnerSonderfunktion.dialogExtern)
        {
            switch (AktDmsFolder.DialogExtern)
            {
                case MyDmsEnums.eDialogExtern.fehlzeitenKalender:
                    CreatePageInternal(typeof(PageLohnDmsPersonalakteFehlzeitenKalender));
                    auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.FehlzeitenKalender;
                    break;

                case MyDmsEnums.eDialogExtern.lohnentwicklung:
                    CreatePageInternal(typeof(PageLohnDmsPersonalakteLohnentwicklung));
                    auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung;
                    break;

                case MyDmsEnums.eDialogExtern.stammdatenMitarbeiter:
                    CreatePageInternal(typeof(PageLohnDmsPersonalakteStammdaten));
                    auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.Stammdaten;
                    break;

                case MyDmsEnums.eDialogExtern.stammdatenMitarbeiterLStSv:
                    CreatePageInternal(typeof(PageLohnDmsPersonalakteStammdatenLstSv));
                    auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.StammdatenLstSv;
                    break;

                case MyDmsEnums.eDialogExtern.stammdatenMitarbeiterIndividuell:
                    CreatePageInternal(typeof(PageLohnDmsPersonalakteStammdatenIndividuell));
                    auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.StammdatenIndividuell;
                    break;

                default:
                    CreatePageInternal(typeof(PageLohnDmsPersonalakteBase));
                    break;
            }
        }
        else
        {
            CreatePageInternal(typeof(PageLohnDmsPersonalakteBase));
        }

        // CreatePageInternal has just assigned _aktChildPage on every path above.
        _aktChildPage!.AktDmsFolder = AktDmsFolder;

        Int32.TryParse(Parent.ToolbarItems.DateJahr.CurrentDateTimeText, out int tbJahr);
        _aktChildPage.AktJahr = tbJahr;
        // Uses the number of the first entry in Mitarbeiter, or 0 when there are none.
        _aktChildPage.AktMitarbeiternummer = LohnLuGMandant.Mitarbeiter.Count < 1 ? 0 : LohnLuGMandant.Mitarbeiter.First().Value.Mitarbeiternummer;

        if (auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Unbekannt)
        {
            _aktChildPage.AktEinstellungen = new DataLohnPersonalakteEinstellungen();
        }
        else
        {
            // If several settings match, the last one wins. If none match, a reused page keeps the
            // settings it had before.
            foreach (DataLohnPersonalakteEinstellungen einstellungen in _personalakteEinstellungen.Table)
            {
                if (einstellungen.Auswertung == auswertung)
                {
                    _aktChildPage.AktEinstellungen = einstellungen;
                }
            }
        }
        
        _aktChildPage.OnRefreshFolder();
    }

    /// <summary>
    /// Reuses a cached page of exactly this type. Otherwise it creates one, wires the mandant,
    /// model, toolbar and RefreshData handler, and caches it. Because the wiring happens only on
    /// creation, reusing a page does not subscribe the handler twice.
    /// </summary>
    private void CreatePageInternal(Type type)
    {
        _aktChildPage = null;

        foreach (IPageLohnDmsPersonalakte page in _pages)
        {
            if (page.GetType() == type)
            {
                _aktChildPage = page;
            }
        }

        if (_aktChildPage == null)
        {
            _aktChildPage = Activator.CreateInstance(type) as IPageLohnDmsPersonalakte;
            _aktChildPage!.AktDmsFolder = AktDmsFolder;
            _aktChildPage.LohnLuGMandant = LohnLuGMandant;
            _aktChildPage.ParentModel = this;
            _aktChildPage.RefreshData += Parent.RefreshData;
            _aktChildPage.ToolbarItems = Parent.ToolbarItems;

            _pages.Add(_aktChildPage);
        }

        // Set on both paths, so a reused page is also put back into the frame.
        Parent.MyFrame.Content = _aktChildPage;
    }

    /// <summary>
    /// The base page has no settings, so it is skipped. After the child's settings run, the child's
    /// own action is set to RefreshDetails, not this model's.
    /// </summary>
    public void Einstellungen()
    {
        if (_aktChildPage is PageLohnDmsPersonalakteBase)
        {
            return;
        }
        
        if (_aktChildPage == null)
        {
            return ;
        }

        _aktChildPage.Einstellungen();
        _aktChildPage.BackgroundAction = MyBackgroundWorkerPage.eAction.RefreshDetails;
    }
    
    public void OnPrint()
    {
        if (_aktChildPage == null)
        {
            return ;
        }

        _aktChildPage.OnPrint();
    }

    public void OnSave()
    {
        if (_aktChildPage == null)
        {
            return ;
        }

        _aktChildPage.OnSave();
    }

    public void OnClipboard() 
    {
        if (_aktChildPage == null)
        {
            return ;
        }

        _aktChildPage.OnClipboard();
    }

    /// <summary>
    /// With no folder selected, SelectChildPage shows the base page and leaves the stored last
    /// folder name as it is.
    /// </summary>
    public void OnMitarbeiterChanged()
    {
        AktDmsFolder = null;
        SelectChildPage();
    }

    /// <summary>
    /// Without a child page, only the print and PDF buttons are switched off here. Otherwise the
    /// child page decides.
    /// </summary>
    public void CheckButtons()
    {
        if (_aktChildPage != null)
        {
            _aktChildPage.OnCheckButtons();
            return;
        }
        
        Parent.ToolbarItems.BtnPrint.IsEnabled = false;
        Parent.ToolbarItems.BtnSavePdf.IsEnabled = false;
    }

    
    /*********************************
     * Properties
     *********************************/

    public LohnDmsPages.PageLohnDmsPersonalakteMain Parent
    {
        // Returns the backing field without a check, so it must be assigned before any method that
        // uses Parent.
        get => _parent!;
        set => SetProperty(ref _parent, value);
    }
    public DataLohnLuGMandant LohnLuGMandant
    {
        get => _lohnLuGMandant;
        set => SetProperty(ref _lohnLuGMandant, value);
    }
    public MyBackgroundWorkerPage.eAction BackgroundAction
    {
        get => _backgroundAction;
        set => SetProperty(ref _backgroundAction, value);
    }
    public DataDmsFolder? AktDmsFolder
    {
        get => _aktDmsFolder;
        set => SetProperty(ref _aktDmsFolder, value);
    }
    public RadObservableCollection<RadTreeViewItem> TableTreeView
    {
        get => _tableTreeView;
        set => SetProperty(ref _tableTreeView, value);
    }
    public RadObservableCollection<DataDmsFolder> TablePostarten
    {
        get => _tablePostarten1;
        set => SetProperty(ref _tablePostarten1, value);
    }
}
